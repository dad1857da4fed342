#region System

using System;

#endregion

namespace VALLAVIO.Services
{
    /// <summary>
    /// A facade for business processes associated with the MauWeb object.
    /// </summary>
    [CLSCompliant(true)]
    public class MauWebService : MauWebServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MauWebService" /> class.
        /// </summary>
        public MauWebService() : base() {}

        #endregion
    }
}
