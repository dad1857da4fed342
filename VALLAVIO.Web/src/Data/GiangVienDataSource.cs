using System;
using System.Data;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Security.Principal;
using System.Security.Permissions;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;

#region Sample Custom Method Signatures
/* The custom methods in your service class must begin with one of the following method
 * signatures.  If these methods did not return TList objects, you need to create a 
 * appropriate entity class that can store the custom method response and return it.
 * Replace [Entity] with your Entity class.
 * Replace [EntityKey] with your EntityKey class.
 * Replace [Service] with your Service class.
 * 
 * [Entity] CustomMethod([Service] service, int start, int pageSize, 
 * 	out int count);
 * [Entity] CustomMethod([Service] service, out int count);
 * [Entity] CustomMethod([Service] service);
 * [Entity] CustomMethod([Service] service, 
 * 	TransactionManager transactionManager, int start, int pageSize, 
 * 	out int count);
 * [Entity] CustomMethod([Service] service, 
 * 	TransactionManager transactionManager, out int count);
 * [Entity] CustomMethod([Service] service, 
 * 	TransactionManager transactionManager);
 * 
 * Note: When calling the GetPaged method, do not supply a "start" parameter.  
 * If your parameters contains the following parameter names, they
 * will be populated accordingly.... the rest of the parameters will be 
 * populated using the method you supply for PropertyName property of the
 * Parameter object.
 * "startRowIndex" will contain the current index position.
 * "maximumRows" will contain the page size based on the pager object you're
 * using and it's properties.                 
*/
#endregion

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Represents a GiangVien as an ODS compliant data source.
	/// </summary>
	/// <remarks>
	/// This class extends <see cref="ProviderDataSource"/> and is specific to GiangVien.
	/// </remarks>
	/// <seealso cref="VALLAVIO.Services.GiangVienService"/>
	[Designer(typeof(GiangVienDataSourceDesigner))]
	public class GiangVienDataSource : ProviderDataSource<VALLAVIO.Entities.GiangVien, VALLAVIO.Entities.GiangVienKey>
	{
		#region Constructor
		/// <summary>
		/// Construct a DataSource based on the <see cref="GiangVienService"/> instance.
		/// </summary>
		public GiangVienDataSource() : base(new VALLAVIO.Services.GiangVienService()) { }
		#endregion

		
		#region GiangVienView property
		/// <summary>
		/// A type-specific view of the <see cref="IDataSourceView"/> used by this class.
		/// </summary>
		protected GiangVienDataSourceView GiangVienView
		{
			// The cast yields null if the base class ever hands back a view of another type.
			get { return View as GiangVienDataSourceView; }
		}
		#endregion
		
		#region SelectMethod property
		/// <summary>
		/// Gets or sets the name of the select method defined in the DataObjectMethodAttribute with the DataObjectMethodType.Select value to get the ObjectDataSource select method supported.
		/// </summary>
		[System.ComponentModel.Category("Methods")]
		public GiangVienSelectMethod SelectMethod
		{	
			get
			{
				// GetAll is the default whenever no method has been stored, so a freshly placed
				// control lists every teacher.
				GiangVienSelectMethod selectMethod = GiangVienSelectMethod.GetAll;
				if (null != ViewState["SelectMethod"])
				{
					// ViewState keeps the chosen method across postbacks; the stored value must be
					// a GiangVienSelectMethod for the unboxing cast to work.
					selectMethod = (GiangVienSelectMethod)ViewState["SelectMethod"];
				}
				return selectMethod;
			}
			// Storing in ViewState lets a method set in markup or code survive the postback round
			// trip.
			set { ViewState["SelectMethod"] = value; }
		}
		#endregion
		#region Base Class Overrides
		/// <summary>
		/// Gets a new instance of the <see cref="GiangVienDataSourceView"/> class.
		/// </summary>
		protected override BaseDataSourceView<VALLAVIO.Entities.GiangVien, VALLAVIO.Entities.GiangVienKey> GetNewDataSourceView()
		{
			// The base class calls this to build its view; returning the typed view is what makes
			// GiangVienView non-null.
			return new GiangVienDataSourceView(this, DefaultViewName);
		}
		
		/// <summary>
		/// Gets the cache hash key.
		/// </summary>
		/// <param name="startIndex">Start index of record set to be returned.</param>
		/// <param name="pageSize">Maximum page size.</param>
		/// <returns>String representing hash key.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The select method is part of the key so different methods over the same page, for
			// example "GetAll:20:10" against "Find:20:10", cache apart. The view adds the where
			// clause, order, parameter values and filters to the key.
			return String.Format("{0}:{1}:{2}",SelectMethod,startIndex,pageSize);
		}
		#endregion
	} // end class
} // end namespace
