#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.UI;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
#endregion

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// A view that selects, inserts, updates, deletes and deep loads through the data source's service.
	/// </summary>
	public abstract class ProviderDataSourceView<Entity, EntityKey> : BaseDataSourceView<Entity, EntityKey>
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the view.
		/// </summary>
		protected ProviderDataSourceView(ProviderDataSource<Entity, EntityKey> owner, string viewName) : base(owner, viewName) { }
		#endregion

		#region Properties
		/// <summary>
		/// Gets the service.
		/// </summary>
		protected ServiceBase<Entity, EntityKey> Provider
		{
			get { return Owner.Provider; }
		}

		/// <summary>
		/// Gets true: the view inserts, updates and deletes.
		/// </summary>
		public override bool CanInsert { get { return true; } }
		/// <summary>Gets true.</summary>
		public override bool CanUpdate { get { return true; } }
		/// <summary>Gets true.</summary>
		public override bool CanDelete { get { return true; } }
		#endregion

		#region Select
		/// <summary>
		/// Selects by a method that every table has: Get or GetById (by the key in the values), GetAll, GetPaged or Find.
		/// </summary>
		protected IList<Entity> GetSelectData(string method, IDictionary values, out int count)
		{
			switch (method)
			{
				case "Get":
				case "GetById":
					TList<Entity> list = new TList<Entity>();
					EntityId = GetEntityKey(values);
					Entity item = Provider.Get(EntityId);
					if (item != null) list.Add(item);
					count = list.Count;
					return list;
				case "GetPaged":
					return Provider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
				case "Find":
					IFilterParameterCollection filters = FilterParameters;
					if (filters != null)
						return Provider.Find(filters, OrderBy, StartIndex, PageSize, out count);
					return Provider.Find(WhereClause, StartIndex, PageSize, out count);
				default:
					return Provider.GetAll(StartIndex, PageSize, out count);
			}
		}

		/// <summary>
		/// Selects, then ends the service's read transaction.
		/// </summary>
		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			try
			{
				return base.ExecuteSelect(arguments);
			}
			finally
			{
				GetTransactionManager();
			}
		}

		/// <summary>
		/// Ends the transaction that a service read leaves open in the thread's scope, which would hold the
		/// database's lock; returns the caller's own transaction, if one is open.
		/// </summary>
		protected TransactionManager GetTransactionManager()
		{
			return ConnectionScope.ValidateOrCreateTransaction(true);
		}

		/// <summary>
		/// Deep loads the entity selected by key.
		/// </summary>
		internal override void DeepLoad()
		{
			Entity item = GetCurrentEntity();
			if (IsDeepLoaded || item == null) return;
			Provider.DeepLoad(item, EnableRecursiveDeepLoad, DeepLoadType.IncludeChildren);
			IsDeepLoaded = true;
		}

		/// <summary>
		/// Deep loads the selected entities with the method and types given.
		/// </summary>
		internal override void DeepLoad(TList<Entity> entityList, ProviderDataSourceDeepLoadList properties)
		{
			Provider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion

		#region Insert, Update, Delete
		/// <summary>
		/// Inserts a new entity made of the values.
		/// </summary>
		protected override int ExecuteInsert(IDictionary values)
		{
			return Write(delegate
			{
				Entity entity = new Entity();
				SetValues(entity, values);
				return Provider.Insert(entity);
			});
		}

		/// <summary>
		/// Loads the entity of the keys, sets the values and updates it.
		/// </summary>
		protected override int ExecuteUpdate(IDictionary keys, IDictionary values, IDictionary oldValues)
		{
			return Write(delegate
			{
				Entity entity = Get(keys);
				if (entity == null) return false;
				SetValues(entity, values);
				return Provider.Update(entity);
			});
		}

		/// <summary>
		/// Deletes the entity of the keys.
		/// </summary>
		protected override int ExecuteDelete(IDictionary keys, IDictionary oldValues)
		{
			return Write(delegate
			{
				Entity entity = Get(keys);
				return entity != null && Provider.Delete(entity);
			});
		}

		private Entity Get(IDictionary keys)
		{
			return Provider.Get(GetEntityKey(CollectionsUtil.CreateCaseInsensitiveHashtable(keys)));
		}

		/// <summary>
		/// Runs a write; when done, clears the cache and tells the bound controls. Ends the service's read transaction.
		/// </summary>
		private int Write(Func<bool> operation)
		{
			try
			{
				if (!operation()) return 0;
				ProviderDataSource<Entity, EntityKey>.ClearCache();
				OnDataSourceViewChanged(EventArgs.Empty);
				return 1;
			}
			finally
			{
				GetTransactionManager();
			}
		}

		private static void SetValues(Entity entity, IDictionary values)
		{
			foreach (DictionaryEntry value in values)
			{
				PropertyInfo property = typeof(Entity).GetProperty(value.Key.ToString(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (property != null && property.CanWrite)
					property.SetValue(entity, EntityUtil.ChangeType(value.Value, property.PropertyType), null);
			}
		}
		#endregion
	}
}
