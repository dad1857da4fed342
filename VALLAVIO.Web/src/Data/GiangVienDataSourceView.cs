using System.Collections.Generic;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Supports a data-bound control in using VALLAVIO.Entities.GiangVien objects and methods from VALLAVIO.Services.GiangVienService object.
	/// </summary>
	public class GiangVienDataSourceView : ProviderDataSourceView<VALLAVIO.Entities.GiangVien, VALLAVIO.Entities.GiangVienKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of GiangVienDataSourceView class.
		/// </summary>
		public GiangVienDataSourceView(GiangVienDataSource owner, string viewName) : base(owner, viewName) {}
		#endregion
		
		#region Properties
		internal GiangVienDataSource GiangVienOwner
		{
			get { return Owner as GiangVienDataSource; }
		}
		
		internal GiangVienSelectMethod SelectMethod
		{
			get { return GiangVienOwner.SelectMethod; }
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Returns a collection of entities.
		/// </summary>
		protected override IList<VALLAVIO.Entities.GiangVien> GetSelectData(out int count)
		{
			return GetSelectData(SelectMethod.ToString(), GetParameterValues(), out count);
		}
		#endregion
	} // end class
} // end namespace
