#region

using System;
using System.Xml.Serialization;
using VALLAVIO.Services.Framework;

#endregion

namespace VALLAVIO.Services
{
    /// <summary>
    ///     The Class Provides All LoaiThietKe Behaviors.
    /// </summary>
    [CLSCompliant(true)]
    public class LoaiThietKeWebService : LoaiThietKeWebServiceBase
    {
        #region Constructors

        /// <summary>
        ///     The Default Constructor Method.
        /// </summary>
        public LoaiThietKeWebService()
        {
        }

        #endregion
    }
}
