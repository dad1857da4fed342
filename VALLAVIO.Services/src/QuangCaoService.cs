#region System

using System;
using System.Resources;

#endregion

#region VALLAVIO

using VALLAVIO.Data;
using VALLAVIO.Entities;

#endregion

#region Microsoft.Practices.EnterpriseLibrary

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

#endregion

namespace VALLAVIO.Services
{
    /// <summary>
    /// A facade for business processes associated with the QuangCao object.
    /// </summary>
    [CLSCompliant(true)]
    public class QuangCaoService : QuangCaoServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="QuangCaoService" /> class.
        /// </summary>
        public QuangCaoService() : base() {}

        #endregion
    }
}
