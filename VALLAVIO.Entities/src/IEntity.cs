using System;
using System.Collections;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// The state of an entity against its row in the database.
	/// </summary>
	public enum EntityState
	{
		Unchanged = 0,
		Added = 1,
		Changed = 2,
		Deleted = 3
	}

	/// <summary>
	/// What every entity offers to lists, providers and services.
	/// </summary>
	public interface IEntity
	{
		EntityState EntityState { get; set; }
		bool IsDirty { get; }
		bool IsNew { get; }
		bool IsDeleted { get; }
		bool IsValid { get; }
		string Error { get; }
		string TableName { get; }
		string[] TableColumns { get; }
		string EntityTrackingKey { get; set; }
		bool IsEntityTracked { get; set; }
		object ParentCollection { get; set; }
		bool SuppressEntityEvents { get; set; }
		void AcceptChanges();
		void CancelChanges();
		void MarkToDelete();
		void Validate();
	}

	/// <summary>
	/// The primary key of an entity.
	/// </summary>
	public interface IEntityKey
	{
		void Load(IDictionary values);
		IDictionary ToDictionary();
	}

	/// <summary>
	/// An entity that hands out its key.
	/// </summary>
	public interface IEntityId<EntityKey> where EntityKey : IEntityKey
	{
		EntityKey EntityId { get; set; }
	}

	/// <summary>
	/// A copy that shares a map of the objects already copied in one object graph.
	/// </summary>
	public interface ICloneableEx
	{
		object Clone(IDictionary existingCopies);
	}
}
