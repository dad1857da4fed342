using System.Collections.Generic;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Supports a data-bound control in using VALLAVIO.Entities.KhachHangDeCu objects and methods from VALLAVIO.Services.KhachHangDeCuService object.
	/// </summary>
	public class KhachHangDeCuDataSourceView : ProviderDataSourceView<VALLAVIO.Entities.KhachHangDeCu, VALLAVIO.Entities.KhachHangDeCuKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of KhachHangDeCuDataSourceView class.
		/// </summary>
		public KhachHangDeCuDataSourceView(KhachHangDeCuDataSource owner, string viewName) : base(owner, viewName) {}
		#endregion
		
		#region Properties
		internal KhachHangDeCuDataSource KhachHangDeCuOwner
		{
			get { return Owner as KhachHangDeCuDataSource; }
		}
		
		internal KhachHangDeCuSelectMethod SelectMethod
		{
			get { return KhachHangDeCuOwner.SelectMethod; }
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Returns a collection of entities.
		/// </summary>
		protected override IList<VALLAVIO.Entities.KhachHangDeCu> GetSelectData(out int count)
		{
			return GetSelectData(SelectMethod.ToString(), GetParameterValues(), out count);
		}
		#endregion
	} // end class
} // end namespace
