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
    /// A facade for business processes associated with the GiangVien object.
    /// </summary>
    [CLSCompliant(true)]
    public class GiangVienService : GiangVienServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GiangVienService" /> class.
        /// </summary>
        public GiangVienService() : base() {}

        #endregion
    }
}
