#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Runtime.Caching;
using System.Web.UI;
using VALLAVIO.Data;
using VALLAVIO.Entities;
#endregion

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// The view of a <see cref="ProviderDataSource{Entity, EntityKey}"/>: the select, its paging, sort, filter, cache and deep load.
	/// </summary>
	public abstract class BaseDataSourceView<Entity, EntityKey> : DataSourceView
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Declarations
		private ProviderDataSource<Entity, EntityKey> _owner;
		private int _startIndex;
		private int _pageSize = int.MaxValue;
		private string _sortExpression;
		private EntityKey _entityId;
		private bool _isDeepLoaded;
		private IList<Entity> _entities;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the view.
		/// </summary>
		protected BaseDataSourceView(ProviderDataSource<Entity, EntityKey> owner, string viewName) : base(owner, viewName)
		{
			_owner = owner;
			owner.SelectParameters.ParametersChanged += delegate { OnDataSourceViewChanged(EventArgs.Empty); };
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the data source that owns the view.
		/// </summary>
		protected ProviderDataSource<Entity, EntityKey> Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// Gets the index of the first row to select.
		/// </summary>
		protected int StartIndex
		{
			get { return _startIndex; }
		}

		/// <summary>
		/// Gets the number of rows to select; all of them when the bound control does not page.
		/// </summary>
		protected int PageSize
		{
			get { return _pageSize; }
		}

		/// <summary>
		/// Gets the index of the page to select.
		/// </summary>
		protected int PageIndex
		{
			get { return _startIndex / _pageSize; }
		}

		/// <summary>
		/// Gets the where clause.
		/// </summary>
		protected string WhereClause
		{
			get { return _owner.WhereClause; }
		}

		/// <summary>
		/// Gets the bound control's sort expression, or else the data source's order by clause.
		/// </summary>
		protected string OrderBy
		{
			get { return String.IsNullOrEmpty(_sortExpression) ? _owner.OrderBy : _sortExpression; }
		}

		/// <summary>
		/// Gets the filter of Find: the SqlFilters among the select parameters, or else the data source's FilterParameters.
		/// </summary>
		protected IFilterParameterCollection FilterParameters
		{
			get
			{
				SqlFilterParameterCollection filters = null;
				IOrderedDictionary values = _owner.SelectParameters.GetValues(HttpContext.Current, _owner);
				for (int i = 0; i < values.Count; i++)
				{
					ISqlFilter filter = _owner.SelectParameters[i] as ISqlFilter;
					if (filter == null) continue;
					if (filters == null) filters = new SqlFilterParameterCollection();
					if (values[i] != null) filter.AddTo(filters, values[i]);
				}
				return filters ?? _owner.FilterParameters;
			}
		}

		/// <summary>
		/// Gets the name of the output parameter that gives a custom method's record count.
		/// </summary>
		protected string CustomMethodRecordCountParamName
		{
			get { return _owner.CustomMethodRecordCountParamName; }
		}

		/// <summary>
		/// Gets or sets the key of the entity selected by key.
		/// </summary>
		protected EntityKey EntityId
		{
			get { return _entityId; }
			set { _entityId = value; }
		}

		/// <summary>
		/// Gets whether a single entity is deep loaded recursively.
		/// </summary>
		protected bool EnableRecursiveDeepLoad
		{
			get { return _owner.EnableRecursiveDeepLoad; }
		}

		/// <summary>
		/// Gets or sets whether the current entity has been deep loaded by this select.
		/// </summary>
		protected bool IsDeepLoaded
		{
			get { return _isDeepLoaded; }
			set { _isDeepLoaded = value; }
		}

		/// <summary>
		/// Gets whether the view pages and counts.
		/// </summary>
		public override bool CanPage { get { return true; } }
		/// <summary>Gets true.</summary>
		public override bool CanRetrieveTotalRowCount { get { return true; } }
		/// <summary>
		/// Gets whether the select method passes the sort on: GetPaged, or Find by filters.
		/// </summary>
		public override bool CanSort
		{
			get { return _owner.SelectMethodName == "GetPaged" || (_owner.SelectMethodName == "Find" && FilterParameters != null); }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Selects by the select method.
		/// </summary>
		protected abstract IList<Entity> GetSelectData(out int count);

		/// <summary>
		/// Reads the select method's own parameters, e.g. the key.
		/// </summary>
		protected virtual void GetSelectParameters(IDictionary values) { }

		/// <summary>
		/// Deep loads the entity selected by key.
		/// </summary>
		internal abstract void DeepLoad();

		/// <summary>
		/// Deep loads the selected entities.
		/// </summary>
		internal abstract void DeepLoad(TList<Entity> entityList, ProviderDataSourceDeepLoadList properties);

		/// <summary>
		/// Gets the values of the select parameters, by name in any case.
		/// </summary>
		protected IDictionary GetParameterValues()
		{
			return CollectionsUtil.CreateCaseInsensitiveHashtable(_owner.SelectParameters.GetValues(HttpContext.Current, _owner));
		}

		/// <summary>
		/// Gets the key that the values give.
		/// </summary>
		protected EntityKey GetEntityKey(IDictionary values)
		{
			EntityKey key = new EntityKey();
			key.Load(values);
			return key;
		}

		/// <summary>
		/// Gets the first entity of the last select.
		/// </summary>
		protected Entity GetCurrentEntity()
		{
			return _entities != null && _entities.Count > 0 ? _entities[0] : null;
		}

		/// <summary>
		/// Gets the where clause, the order, the select parameters' values and the FilterParameters, so
		/// that the cache keeps another filter, sort or key apart.
		/// </summary>
		private string CacheState()
		{
			string state = ":" + WhereClause + ":" + OrderBy;
			foreach (DictionaryEntry value in _owner.SelectParameters.GetValues(HttpContext.Current, _owner))
				state += ":" + value.Key + "=" + value.Value;
			if (_owner.FilterParameters != null)
				foreach (SqlFilterParameter filter in _owner.FilterParameters.GetParameters())
					state += ":" + filter.ColumnName + " " + filter.Operator + " " + filter.GetValue();
			return state;
		}

		/// <summary>
		/// Selects a page, from the cache when caching is on, and deep loads it when asked; refuses a sort
		/// that the select method cannot pass on.
		/// </summary>
		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			if (!String.IsNullOrEmpty(arguments.SortExpression))
				RaiseUnsupportedCapabilityError(DataSourceCapabilities.Sort);
			_startIndex = arguments.StartRowIndex;
			_pageSize = arguments.MaximumRows > 0 ? arguments.MaximumRows : int.MaxValue;
			_sortExpression = arguments.SortExpression;
			_entityId = default(EntityKey);
			_isDeepLoaded = false;
			GetSelectParameters(GetParameterValues());
			int count;
			string key = _owner.EnableCaching ? _owner.GetCacheKey(_startIndex, _pageSize) + CacheState() : null;
			object[] cached = key == null ? null : MemoryCache.Default.Get(key) as object[];
			if (cached != null)
			{
				_entities = (IList<Entity>)cached[0];
				count = (int)cached[1];
			}
			else
			{
				_entities = GetSelectData(out count);
				if (_entities != null && count < 1) count = _entities.Count;
				if (_entities != null && _owner.EnableDeepLoad)
				{
					if (_entityId != null) DeepLoad();
					else DeepLoad(_entities as TList<Entity> ?? new TList<Entity>(_entities), _owner.DeepLoadProperties);
				}
				if (key != null) MemoryCache.Default.Set(key, new object[] { _entities, count }, DateTimeOffset.Now.AddSeconds(_owner.CacheDuration));
			}
			if (arguments.RetrieveTotalRowCount) arguments.TotalRowCount = count;
			return _entities;
		}
		#endregion
	}
}
