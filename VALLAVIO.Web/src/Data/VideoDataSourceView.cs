using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Principal;
using System.Security.Permissions;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Supports a data-bound control in using VALLAVIO.Entities.Video objects and methods from VALLAVIO.Services.VideoService object.
	/// </summary>
	public class VideoDataSourceView : ProviderDataSourceView<VALLAVIO.Entities.Video, VALLAVIO.Entities.VideoKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of VideoDataSourceView class.
		/// </summary>
		/// <param name="owner">Owner ProviderDataSource.</param>
		/// <param name="viewName">The name of the view.</param>
		public VideoDataSourceView(VideoDataSource owner, string viewName) : base(owner, viewName) {}
		#endregion
		
		#region Properties
		internal VideoDataSource VideoOwner
		{
			get { return Owner as VideoDataSource; }
		}
		
		internal VideoSelectMethod SelectMethod
		{
			get { return VideoOwner.SelectMethod; }
			set { VideoOwner.SelectMethod = value; }
		}
		
		internal VALLAVIO.Services.VideoService VideoProvider
		{
			get { return Provider as VALLAVIO.Services.VideoService; }
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Returns a collection of enties.
		/// </summary>
		/// <param name="count">Number of records.</param>
		/// <returns>IList of entity objects.</returns>
		protected override IList<VALLAVIO.Entities.Video> GetSelectData(out int count)
		{
			// A case-insensitive table lets markup parameters named "id" or "ID" still match the
			// "Id" lookups below.
			Hashtable inputParameters = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			// Nothing in this method writes into this table, so the record-count lookup further
			// down reads from it as it stands.
			Hashtable outputParameters = CollectionsUtil.CreateCaseInsensitiveHashtable();
			
			IList<VALLAVIO.Entities.Video> list = null;
			// Count starts at zero so that an unmatched select method leaves a null list and a
			// zero count.
			count = 0;
			VALLAVIO.Entities.Video item;
			switch (SelectMethod)
			{
				case VideoSelectMethod.Get:
					// The key reads its fields from the input parameters; a missing parameter
					// leaves that key field at whatever Load assigns.
					VALLAVIO.Entities.VideoKey entityKey  = new VALLAVIO.Entities.VideoKey();
					entityKey.Load(inputParameters);
					item = VideoProvider.Get(entityKey);
					list = new TList<VALLAVIO.Entities.Video>();
					// A missing row gives an empty list and a count of zero rather than a null
					// list.
					if(item != null)list.Add(item);
					count = list.Count;
					break;
					case VideoSelectMethod.GetAll:
					list = VideoProvider.GetAll(StartIndex, PageSize, out count);
					break;
					case VideoSelectMethod.GetPaged:
					// GetPaged takes a page index, while the other paged calls take a start row
					// index.
					list = VideoProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
					case VideoSelectMethod.Find:
					// Filter parameters take precedence over the raw where clause when both are
					// set.
					if(FilterParameters != null)
						list = VideoProvider.Find(FilterParameters, this.OrderBy, StartIndex, PageSize, out count);
					else
						list = VideoProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
					case VideoSelectMethod.GetById:
					// A missing Id parameter becomes 0, which then queries for a row with key 0
					// instead of failing.
					int _Id = inputParameters["Id"]!=null ? (int) EntityUtil.ChangeType(inputParameters["Id"], typeof(int)) : 0;
					item = VideoProvider.GetById(_Id);
					list = new TList<VALLAVIO.Entities.Video>();
					if(item != null)list.Add(item);
					count = list.Count;
					break;
					case VideoSelectMethod.GetByIdLoaiVideo:
					// As with Id, a missing IdLoaiVideo falls back to 0.
					int _IdLoaiVideo = inputParameters["IdLoaiVideo"]!=null ? (int) EntityUtil.ChangeType(inputParameters["IdLoaiVideo"], typeof(int)) : 0;
					list = VideoProvider.GetByIdLoaiVideo(_IdLoaiVideo, StartIndex, PageSize, out count);
					break;
				default:
					break;
			}
			
			// When the provider reports no total, the list length stands in as the count, unless a
			// named output parameter supplies one.
			if (list != null && count < 1) 
			{
				count = list.Count;
				if (!String.IsNullOrEmpty(CustomMethodRecordCountParamName))  
				{
					// Return record count from an Output Parameter
					object recordCount =  EntityUtil.ChangeType (outputParameters[CustomMethodRecordCountParamName], typeof(int));
					if (recordCount != null) 
					{
						count = (int) recordCount;
					}
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// Get Sql method parameters.
		/// </summary>
		/// <param name="values">List of parameters generated from current control state and those designated in the designer.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// Only the single-row methods bind an entity key, which later operations use to find
			// the current item.
			if (SelectMethod == VideoSelectMethod.Get || SelectMethod == VideoSelectMethod.GetById)
			{
				EntityId = GetEntityKey(values);
			}
		}
		
		/// <summary>
		/// Deep Loads the current data item with the specified method and property collection.
		/// </summary>
		internal override void DeepLoad()
		{
			// The flag keeps the related data from being loaded more than once per request.
			if (IsDeepLoaded == false)
			{
				VALLAVIO.Entities.Video item = GetCurrentEntity();
				if (item != null) 
				{
					// Called for its effect on the view's transaction state before the provider
					// runs; the return value is not kept.
					GetTransactionManager();
					VideoProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);					
					IsDeepLoaded = true;
				}
			}
		}
		#endregion Public Methods
		
		#region private Methods
		
		/// <summary>
		/// Deep Loads the specified entity list with the specified method and property collection.
		/// </summary>
		/// <param name="entityList">List of Video objects.</param>
		/// <param name="properties">Loading method that is to be used.</param>
		internal override void DeepLoad(VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList, ProviderDataSourceDeepLoadList properties)
		{			
			// As in the single-item overload, the transaction manager is prepared before the
			// provider is called.
			GetTransactionManager();
			VideoProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());			
		}						
		#endregion
		
	} // end class
} // end namespace
