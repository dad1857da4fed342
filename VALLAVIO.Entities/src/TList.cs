using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Lets an entity notify its list without knowing the list's item type.
	/// </summary>
	internal interface IEntityList
	{
		void EntityChanged(object entity);
	}

	/// <summary>
	/// The bindable list of entities. Removed rows that exist in the database are marked to
	/// delete and kept in <see cref="DeletedItems"/>.
	/// </summary>
	[Serializable]
	public class TList<T> : BindingList<T>, ICloneable, ICloneableEx, IEntityList where T : IEntity
	{
		List<T> deletedItems = new List<T>();

		public TList()
		{
		}

		/// <summary>
		/// A list of the given entities.
		/// </summary>
		public TList(IList<T> list)
		{
			foreach (T item in list)
				this.Add(item);
		}

		#region Properties
		/// <summary>
		/// The removed entities that a save deletes.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return this.deletedItems; }
		}

		/// <summary>
		/// True when every entity is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in this)
					if (!item.IsValid)
						return false;
				return true;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Raises ListChanged for a changed entity.
		/// </summary>
		public void EntityChanged(T entity)
		{
			int index = this.IndexOf(entity);
			if (index >= 0)
				this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		void IEntityList.EntityChanged(object entity)
		{
			this.EntityChanged((T)entity);
		}

		/// <summary>
		/// Accepts the changes of every entity and forgets the deleted ones.
		/// </summary>
		public void AcceptChanges()
		{
			foreach (T item in this)
				item.AcceptChanges();
			this.deletedItems.Clear();
		}

		/// <summary>
		/// Item changes are told by the entities through <see cref="EntityChanged"/>, so the
		/// ones BindingList raises from PropertyChanged (with a property) are dropped.
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemChanged || e.PropertyDescriptor == null)
				base.OnListChanged(e);
		}

		protected override object AddNewCore()
		{
			object item = base.AddNewCore();
			EntityBase entity = item as EntityBase;
			if (entity != null)
				entity.bindingIsNew = true;
			return item;
		}

		protected override void InsertItem(int index, T item)
		{
			item.ParentCollection = this;
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			if (item.EntityState != EntityState.Added)
			{
				item.MarkToDelete();
				this.deletedItems.Add(item);
			}
			base.RemoveItem(index);
		}

		[OnDeserialized]
		void Relink(StreamingContext context)
		{
			foreach (T item in this)
				item.ParentCollection = this;
		}
		#endregion

		#region ICloneable Members
		public object Clone()
		{
			return this.Clone(null);
		}

		/// <summary>
		/// Copies the list and its entities; an entity already in the map is not copied again.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = EntityHelper.NewCopyMap();
			if (existingCopies.Contains(this))
				return existingCopies[this];
			TList<T> copy = new TList<T>();
			existingCopies.Add(this, copy);
			foreach (T item in this)
				copy.Add((T)(existingCopies.Contains(item) ? existingCopies[item] : ((ICloneableEx)item).Clone(existingCopies)));
			return copy;
		}
		#endregion
	}
}
