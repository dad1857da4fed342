#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
#endregion

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// A data source control that selects, inserts, updates and deletes entities through their service.
	/// </summary>
	[ParseChildren(true), PersistChildren(false)]
	public abstract class ProviderDataSource<Entity, EntityKey> : DataSourceControl
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Declarations
		/// <summary>
		/// The name of the one view.
		/// </summary>
		protected const string DefaultViewName = "DefaultView";
		private ServiceBase<Entity, EntityKey> _provider;
		private BaseDataSourceView<Entity, EntityKey> _view;
		private ParameterCollection _selectParameters;
		private ProviderDataSourceDeepLoadList _deepLoadProperties;
		private IFilterParameterCollection _filterParameters;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance with the service that does the work.
		/// </summary>
		protected ProviderDataSource(ServiceBase<Entity, EntityKey> provider)
		{
			_provider = provider;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the service.
		/// </summary>
		[Browsable(false)]
		public ServiceBase<Entity, EntityKey> Provider
		{
			get { return _provider; }
		}

		/// <summary>
		/// Gets the view.
		/// </summary>
		protected BaseDataSourceView<Entity, EntityKey> View
		{
			get { return _view ?? (_view = GetNewDataSourceView()); }
		}

		/// <summary>
		/// Gets the parameters of the select method; a <see cref="SqlFilter{T}"/> among them filters Find.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
		public ParameterCollection SelectParameters
		{
			get
			{
				if (_selectParameters == null)
				{
					_selectParameters = new ParameterCollection();
					if (IsTrackingViewState) ((IStateManager)_selectParameters).TrackViewState();
				}
				return _selectParameters;
			}
		}

		/// <summary>
		/// Gets the child types to deep load.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ProviderDataSourceDeepLoadList DeepLoadProperties
		{
			get { return _deepLoadProperties ?? (_deepLoadProperties = new ProviderDataSourceDeepLoadList()); }
		}

		/// <summary>
		/// Gets or sets the filter of Find when no SqlFilter is among the select parameters.
		/// </summary>
		[Browsable(false)]
		public IFilterParameterCollection FilterParameters
		{
			get { return _filterParameters; }
			set { _filterParameters = value; }
		}

		/// <summary>
		/// Gets the name of the data source's SelectMethod, GetAll until one is set.
		/// </summary>
		internal string SelectMethodName
		{
			get { return Get<object>("SelectMethod", "GetAll").ToString(); }
		}

		/// <summary>
		/// Gets or sets the where clause of GetPaged and Find.
		/// </summary>
		public string WhereClause
		{
			get { return Get("WhereClause", String.Empty); }
			set { ViewState["WhereClause"] = value; }
		}

		/// <summary>
		/// Gets or sets the order by clause, when the bound control gives no sort expression.
		/// </summary>
		public string OrderBy
		{
			get { return Get("OrderBy", String.Empty); }
			set { ViewState["OrderBy"] = value; }
		}

		/// <summary>
		/// Gets or sets the name of the output parameter that gives a custom method's record count.
		/// </summary>
		public string CustomMethodRecordCountParamName
		{
			get { return Get<string>("CustomMethodRecordCountParamName", null); }
			set { ViewState["CustomMethodRecordCountParamName"] = value; }
		}

		/// <summary>
		/// Gets or sets whether the selected entities are deep loaded.
		/// </summary>
		public bool EnableDeepLoad
		{
			get { return Get("EnableDeepLoad", false); }
			set { ViewState["EnableDeepLoad"] = value; }
		}

		/// <summary>
		/// Gets or sets whether a single entity is deep loaded recursively.
		/// </summary>
		public bool EnableRecursiveDeepLoad
		{
			get { return Get("EnableRecursiveDeepLoad", false); }
			set { ViewState["EnableRecursiveDeepLoad"] = value; }
		}

		/// <summary>
		/// Gets or sets whether select results are cached.
		/// </summary>
		public bool EnableCaching
		{
			get { return Get("EnableCaching", false); }
			set { ViewState["EnableCaching"] = value; }
		}

		/// <summary>
		/// Gets or sets how many seconds a cached result is kept.
		/// </summary>
		public int CacheDuration
		{
			get { return Get("CacheDuration", 60); }
			set { ViewState["CacheDuration"] = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Gets a new instance of the table's view.
		/// </summary>
		protected abstract BaseDataSourceView<Entity, EntityKey> GetNewDataSourceView();

		/// <summary>
		/// Gets the part of the cache key that tells the select method and page apart.
		/// </summary>
		protected abstract string CacheHashKey(int startIndex, int pageSize);

		/// <summary>
		/// Gets the cache key of a page of this data source's select.
		/// </summary>
		internal string GetCacheKey(int startIndex, int pageSize)
		{
			return CachePrefix + UniqueID + ":" + CacheHashKey(startIndex, pageSize);
		}

		private static string CachePrefix
		{
			get { return "VALLAVIO.Web:" + typeof(Entity).FullName + ":"; }
		}

		/// <summary>
		/// Removes every cached result of this entity type.
		/// </summary>
		internal static void ClearCache()
		{
			foreach (string key in MemoryCache.Default.Select(item => item.Key).Where(key => key.StartsWith(CachePrefix)).ToList())
				MemoryCache.Default.Remove(key);
		}

		private T Get<T>(string name, T defaultValue)
		{
			object value = ViewState[name];
			return value == null ? defaultValue : (T)value;
		}

		/// <summary>
		/// Gets the view of the given name.
		/// </summary>
		protected override DataSourceView GetView(string viewName)
		{
			return View;
		}

		/// <summary>
		/// Gets the names of the views.
		/// </summary>
		protected override ICollection GetViewNames()
		{
			return new string[] { DefaultViewName };
		}

		/// <summary>
		/// Updates the select parameters once the page has loaded, so a changed value rebinds the bound controls.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (Page != null) Page.LoadComplete += delegate { SelectParameters.UpdateValues(Context, this); };
		}

		/// <summary>
		/// Loads the view state, with the select parameters' state.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null) return;
			base.LoadViewState(state.First);
			if (state.Second != null) ((IStateManager)SelectParameters).LoadViewState(state.Second);
		}

		/// <summary>
		/// Saves the view state, with the select parameters' state.
		/// </summary>
		protected override object SaveViewState()
		{
			object parameters = _selectParameters == null ? null : ((IStateManager)_selectParameters).SaveViewState();
			object state = base.SaveViewState();
			return state == null && parameters == null ? null : new Pair(state, parameters);
		}

		/// <summary>
		/// Starts tracking the view state, with the select parameters'.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_selectParameters != null) ((IStateManager)_selectParameters).TrackViewState();
		}
		#endregion
	}
}
