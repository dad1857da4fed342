using System;
using System.ComponentModel;
using VALLAVIO.Services;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Represents a MauWeb as an ODS compliant data source.
	/// </summary>
	/// <seealso cref="VALLAVIO.Services.MauWebService"/>
	[Designer(typeof(MauWebDataSourceDesigner))]
	public class MauWebDataSource : ProviderDataSource<VALLAVIO.Entities.MauWeb, VALLAVIO.Entities.MauWebKey>
	{
		#region Constructor
		/// <summary>
		/// Construct a DataSource based on the <see cref="MauWebService"/> instance.
		/// </summary>
		public MauWebDataSource() : base(new VALLAVIO.Services.MauWebService()) { }
		#endregion

		#region SelectMethod property
		/// <summary>
		/// Gets or sets the select method; GetAll by default.
		/// </summary>
		[System.ComponentModel.Category("Methods")]
		public MauWebSelectMethod SelectMethod
		{
			get
			{
				MauWebSelectMethod selectMethod = MauWebSelectMethod.GetAll;
				if (null != ViewState["SelectMethod"])
				{
					selectMethod = (MauWebSelectMethod)ViewState["SelectMethod"];
				}
				return selectMethod;
			}
			set { ViewState["SelectMethod"] = value; }
		}
		#endregion

		#region Base Class Overrides
		/// <summary>
		/// Gets a new instance of the <see cref="MauWebDataSourceView"/> class.
		/// </summary>
		protected override BaseDataSourceView<VALLAVIO.Entities.MauWeb, VALLAVIO.Entities.MauWebKey> GetNewDataSourceView()
		{
			return new MauWebDataSourceView(this, DefaultViewName);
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
