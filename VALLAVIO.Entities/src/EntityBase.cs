using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using VALLAVIO.Entities.Validation;

[assembly: CLSCompliant(true)]

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Base of every entity: state, notification, validation, tracking and copy.
	/// </summary>
	[Serializable]
	public abstract class EntityBase : IEntity, INotifyPropertyChanged, IDataErrorInfo, ICloneable, ICloneableEx
	{
		#region Variable Declarations
		EntityState entityState = EntityState.Added;
		string entityTrackingKey;
		bool isEntityTracked;
		bool suppressEntityEvents;

		[NonSerialized]
		object parentCollection;

		[NonSerialized]
		ValidationRules validationRules;

		/// <summary>
		/// Set by <see cref="TList{T}"/> on a row added by binding, until its edit ends.
		/// </summary>
		protected internal bool bindingIsNew;
		#endregion

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Properties
		/// <summary>
		/// The primary key column.
		/// </summary>
		public abstract int Id { get; set; }

		/// <summary>
		/// The name of the entity table.
		/// </summary>
		public abstract string TableName { get; }

		/// <summary>
		/// The columns of the entity table.
		/// </summary>
		public abstract string[] TableColumns { get; }

		/// <summary>
		/// The current entity state; a new entity is Added.
		/// </summary>
		public virtual EntityState EntityState
		{
			get { return this.entityState; }
			set { this.entityState = value; }
		}

		public bool IsDirty { get { return this.EntityState != EntityState.Unchanged; } }
		public bool IsNew { get { return this.EntityState == EntityState.Added; } }
		public bool IsDeleted { get { return this.EntityState == EntityState.Deleted; } }

		/// <summary>
		/// The key of the entity in the <see cref="EntityManager"/>, e.g. KhoaHoc|5.
		/// </summary>
		public virtual string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(this.GetType(), this.Id);
				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}

		public bool IsEntityTracked
		{
			get { return this.isEntityTracked; }
			set { this.isEntityTracked = value; }
		}

		/// <summary>
		/// While true, the entity raises no events and does not notify its list.
		/// </summary>
		public bool SuppressEntityEvents
		{
			get { return this.suppressEntityEvents; }
			set { this.suppressEntityEvents = value; }
		}

		/// <summary>
		/// The list that holds the entity.
		/// </summary>
		public virtual object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value; }
		}
		#endregion

		#region Validation
		/// <summary>
		/// The rules of this entity, added by <see cref="AddValidationRules"/> on first use.
		/// </summary>
		protected ValidationRules ValidationRules
		{
			get
			{
				if (this.validationRules == null)
				{
					this.validationRules = new ValidationRules(this);
					this.AddValidationRules();
				}
				return this.validationRules;
			}
		}

		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>
		/// Runs every rule.
		/// </summary>
		public void Validate()
		{
			this.ValidationRules.ValidateRules();
		}

		public bool IsValid
		{
			get { return this.ValidationRules.ValidateRules(); }
		}

		/// <summary>
		/// The descriptions of the broken rules, one a line; empty when valid.
		/// </summary>
		public string Error
		{
			get { return this[null]; }
		}

		/// <summary>
		/// The broken rules of one column.
		/// </summary>
		public string this[string columnName]
		{
			get
			{
				this.Validate();
				return this.ValidationRules.BrokenRules.ToString(columnName);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Makes the entity Unchanged.
		/// </summary>
		public virtual void AcceptChanges()
		{
			this.EntityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Restores the accepted values; only the full entities keep them.
		/// </summary>
		public virtual void CancelChanges()
		{
			throw new NotSupportedException();
		}

		public void MarkToDelete()
		{
			this.EntityState = EntityState.Deleted;
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (!this.suppressEntityEvents && handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Sets a column as KhoaHocBase's setters do: the same value changes nothing; a tracked
		/// entity leaves the tracker; Unchanged becomes Changed; the list and listeners are told.
		/// </summary>
		protected void SetColumn<T>(ref T field, T value, string propertyName)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			if (this.isEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);
			field = value;
			if (this.EntityState == EntityState.Unchanged)
				this.EntityState = EntityState.Changed;
			IEntityList list = this.parentCollection as IEntityList;
			if (!this.suppressEntityEvents && list != null)
				list.EntityChanged(this);
			this.OnPropertyChanged(propertyName);
		}
		#endregion

		#region ICloneable Members
		object ICloneable.Clone()
		{
			return ((ICloneableEx)this).Clone(null);
		}

		/// <summary>
		/// Copies the columns; related entities and lists are copied through the map.
		/// </summary>
		object ICloneableEx.Clone(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = EntityHelper.NewCopyMap();
			if (existingCopies.Contains(this))
				return existingCopies[this];
			EntityBase copy = (EntityBase)Activator.CreateInstance(this.GetType());
			existingCopies.Add(this, copy);
			for (Type t = this.GetType(); t != typeof(EntityBase); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(this);
					f.SetValue(copy, value is ICloneableEx ? ((ICloneableEx)value).Clone(existingCopies) : value);
				}
			}
			copy.EntityState = this.EntityState;
			return copy;
		}
		#endregion
	}
}
