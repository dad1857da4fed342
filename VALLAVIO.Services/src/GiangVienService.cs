#region System

using System;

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
