#region Using directives

using System;
using VALLAVIO.Entities;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Services.Framework;

#endregion

namespace VALLAVIO.Services
{
	#region ServiceBase

	/// <summary>
	/// The base of the services: the operations on <typeparamref name="Entity"/> through its table's
	/// provider, each checked by the <see cref="SecurityContext{Entity}"/>, run in the
	/// <see cref="ConnectionScope"/>'s transaction and handled by the service layer's exception policy.
	/// </summary>
	public abstract class ServiceBase<Entity, EntityKey>
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Get

		/// <summary>
		/// Gets the entity of <paramref name="key"/>, or null.
		/// </summary>
		public virtual Entity Get(EntityKey key)
		{
			security.IsAuthorized("Get");
			return Run((p, tm) => p.Get(tm, key));
		}

		/// <summary>
		/// Gets all rows, up to the first 10000.
		/// </summary>
		public virtual TList<Entity> GetAll()
		{
			int count;
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets a page of all rows.
		/// </summary>
		public virtual TList<Entity> GetAll(int start, int pageLength, out int totalCount)
		{
			security.IsAuthorized("GetAll");
			int count = -1;
			TList<Entity> list = Run((p, tm) => p.GetAll(tm, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		/// Gets a page of the rows meeting <paramref name="whereClause"/>, sorted by <paramref name="orderBy"/>.
		/// </summary>
		public virtual TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			security.IsAuthorized("GetPaged");
			int count = -1;
			TList<Entity> list = Run((p, tm) => p.GetPaged(tm, whereClause, orderBy, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		/// Finds a page of the rows meeting <paramref name="whereClause"/>.
		/// </summary>
		public virtual TList<Entity> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			security.IsAuthorized("Find");
			int count = -1;
			TList<Entity> list = Run((p, tm) => p.Find(tm, whereClause, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		/// Finds a page of the rows meeting <paramref name="parameters"/>, sorted by <paramref name="orderBy"/>.
		/// </summary>
		public virtual TList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			security.IsAuthorized("Find");
			int total = -1;
			TList<Entity> list = Run((p, tm) => p.Find(tm, parameters, orderBy, start, pageLength, out total));
			count = total;
			return list;
		}

		#endregion

		#region Insert, Update, Save, Delete

		/// <summary>
		/// Inserts <paramref name="entity"/>.
		/// </summary>
		public virtual bool Insert(Entity entity)
		{
			security.IsAuthorized("Insert");
			Validate(entity, "Insert");
			return Run((p, tm) => p.Insert(tm, entity));
		}

		/// <summary>
		/// Updates <paramref name="entity"/>.
		/// </summary>
		public virtual bool Update(Entity entity)
		{
			security.IsAuthorized("Update");
			Validate(entity, "Update");
			return Run((p, tm) => p.Update(tm, entity));
		}

		/// <summary>
		/// Inserts, updates or deletes <paramref name="entity"/> by its state; returns it.
		/// </summary>
		public virtual Entity Save(Entity entity)
		{
			security.IsAuthorized("Save");
			Validate(entity, "Save");
			Run((p, tm) => { p.Save(tm, entity); return true; });
			return entity;
		}

		/// <summary>
		/// Deletes the row of <paramref name="entity"/>.
		/// </summary>
		public virtual bool Delete(Entity entity)
		{
			security.IsAuthorized("Delete");
			Validate(entity, "Delete");
			return Run((p, tm) => p.Delete(tm, entity));
		}

		#endregion

		#region DeepLoad, DeepSave

		/// <summary>
		/// Loads the children of <paramref name="entity"/>.
		/// </summary>
		public virtual void DeepLoad(Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			security.IsAuthorized("DeepLoad");
			Run((p, tm) => { p.DeepLoad(tm, entity, deep, deepLoadType, childTypes); return true; });
		}

		/// <summary>
		/// Loads the children of each entity of <paramref name="entityCollection"/>.
		/// </summary>
		public virtual void DeepLoad(TList<Entity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			security.IsAuthorized("DeepLoad");
			Run((p, tm) => { p.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes); return true; });
		}

		/// <summary>
		/// Saves <paramref name="entity"/> with all its children.
		/// </summary>
		public virtual bool DeepSave(Entity entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Saves <paramref name="entity"/> with the children of <paramref name="childTypes"/>.
		/// </summary>
		public virtual bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			security.IsAuthorized("DeepSave");
			Validate(entity, "DeepSave");
			return Run((p, tm) => p.DeepSave(tm, entity, deepSaveType, childTypes));
		}

		/// <summary>
		/// Saves each entity of <paramref name="entityCollection"/> with the children of <paramref name="childTypes"/>.
		/// </summary>
		public virtual bool DeepSave(TList<Entity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			security.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave", DomainUtil.GetErrorsFromList(entityCollection));
			return Run((p, tm) => p.DeepSave(tm, entityCollection, deepSaveType, childTypes));
		}

		#endregion

		#region Shared behaviour

		private static void Validate(Entity entity, string operation)
		{
			if (!entity.IsValid) throw new EntityNotValidException(entity, operation, entity.Error);
		}

		/// <summary>
		/// Runs <paramref name="operation"/> in the scope's transaction, committing it only when the
		/// caller had none; on error rolls back and rethrows unless the exception policy swallows it.
		/// </summary>
		protected static T Run<T>(Func<EntityProviderBaseCore<Entity, EntityKey>, TransactionManager, T> operation)
		{
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				T result = operation(EntityProviderLocator.GetProvider<Entity, EntityKey>(ConnectionScope.Current.DataProvider), transactionManager);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				return result;
			}
			catch (Exception exce)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
					throw;
				return default(T);
			}
		}

		#endregion

		#region Fields

		protected static readonly SecurityContext<Entity> security = new SecurityContext<Entity>();
		private const string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		private const int defaultMaxRecords = 10000;

		#endregion
	}

	#endregion
}
