/*
 * Declares a public service class with no members of its own, so its behavior comes entirely from
 * HoTroServiceBase.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using VALLAVIO.Data;
using VALLAVIO.Services.Exceptions;
using VALLAVIO.Entities;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Security;

namespace VALLAVIO.Services
{
    [CLSCompliant(true)]
    public class HoTroService : HoTroServiceBase
    {
        /// <summary>
        /// Does no setup of its own; construction is left entirely to the parameterless base
        /// constructor.
        /// </summary>
        public HoTroService()
            : base()
        { }
    }
}
