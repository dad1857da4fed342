#region System

using System;

#endregion

namespace VALLAVIO.Services
{
    /// <summary>
    /// A facade for business processes associated with the KhoaHoc object.
    /// </summary>
    [CLSCompliant(true)]
    public class KhoaHocService : KhoaHocServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="KhoaHocService" /> class.
        /// </summary>
        public KhoaHocService() : base() {}

        #endregion
    }
}
