using System;
using VALLAVIO.Entities;

namespace VALLAVIO.Data.Bases
{
	/// <summary>
	/// The operations every table provider shares. A table's provider writes the per-table gets,
	/// Insert, Update, Delete by id, the finds and BulkInsert; the rest is built on them here.
	/// A null <see cref="TransactionManager"/> runs a call on a connection of its own.
	/// </summary>
	public abstract class EntityProviderBaseCore<Entity, EntityKey> : ProviderBaseCore
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Per-table operations
		/// <summary>Gets the row of the id, or null.</summary>
		public abstract Entity GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		/// <summary>Gets all rows; count is the total.</summary>
		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);
		/// <summary>Gets the page <paramref name="start"/> (a page index) of the rows matching the where clause, in the order given.</summary>
		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);
		/// <summary>Gets the rows whose columns equal the values of the where clause (<c>Col = 'v' AND ...</c>, or OR).</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);
		/// <summary>Gets the rows matching the filters, in the order given.</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);
		/// <summary>Inserts the entity; it gets the new Id and is accepted.</summary>
		public abstract bool Insert(TransactionManager transactionManager, Entity entity);
		/// <summary>Updates the entity's row; false when no row has its Id.</summary>
		public abstract bool Update(TransactionManager transactionManager, Entity entity);
		/// <summary>Deletes the row of the id; false when there is none.</summary>
		public abstract bool Delete(TransactionManager transactionManager, int _id);
		/// <summary>Inserts the added entities with SQL Server's bulk copy.</summary>
		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);
		#endregion

		#region Get
		/// <summary>
		/// Gets the row of the key, or null.
		/// </summary>
		public Entity Get(EntityKey key)
		{
			return Get(null, key);
		}

		/// <summary>
		/// Gets the row of the key, or null.
		/// </summary>
		public Entity Get(TransactionManager transactionManager, EntityKey key)
		{
			int count;
			return Get(transactionManager, key, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets the row of the key, or null.
		/// </summary>
		public virtual Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength, out int count)
		{
			return GetById(transactionManager, Id(key), start, pageLength, out count);
		}

		/// <summary>
		/// Gets all rows.
		/// </summary>
		public TList<Entity> GetAll()
		{
			int count;
			return GetAll(null, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets the page <paramref name="pageIndex"/> of the rows matching the where clause.
		/// </summary>
		public TList<Entity> GetPaged(string whereClause, string orderBy, int pageIndex, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, pageIndex, pageLength, out count);
		}
		#endregion

		#region Save
		/// <summary>
		/// Deletes the entity's row.
		/// </summary>
		public virtual bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.Id);
		}

		/// <summary>
		/// Inserts an added entity, updates a changed one, deletes a deleted one.
		/// </summary>
		public virtual Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		/// <summary>
		/// Deletes the list's removed entities, then saves each entity.
		/// </summary>
		public virtual TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			SaveDeleted(transactionManager, entities);
			foreach (Entity entity in entities)
				Save(transactionManager, entity);
			return entities;
		}

		/// <summary>
		/// Inserts each added entity; returns how many were inserted.
		/// </summary>
		public virtual int Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			return Each(entities, EntityState.Added, e => Insert(transactionManager, e));
		}

		/// <summary>
		/// Updates each changed entity; returns how many rows were updated.
		/// </summary>
		public virtual int Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			return Each(entities, EntityState.Changed, e => Update(transactionManager, e));
		}

		/// <summary>
		/// Deletes each entity's row; returns how many were deleted.
		/// </summary>
		public virtual int Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			return Each(entities, null, e => Delete(transactionManager, e));
		}
		#endregion

		#region Deep
		/// <summary>
		/// Loads the entity's related rows: the given child types, or all but them (see <see cref="DeepLoadType"/>).
		/// A table with related rows overrides this; the others have none.
		/// </summary>
		public virtual void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		}

		/// <summary>
		/// Deep loads each entity.
		/// </summary>
		public virtual void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			foreach (Entity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
		}

		/// <summary>
		/// Saves the entity with its related rows as far as the table's provider can.
		/// </summary>
		public virtual bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			Save(transactionManager, entity);
			return true;
		}

		/// <summary>
		/// Deletes the list's removed entities, then deep saves each entity.
		/// </summary>
		public virtual bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SaveDeleted(transactionManager, entities);
			foreach (Entity entity in entities)
				DeepSave(transactionManager, entity, deepSaveType, childTypes);
			return true;
		}

		/// <summary>
		/// Whether a deep load or save takes the child type: all when none are given, else the given
		/// ones when <paramref name="include"/>, all but them otherwise.
		/// </summary>
		protected static bool IsIncluded(bool include, Type[] childTypes, Type childType)
		{
			return childTypes == null || childTypes.Length == 0 || (Array.IndexOf(childTypes, childType) >= 0) == include;
		}
		#endregion

		private static int Id(EntityKey key)
		{
			return Convert.ToInt32(key.ToDictionary()["Id"]);
		}

		private void SaveDeleted(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities.DeletedItems)
				Delete(transactionManager, entity);
			entities.DeletedItems.Clear();
		}

		private static int Each(TList<Entity> entities, EntityState? state, Func<Entity, bool> action)
		{
			int done = 0;
			foreach (Entity entity in entities)
				if ((state == null || entity.EntityState == state) && action(entity))
					done++;
			return done;
		}
	}
}
