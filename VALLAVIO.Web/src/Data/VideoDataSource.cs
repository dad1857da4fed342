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
	/// Represents a Video as an ODS compliant data source.
	/// </summary>
	/// <remarks>
	/// This class extends <see cref="ProviderDataSource"/> and is specific to Video.
	/// </remarks>
	/// <seealso cref="VALLAVIO.Services.VideoService"/>
	[Designer(typeof(VideoDataSourceDesigner))]
	public class VideoDataSource : ProviderDataSource<VALLAVIO.Entities.Video, VALLAVIO.Entities.VideoKey>
	{
		#region Constructor
		/// <summary>
		/// Construct a DataSource based on the <see cref="VideoService"/> instance.
		/// </summary>
		public VideoDataSource() : base(new VALLAVIO.Services.VideoService()) { }
		#endregion
		
		#region VideoView property
		/// <summary>
		/// A type-specific view of the <see cref="IDataSourceView"/> used by this class.
		/// </summary>
		/// <value>The view.</value>
		protected VideoDataSourceView VideoView
		{
			// The cast yields null if the base class ever hands back a view of another type, so
			// callers must check before use.
			get { return View as VideoDataSourceView; }
		}
		#endregion
		
		#region SelectMethod property
		/// <summary>
		/// Gets or sets the name of the select method defined in the DataObjectMethodAttribute with the DataObjectMethodType.Select value to get the ObjectDataSource select method supported.
		/// </summary>
		/// <value>The select method.</value> 
		[System.ComponentModel.Category("Methods")]
		public VideoSelectMethod SelectMethod
		{	
			get
			{
				// GetAll is the default whenever no method has been stored, so a freshly placed
				// control lists every video.
				VideoSelectMethod selectMethod = VideoSelectMethod.GetAll;
				if (null != ViewState["SelectMethod"])
				{
					// ViewState keeps the chosen method across postbacks; the unboxing cast
					// requires the stored value to be a VideoSelectMethod.
					selectMethod = (VideoSelectMethod)ViewState["SelectMethod"];
				}
				return selectMethod;
			}
			// Storing in ViewState rather than a field is what lets a method set in markup or code
			// survive the round trip.
			set { ViewState["SelectMethod"] = value; }
		}
		#endregion
		#region Base Class Overrides
		/// <summary>
		/// Gets a new instance of the <see cref="VideoDataSourceView"/> class.
		/// </summary>
		protected override BaseDataSourceView<VALLAVIO.Entities.Video, VALLAVIO.Entities.VideoKey> GetNewDataSourceView()
		{
			// The base class calls this to build its view; returning the typed view is what makes
			// VideoView non-null.
			return new VideoDataSourceView(this, DefaultViewName);
		}
		
		/// <summary>
		/// Gets the cache hash key.
		/// </summary>
		/// <param name="startIndex">Start index of record set to be returned.</param>
		/// <param name="pageSize">Maximum page size.</param>
		/// <returns>String representing hash key.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The select method is part of the key so that, for example, GetAll page 0 of 10
			// ("GetAll:0:10") and Find page 0 of 10 never share a cached result. The view adds the
			// where clause, order, parameter values and filters to the key.
			return String.Format("{0}:{1}:{2}",SelectMethod,startIndex,pageSize);
		}
		#endregion
		
	} // end class
} // end namespace
