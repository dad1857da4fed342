using System;
using System.ComponentModel;
using VALLAVIO.Services;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Represents a KhoaHoc as an ODS compliant data source.
	/// </summary>
	/// <seealso cref="VALLAVIO.Services.KhoaHocService"/>
	[Designer(typeof(KhoaHocDataSourceDesigner))]
	public class KhoaHocDataSource : ProviderDataSource<VALLAVIO.Entities.KhoaHoc, VALLAVIO.Entities.KhoaHocKey>
	{
		#region Constructor
		/// <summary>
		/// Construct a DataSource based on the <see cref="KhoaHocService"/> instance.
		/// </summary>
		public KhoaHocDataSource() : base(new VALLAVIO.Services.KhoaHocService()) { }
		#endregion

		#region SelectMethod property
		/// <summary>
		/// Gets or sets the select method; GetAll by default.
		/// </summary>
		[System.ComponentModel.Category("Methods")]
		public KhoaHocSelectMethod SelectMethod
		{
			get
			{
				KhoaHocSelectMethod selectMethod = KhoaHocSelectMethod.GetAll;
				if (null != ViewState["SelectMethod"])
				{
					selectMethod = (KhoaHocSelectMethod)ViewState["SelectMethod"];
				}
				return selectMethod;
			}
			set { ViewState["SelectMethod"] = value; }
		}
		#endregion

		#region Base Class Overrides
		/// <summary>
		/// Gets a new instance of the <see cref="KhoaHocDataSourceView"/> class.
		/// </summary>
		protected override BaseDataSourceView<VALLAVIO.Entities.KhoaHoc, VALLAVIO.Entities.KhoaHocKey> GetNewDataSourceView()
		{
			return new KhoaHocDataSourceView(this, DefaultViewName);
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
