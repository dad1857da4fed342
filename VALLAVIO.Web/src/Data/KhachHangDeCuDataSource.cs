using System;
using System.ComponentModel;
using VALLAVIO.Services;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Represents a KhachHangDeCu as an ODS compliant data source.
	/// </summary>
	/// <seealso cref="VALLAVIO.Services.KhachHangDeCuService"/>
	[Designer(typeof(KhachHangDeCuDataSourceDesigner))]
	public class KhachHangDeCuDataSource : ProviderDataSource<VALLAVIO.Entities.KhachHangDeCu, VALLAVIO.Entities.KhachHangDeCuKey>
	{
		#region Constructor
		/// <summary>
		/// Construct a DataSource based on the <see cref="KhachHangDeCuService"/> instance.
		/// </summary>
		public KhachHangDeCuDataSource() : base(new VALLAVIO.Services.KhachHangDeCuService()) { }
		#endregion

		#region SelectMethod property
		/// <summary>
		/// Gets or sets the select method; GetAll by default.
		/// </summary>
		[System.ComponentModel.Category("Methods")]
		public KhachHangDeCuSelectMethod SelectMethod
		{
			get
			{
				KhachHangDeCuSelectMethod selectMethod = KhachHangDeCuSelectMethod.GetAll;
				if (null != ViewState["SelectMethod"])
				{
					selectMethod = (KhachHangDeCuSelectMethod)ViewState["SelectMethod"];
				}
				return selectMethod;
			}
			set { ViewState["SelectMethod"] = value; }
		}
		#endregion

		#region Base Class Overrides
		/// <summary>
		/// Gets a new instance of the <see cref="KhachHangDeCuDataSourceView"/> class.
		/// </summary>
		protected override BaseDataSourceView<VALLAVIO.Entities.KhachHangDeCu, VALLAVIO.Entities.KhachHangDeCuKey> GetNewDataSourceView()
		{
			return new KhachHangDeCuDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets the cache hash key.
		/// </summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			return String.Format("{0}:{1}:{2}",SelectMethod,startIndex,pageSize);
		}
		#endregion
	} // end class
} // end namespace
