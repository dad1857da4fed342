using System.Collections.Generic;
using VALLAVIO.Entities;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Supports a data-bound control in using VALLAVIO.Entities.KhoaHoc objects and methods from VALLAVIO.Services.KhoaHocService object.
	/// </summary>
	public class KhoaHocDataSourceView : ProviderDataSourceView<VALLAVIO.Entities.KhoaHoc, VALLAVIO.Entities.KhoaHocKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of KhoaHocDataSourceView class.
		/// </summary>
		public KhoaHocDataSourceView(KhoaHocDataSource owner, string viewName) : base(owner, viewName) {}
		#endregion
		
		#region Properties
		internal KhoaHocDataSource KhoaHocOwner
		{
			get { return Owner as KhoaHocDataSource; }
		}
		
		internal KhoaHocSelectMethod SelectMethod
		{
			get { return KhoaHocOwner.SelectMethod; }
		}
		
		internal VALLAVIO.Services.KhoaHocService KhoaHocProvider
		{
			get { return Provider as VALLAVIO.Services.KhoaHocService; }
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Returns a collection of entities.
		/// </summary>
		protected override IList<VALLAVIO.Entities.KhoaHoc> GetSelectData(out int count)
		{
			System.Collections.IDictionary inputParameters = GetParameterValues();
			if (SelectMethod == KhoaHocSelectMethod.GetByIdLoaiKhoaHoc)
			{
				int _IdLoaiKhoaHoc = inputParameters["IdLoaiKhoaHoc"]!=null ? (int) EntityUtil.ChangeType(inputParameters["IdLoaiKhoaHoc"], typeof(int)) : 0;
				return KhoaHocProvider.GetByIdLoaiKhoaHoc(_IdLoaiKhoaHoc, StartIndex, PageSize, out count);
			}
			return GetSelectData(SelectMethod.ToString(), inputParameters, out count);
		}
		#endregion
	} // end class
} // end namespace
