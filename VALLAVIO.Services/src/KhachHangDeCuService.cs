/*
 * Declares a CLS-compliant service class whose only member of its own is an empty public
 * constructor, so all behavior comes from its base class.
 */
using System;
using VALLAVIO.Services;
using VALLAVIO.Entities;
using VALLAVIO.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Security;

namespace VALLAVIO.Services
{
	/// <summary>
	/// KhachHang Service
	/// </summary>
	[CLSCompliant(true)]
    public class KhachHangDeCuService : KhachHangDeCuServiceBase
	{


		/// <summary>
		/// The empty body still runs the base class's parameterless constructor implicitly.
		/// </summary>
		public  KhachHangDeCuService()
		{
		}




	}
}
