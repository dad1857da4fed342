using System;
using System.Collections;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Base of the key classes: every table's key is its int Id column.
	/// </summary>
	[Serializable]
	public abstract class EntityKeyBase : IEntityKey
	{
		protected EntityKeyBase()
		{
		}

		protected EntityKeyBase(EntityBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.Id = entity.Id;
		}

		/// <summary>
		/// The Id column.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// The entity this key belongs to, if any.
		/// </summary>
		public EntityBase Entity { get; set; }

		/// <summary>
		/// Reads the Id from a dictionary of column values.
		/// </summary>
		public void Load(IDictionary values)
		{
			object id = values == null ? null : EntityUtil.ChangeType(values["Id"], typeof(int));
			if (id != null)
				this.Id = (int)id;
		}

		public IDictionary ToDictionary()
		{
			Hashtable values = new Hashtable();
			values["Id"] = this.Id;
			return values;
		}

		public override string ToString()
		{
			return this.Id.ToString();
		}
	}
}
