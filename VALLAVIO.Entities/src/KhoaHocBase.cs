using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Globalization;
using System.Text;
using System.ComponentModel;
using System.Collections;
using VALLAVIO.Entities;
using VALLAVIO.Entities.Validation;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Base class for the KhoaHoc class.
	/// This is a persitable class.
	/// </summary>	
	
	[Serializable]
	[CLSCompliant(true)]
		
	
	[DataObject]
	public abstract class KhoaHocBase: EntityBase, IKhoaHoc, IEntityId<KhoaHocKey> 
	{
		#region Variable Declarations

		/// <summary>
		/// entityData holds the live values. _originalData is the snapshot from the last
		/// AcceptChanges. backupData is held only while a binding edit is open.
		/// </summary>
		KhoaHocEntityData entityData;
		KhoaHocEntityData _originalData;
		KhoaHocEntityData backupData;
		
		string entityTrackingKey;
		
		/// <summary>
		/// The parent list and the event handlers are not serialized, so they are null after
		/// deserialization until assigned again.
		/// </summary>
		[NonSerialized]
		TList<KhoaHoc> parentCollection;
		
		[NonSerialized]
		KhoaHocEventHandler onColumnChanging;
		
		[NonSerialized]
		KhoaHocEventHandler onColumnChanged;
		
		[NonSerialized]
		CancelAddNewEventHandler onCancelAddNew;

		[NonSerialized]
		System.EventHandler onDisposed;

		KhoaHocKey _entityId;

		private bool inTxn = false;

		private System.ComponentModel.ISite _site = null;
		#endregion
		
		#region Events
		
		///<summary>
		/// Fires when changes are made to the current instance properties of type <see cref="KhoaHocColumn"/>.
		///</summary>
		public event KhoaHocEventHandler ColumnChanging
		{
			add {onColumnChanging += value;}
			remove {onColumnChanging -= value;}
		}
		
		///<summary>
		/// Occurs when a value is being changed for the specified <see cref="KhoaHocColumn"/>.
		///</summary>
		public event KhoaHocEventHandler ColumnChanged
		{
			add {onColumnChanged += value;}
			remove {onColumnChanged -= value;}
		}
		
		/// <summary>
		/// Occurs when the <see cref="CancelAddNew" /> method of the current instance
		/// has been called.  
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			add { onCancelAddNew += value; }
			remove { onCancelAddNew -= value; }
		}
	
		#endregion
		#region Delegates
		
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew" /> event of a <see cref="KhoaHoc" />.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		#endregion
		
		#region Events Triggers
		///<summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		///</summary>
		public virtual void OnColumnChanging(KhoaHocColumn column)
		{
			// The value passed on is null, so handlers of this overload get no value.
			this.OnColumnChanging(column, null);
		}		
		
		///<summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		///</summary>
		public virtual void OnColumnChanged(KhoaHocColumn column)
		{			
			this.OnColumnChanged(column, null);
		}	
		
		///<summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		///</summary>
		public virtual void OnColumnChanging(KhoaHocColumn column, object value)
		{
			// A tracked entity that was not newly added is dropped from the tracker under its
			// cached key before its first change lands, unless the manager keeps changed entities.
			// This check runs before the new value is written.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
		
			if(!SuppressEntityEvents)
			{
				KhoaHocEventHandler handler = this.onColumnChanging; 
						
				if (handler != null)
				{
					handler(this, new KhoaHocEventArgs(column, value));	
				}
			}
		}	
			
		///<summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		///</summary>
		public virtual void OnColumnChanged(KhoaHocColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				KhoaHocEventHandler handler = this.onColumnChanged; 
						
				if (handler != null)
				{
					handler(this, new KhoaHocEventArgs(column, value));	
				}
				// The parent list is notified only when events are not suppressed, and even then
				// not during an open edit.
				OnEntityChanged();
			}
		}
			
		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = onCancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KhoaHocBase"/> class.
		/// </summary>		
		public KhoaHocBase()
		{
			this.entityData = new KhoaHocEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KhoaHocBase"/> class.
		/// </summary>				
		public KhoaHocBase(int _idLoaiKhoaHoc, string _tenKhoaHoc, string _anhDaiDien, string _tomTat, string _gioiThieu, string _mucTieu, string _kyNang, string _quyTrinh, string _hocPhi, System.DateTime _ngayCapNhat, bool _trangThai)
		{
			this.entityData = new KhoaHocEntityData();
			this.backupData = null;

			// Values go through the property setters, so change events fire and the state rules
			// apply; the state stays Added.
			this.IdLoaiKhoaHoc = _idLoaiKhoaHoc;
			this.TenKhoaHoc = _tenKhoaHoc;
			this.AnhDaiDien = _anhDaiDien;
			this.TomTat = _tomTat;
			this.GioiThieu = _gioiThieu;
			this.MucTieu = _mucTieu;
			this.KyNang = _kyNang;
			this.QuyTrinh = _quyTrinh;
			this.HocPhi = _hocPhi;
			this.NgayCapNhat = _ngayCapNhat;
			this.TrangThai = _trangThai;
		}
				
		#endregion Constructors

		#region Factory Methods

		/// <summary>
		/// Creates a new <see cref="KhoaHoc"/> object.
		/// </summary>				
		public static KhoaHoc CreateKhoaHoc(int _idLoaiKhoaHoc, string _tenKhoaHoc, string _anhDaiDien, string _tomTat, string _gioiThieu, string _mucTieu, string _kyNang, string _quyTrinh, string _hocPhi, System.DateTime _ngayCapNhat, bool _trangThai)
		{
			// Id is not set here and keeps its default of 0.
			KhoaHoc newKhoaHoc = new KhoaHoc();
			newKhoaHoc.IdLoaiKhoaHoc = _idLoaiKhoaHoc;
			newKhoaHoc.TenKhoaHoc = _tenKhoaHoc;
			newKhoaHoc.AnhDaiDien = _anhDaiDien;
			newKhoaHoc.TomTat = _tomTat;
			newKhoaHoc.GioiThieu = _gioiThieu;
			newKhoaHoc.MucTieu = _mucTieu;
			newKhoaHoc.KyNang = _kyNang;
			newKhoaHoc.QuyTrinh = _quyTrinh;
			newKhoaHoc.HocPhi = _hocPhi;
			newKhoaHoc.NgayCapNhat = _ngayCapNhat;
			newKhoaHoc.TrangThai = _trangThai;
			return newKhoaHoc;
		}
		

		#endregion
	
		#region CurrentEntity
				
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		[Bindable(true)]
		[Description("")]
		public override int Id
		{
			get { return this.entityData.Id; }
			
			set
			{
				
				// Assigning the same value returns early, with no events and no state change.
				if ( this.entityData.Id == value )
					return;
				
				// Changing is raised with the old value before the write, and Changed with the new
				// value after it.
				this.OnColumnChanging(KhoaHocColumn.Id, this.entityData.Id);			
				
				this.entityData.Id = value;
				
				// Keeps the key object in step with the new Id.
				this.EntityId.Id = value;
				
				// Only Unchanged moves to Changed, so a new entity stays Added and is still
				// inserted rather than updated.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.Id, this.entityData.Id);
				this.OnPropertyChanged("Id");
			}
		}
				
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]
		public virtual int IdLoaiKhoaHoc
		{
			get { return this.entityData.IdLoaiKhoaHoc; }
			
			set
			{
				
				if ( this.entityData.IdLoaiKhoaHoc == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.IdLoaiKhoaHoc, this.entityData.IdLoaiKhoaHoc);			
				
				this.entityData.IdLoaiKhoaHoc = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.IdLoaiKhoaHoc, this.entityData.IdLoaiKhoaHoc);
				this.OnPropertyChanged("IdLoaiKhoaHoc");
			}
		}
				
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual string TenKhoaHoc
		{
			get { return this.entityData.TenKhoaHoc; }
			
			set
			{
				
				if ( this.entityData.TenKhoaHoc == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.TenKhoaHoc, this.entityData.TenKhoaHoc);			
				
				this.entityData.TenKhoaHoc = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.TenKhoaHoc, this.entityData.TenKhoaHoc);
				this.OnPropertyChanged("TenKhoaHoc");
			}
		}
				
		[DataObjectField(false, false, true, 200)]
		[Bindable(true)]
		[Description("")]
		public virtual string AnhDaiDien
		{
			get { return this.entityData.AnhDaiDien; }
			
			set
			{
				
				if ( this.entityData.AnhDaiDien == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.AnhDaiDien, this.entityData.AnhDaiDien);			
				
				this.entityData.AnhDaiDien = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.AnhDaiDien, this.entityData.AnhDaiDien);
				this.OnPropertyChanged("AnhDaiDien");
			}
		}
				
		[DataObjectField(false, false, false, 500)]
		[Bindable(true)]
		[Description("")]
		public virtual string TomTat
		{
			get { return this.entityData.TomTat; }
			
			set
			{
				
				if ( this.entityData.TomTat == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.TomTat, this.entityData.TomTat);			
				
				this.entityData.TomTat = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.TomTat, this.entityData.TomTat);
				this.OnPropertyChanged("TomTat");
			}
		}
				
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description("")]
		public virtual string GioiThieu
		{
			get { return this.entityData.GioiThieu; }
			
			set
			{
				
				if ( this.entityData.GioiThieu == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.GioiThieu, this.entityData.GioiThieu);			
				
				this.entityData.GioiThieu = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.GioiThieu, this.entityData.GioiThieu);
				this.OnPropertyChanged("GioiThieu");
			}
		}
				
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description("")]
		public virtual string MucTieu
		{
			get { return this.entityData.MucTieu; }
			
			set
			{
				
				if ( this.entityData.MucTieu == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.MucTieu, this.entityData.MucTieu);			
				
				this.entityData.MucTieu = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.MucTieu, this.entityData.MucTieu);
				this.OnPropertyChanged("MucTieu");
			}
		}
				
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description("")]
		public virtual string KyNang
		{
			get { return this.entityData.KyNang; }
			
			set
			{
				
				if ( this.entityData.KyNang == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.KyNang, this.entityData.KyNang);			
				
				this.entityData.KyNang = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.KyNang, this.entityData.KyNang);
				this.OnPropertyChanged("KyNang");
			}
		}
				
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description("")]
		public virtual string QuyTrinh
		{
			get { return this.entityData.QuyTrinh; }
			
			set
			{
				
				if ( this.entityData.QuyTrinh == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.QuyTrinh, this.entityData.QuyTrinh);			
				
				this.entityData.QuyTrinh = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.QuyTrinh, this.entityData.QuyTrinh);
				this.OnPropertyChanged("QuyTrinh");
			}
		}
				
		[DataObjectField(false, false, true)]
		[Bindable(true)]
		[Description("")]
		public virtual string HocPhi
		{
			get { return this.entityData.HocPhi; }
			
			set
			{
				
				if ( this.entityData.HocPhi == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.HocPhi, this.entityData.HocPhi);			
				
				this.entityData.HocPhi = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.HocPhi, this.entityData.HocPhi);
				this.OnPropertyChanged("HocPhi");
			}
		}
				
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]
		public virtual System.DateTime NgayCapNhat
		{
			get { return this.entityData.NgayCapNhat; }
			
			set
			{
				
				if ( this.entityData.NgayCapNhat == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.NgayCapNhat, this.entityData.NgayCapNhat);			
				
				this.entityData.NgayCapNhat = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.NgayCapNhat, this.entityData.NgayCapNhat);
				this.OnPropertyChanged("NgayCapNhat");
			}
		}
				
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]
		public virtual bool TrangThai
		{
			get { return this.entityData.TrangThai; }
			
			set
			{
				
				if ( this.entityData.TrangThai == value )
					return;
					
				this.OnColumnChanging(KhoaHocColumn.TrangThai, this.entityData.TrangThai);			
				
				this.entityData.TrangThai = value;
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed; 
					
				this.OnColumnChanged(KhoaHocColumn.TrangThai, this.entityData.TrangThai);
				this.OnPropertyChanged("TrangThai");
			}
		}
				
		[Bindable(true)]
		[XmlIgnore()]
		[Browsable(false)]
		public virtual LoaiKhoaHoc IdLoaiKhoaHocSource
		{
			get { return this.entityData.IdLoaiKhoaHocSource; }
			set { this.entityData.IdLoaiKhoaHocSource = value;}
		}	
					
		
		/// <summary>
		/// Container LienHeKhoaHoc objects
		/// </summary>
		[Bindable(true)]
		public virtual TList<LienHeKhoaHoc> LienHeKhoaHocCollection
		{
			get  { return this.entityData.LienHeKhoaHocCollection; }
			set { this.entityData.LienHeKhoaHocCollection = value;}
		}	
						
		#endregion CurrentEntity
		
		#region Methods
			
		#region AddValidationRules
		
		
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		protected override void AddValidationRules() 
		{
			// TenKhoaHoc : 
			ValidationRules.AddRule(CommonRules.NotNull, 
				new ValidationRuleArgs("TenKhoaHoc", "Ten Khoa Hoc"));
				
			// These limits match the lengths on the DataObjectField attributes: 100 for
			// TenKhoaHoc, 200 for AnhDaiDien and 500 for TomTat.
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("TenKhoaHoc", "Ten Khoa Hoc", 100));
				
			// AnhDaiDien : 
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("AnhDaiDien", "Anh Dai Dien", 200));
				
			// TomTat : 
			ValidationRules.AddRule(CommonRules.NotNull, 
				new ValidationRuleArgs("TomTat", "Tom Tat"));
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("TomTat", "Tom Tat", 500));
				
			// GioiThieu : Allows Nulls

			// MucTieu : Allows Nulls

			// KyNang : Allows Nulls

			// QuyTrinh : Allows Nulls

			// HocPhi : Allows Nulls

		}
		
		#endregion AddValidationRules
		
			  
		/// <summary>
		/// Gets the name of the entity table.
		/// </summary>
		/// <value>The name of the entity table.</value>
		[XmlIgnore()]
		[Browsable(false)]		
		public override string TableName 
		{ 
			get { return "KhoaHoc"; } 
		}

		/// <summary>
		/// Gets the columns of the entity table.
		/// </summary>
		/// <value>The columns of the entity table.</value>
		[XmlIgnore()]
		[Browsable(false)]				
		public override string[] TableColumns
		{
			// A new array is returned on each call, in the same column order as ToString and the
			// equality checks.
			get { return new string[] {@"Id",@"IdLoaiKhoaHoc",@"TenKhoaHoc",@"AnhDaiDien",@"TomTat",@"GioiThieu",@"MucTieu",@"KyNang",@"QuyTrinh",@"HocPhi",@"NgayCapNhat",@"TrangThai"}; }
		}
		#region IEditableObject Members
		
		/// <summary>
		/// Begins the edit transaction.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored while an edit is open. The backup keeps the
			// values from the first call, so CancelEdit rolls back to the state before any of
			// them.
			if ( !this.inTxn )
			{
				this.backupData = this.entityData.Clone() as KhoaHocEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Cancels the edit transaction.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if ( this.inTxn )
			{
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row that was created by binding and then cancelled is taken out of its parent
				// list. This is how an abandoned new grid row disappears.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((KhoaHoc)this);
				}
			}
		}

		/// <summary>
		/// Pushes the changes since the last <see cref="IEditableObject.BeginEdit" /> call.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if ( this.inTxn )
			{				
				// dispose the backup object
				this.backupData = null;

				// State changes only when something was edited. A binding-new row becomes Added;
				// an Unchanged row becomes Changed; Added or Deleted rows keep their state.
				if ( this.IsDirty )
				{

					if ( this.bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
					
				// Cleared on both paths, so a new row that was never edited is no longer treated
				// as binding-new once the edit ends.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion
	    
	    /// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override object ParentCollection
		{
            get
            {
                return this.parentCollection;
            }
            
            set
            {
                // Anything that is not a TList<KhoaHoc> is stored as null.
                this.parentCollection = value as TList<KhoaHoc>;
            }
		}
		
        /// <summary>
        /// Notifies the parent collection that this entity has been modified. This
        /// triggers the List to raise a ListChanged event.
        /// </summary>
        private void OnEntityChanged()
        {
            //
            // check if we are currently in a transaction, as we will
            // avoid notifying change as the transaction may be cancelled later
			//
			if ( !this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as KhoaHoc);
			}
		}
		
		#endregion	
							
				
		#region Copy Methods
						
		/// <summary>
		/// Returns a Typed KhoaHoc
		/// </summary>
		protected virtual KhoaHoc Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			KhoaHoc newCopy = new KhoaHoc();
			// The source is registered before any related object is copied. A cycle that leads
			// back to this entity then resolves to newCopy instead of recursing without end.
			existingCopies.Add(this, newCopy);
			// Events are switched off while the fields are copied, so the half-built copy raises
			// no column or list notifications.
			newCopy.SuppressEntityEvents = true;
			
							
			
			newCopy.Id = this.Id;
			newCopy.IdLoaiKhoaHoc = this.IdLoaiKhoaHoc;
			newCopy.TenKhoaHoc = this.TenKhoaHoc;
			newCopy.AnhDaiDien = this.AnhDaiDien;
			newCopy.TomTat = this.TomTat;
			newCopy.GioiThieu = this.GioiThieu;
			newCopy.MucTieu = this.MucTieu;
			newCopy.KyNang = this.KyNang;
			newCopy.QuyTrinh = this.QuyTrinh;
			newCopy.HocPhi = this.HocPhi;
			newCopy.NgayCapNhat = this.NgayCapNhat;
			newCopy.TrangThai = this.TrangThai;
				
			// When the source is null, MakeCopyOf returns null, so the copy has no related object
			// either.
			if (this.IdLoaiKhoaHocSource != null && existingCopies.Contains(this.IdLoaiKhoaHocSource))
			{
				newCopy.IdLoaiKhoaHocSource = existingCopies[this.IdLoaiKhoaHocSource] as LoaiKhoaHoc;
			}
			else
			{
				newCopy.IdLoaiKhoaHocSource = MakeCopyOf(this.IdLoaiKhoaHocSource, existingCopies) as LoaiKhoaHoc;
			}
														
			
			// The collection copy shares the map, so items that point back here reuse newCopy.
			newCopy.LienHeKhoaHocCollection = (TList<LienHeKhoaHoc>)MakeCopyOf(this.LienHeKhoaHocCollection, existingCopies);
			
			
			// State is copied last, after every setter has run, so the copy ends in the source's
			// state whatever the setters did to it.
			newCopy.EntityState = this.EntityState;
			newCopy.SuppressEntityEvents = false;
			return newCopy;
		}

/// <summary>
/// Deep Copy for objects in an object graph.
/// </summary>
public virtual KhoaHoc Copy()
{
	return this.Copy(null);
}

		
		
		#region ICloneable interface
		
		/// <summary>
		/// Returns a Typed KhoaHoc Entity which is a copy of the current entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Returns a Typed KhoaHoc Entity which is a copy of the current entity.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a Typed object, which is a copy of the Source Object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null passes through as null. A non-cloneable object throws instead of being shared
			// by reference.
			if (x == null)
				return null;
				
			if (x is ICloneable) 
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns a Typed object, which is a copy of the Source Object.
		/// Checks if the source object is part of an existing object graph.
		/// If true, the corresponding copied object is assigned to the property
		/// else a new copy is created from the source object. 
		/// </summary>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;
				
				// ICloneableEx is preferred because it shares the existingCopies map, so objects
				// reachable by two paths are copied once. Plain ICloneable starts a fresh graph.
				// Any other type throws NotSupportedException.
				if (x is ICloneableEx)
					return ((ICloneableEx)x).Clone(existingCopies);
				else if (x is ICloneable)
					return ((ICloneable)x).Clone();
				else
					throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		#endregion
		
        /// <summary>
        /// Deep Copy for objects in an object graph.
        /// </summary>
        public virtual KhoaHoc DeepCopy()
        {
            // This copies through the shared helper rather than the Copy method above.
            return EntityHelper.Clone<KhoaHoc>(this as KhoaHoc);
        }
						
		#endregion
				
		#region Data Methods

		/// <summary>
		/// Cancel all changes made to the current instance.
		/// </summary>
		public override void CancelChanges()
		{
			// Closes any open binding edit first, so a pending backup cannot overwrite the data
			// restored below.
			IEditableObject iEditable = (IEditableObject)this;
			iEditable.CancelEdit();
            
            this.entityData = null;
            // Restores a copy of the last accepted snapshot, so later edits never touch the
            // snapshot itself. With no snapshot, the data falls back to the defaults, with state
            // Added.
            if (this._originalData != null)
            {
                this.entityData = this._originalData.Clone() as KhoaHocEntityData;
            }
            else
            {
                this.entityData = new KhoaHocEntityData();
            }
		}
		/// <summary>
		/// Accepts all changes.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is taken after the base accepts, so it holds the post-accept state. It
			// is a clone, so later edits leave it intact.
			this._originalData = this.entityData.Clone() as KhoaHocEntityData;
		}
		#region IsPropertyChanged Methods

		/// <summary>
		/// Returns a boolean indicating whether the value of the requested column 
		/// has been changed for the current instance.
		/// </summary>
		/// <param name="column">The column to analyze.</param>
		public bool IsPropertyChanged(KhoaHocColumn column)
		{
			// Precondition: _originalData must already exist, from AcceptChanges; until then it is
			// null. Only scalar columns are compared, strings by value, and related objects are
			// ignored.
			switch (column)
			{
				case KhoaHocColumn.Id:
					return this.entityData.Id != this._originalData.Id;
				case KhoaHocColumn.IdLoaiKhoaHoc:
					return this.entityData.IdLoaiKhoaHoc != this._originalData.IdLoaiKhoaHoc;
				case KhoaHocColumn.TenKhoaHoc:
					return this.entityData.TenKhoaHoc != this._originalData.TenKhoaHoc;
				case KhoaHocColumn.AnhDaiDien:
					return this.entityData.AnhDaiDien != this._originalData.AnhDaiDien;
				case KhoaHocColumn.TomTat:
					return this.entityData.TomTat != this._originalData.TomTat;
				case KhoaHocColumn.GioiThieu:
					return this.entityData.GioiThieu != this._originalData.GioiThieu;
				case KhoaHocColumn.MucTieu:
					return this.entityData.MucTieu != this._originalData.MucTieu;
				case KhoaHocColumn.KyNang:
					return this.entityData.KyNang != this._originalData.KyNang;
				case KhoaHocColumn.QuyTrinh:
					return this.entityData.QuyTrinh != this._originalData.QuyTrinh;
				case KhoaHocColumn.HocPhi:
					return this.entityData.HocPhi != this._originalData.HocPhi;
				case KhoaHocColumn.NgayCapNhat:
					return this.entityData.NgayCapNhat != this._originalData.NgayCapNhat;
				case KhoaHocColumn.TrangThai:
					return this.entityData.TrangThai != this._originalData.TrangThai;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Returns a boolean indicating if the any property of the current instance has been changed.
		/// </summary>
		public bool HasDataChanged()
		{
			// This uses the same precondition and column set as IsPropertyChanged. It gives true
			// as soon as any one column differs.
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || this.entityData.Id != this._originalData.Id;
			hasDataChanged = hasDataChanged || this.entityData.IdLoaiKhoaHoc != this._originalData.IdLoaiKhoaHoc;
			hasDataChanged = hasDataChanged || this.entityData.TenKhoaHoc != this._originalData.TenKhoaHoc;
			hasDataChanged = hasDataChanged || this.entityData.AnhDaiDien != this._originalData.AnhDaiDien;
			hasDataChanged = hasDataChanged || this.entityData.TomTat != this._originalData.TomTat;
			hasDataChanged = hasDataChanged || this.entityData.GioiThieu != this._originalData.GioiThieu;
			hasDataChanged = hasDataChanged || this.entityData.MucTieu != this._originalData.MucTieu;
			hasDataChanged = hasDataChanged || this.entityData.KyNang != this._originalData.KyNang;
			hasDataChanged = hasDataChanged || this.entityData.QuyTrinh != this._originalData.QuyTrinh;
			hasDataChanged = hasDataChanged || this.entityData.HocPhi != this._originalData.HocPhi;
			hasDataChanged = hasDataChanged || this.entityData.NgayCapNhat != this._originalData.NgayCapNhat;
			hasDataChanged = hasDataChanged || this.entityData.TrangThai != this._originalData.TrangThai;
			return hasDataChanged;
		}
		
		/// <summary>
		/// Gets the original entity from which this entity was constructed.
		/// If this entity has a primary key and changes are later made 
		/// to it, this original copy will still persist the original key
		/// information so that it can be used to update that specific record.
		/// Not all of the properties are initialized in this instance.
		/// </summary>
		/// <returns>An <see cref="Entities.KhoaHoc"/> object with the original values.</returns>
		public KhoaHoc GetOriginalEntity()
		{
			// Without a snapshot, this falls back to a full copy of the current values.
			if(this._originalData != null)
				return KhoaHoc.CreateKhoaHoc(
					this._originalData.IdLoaiKhoaHoc, 
					this._originalData.TenKhoaHoc, 
					this._originalData.AnhDaiDien, 
					this._originalData.TomTat, 
					this._originalData.GioiThieu, 
					this._originalData.MucTieu, 
					this._originalData.KyNang, 
					this._originalData.QuyTrinh, 
					this._originalData.HocPhi, 
					this._originalData.NgayCapNhat, 
					this._originalData.TrangThai);
			else
				return (KhoaHoc)this.Clone();
		}		
		
		#endregion
			
		#endregion
		
		#region Comparision Methods
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="Object1">The object to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the specified object is a <see cref="KhoaHocBase"/> with equal values; otherwise, <c>false</c>.
		/// </returns>		
		public override bool Equals(object Object1)
		{
			// DBNull and non-entity objects never compare equal.
			if (Object1 != null &&  Object1 != System.DBNull.Value && Object1 is KhoaHocBase)
				return ValueEquals(this, (KhoaHocBase)Object1);
			else
				return false;
		}
		
		/// <summary>
		/// Returns a unique Hashcode for this object
		/// </summary>
		/// <returns>An <see cref="System.Int32"/> containing the hash code
		/// for this instance.</returns>
		public override int GetHashCode()
		{
			// The hash mixes every column with XOR, so it changes whenever a field is edited. Do
			// not keep an entity as a hash key while editing it.
			return this.Id.GetHashCode() ^ this.IdLoaiKhoaHoc.GetHashCode() ^ this.TenKhoaHoc.GetHashCode() ^ (this.AnhDaiDien == null ? String.Empty : this.AnhDaiDien.ToString()).GetHashCode() ^ this.TomTat.GetHashCode() ^ (this.GioiThieu == null ? String.Empty : this.GioiThieu.ToString()).GetHashCode() ^ (this.MucTieu == null ? String.Empty : this.MucTieu.ToString()).GetHashCode() ^ (this.KyNang == null ? String.Empty : this.KyNang.ToString()).GetHashCode() ^ (this.QuyTrinh == null ? String.Empty : this.QuyTrinh.ToString()).GetHashCode() ^ (this.HocPhi == null ? String.Empty : this.HocPhi.ToString()).GetHashCode() ^ this.NgayCapNhat.GetHashCode() ^ this.TrangThai.GetHashCode();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="KhoaHocBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="KhoaHocBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="KhoaHocBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(KhoaHocBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares two KhoaHocBase instances.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		public static bool ValueEquals(KhoaHocBase Object1, KhoaHocBase Object2)
		{		
			// if both are null, they're equal; 
			if (Object1 == null && Object2 == null) return true;
			
			// one is null the other is not, they're not equal
			if (Object1 == null ^ Object2 == null) return false;

			// Every scalar column is compared; related objects and the collection are not.
			bool equal = true;

			if (Object1.Id != Object2.Id)
				equal = false;
				
			if (Object1.IdLoaiKhoaHoc != Object2.IdLoaiKhoaHoc)
				equal = false;
				
			if (Object1.TenKhoaHoc != Object2.TenKhoaHoc)
				equal = false;
				
			// Two null strings count as equal, and one null against one non-null does not.
			if (Object1.AnhDaiDien != null && Object2.AnhDaiDien != null)
			{
				// value comparision for strings
				if (Object1.AnhDaiDien != Object2.AnhDaiDien)
					equal = false;
			}
			else if (Object1.AnhDaiDien == null ^ Object2.AnhDaiDien == null)
			{
				equal = false;
			}
			if (Object1.TomTat != Object2.TomTat)
				equal = false;
				
			if (Object1.GioiThieu != null && Object2.GioiThieu != null)
			{
				// value comparision for strings
				if (Object1.GioiThieu != Object2.GioiThieu)
					equal = false;
			}
			else if (Object1.GioiThieu == null ^ Object2.GioiThieu == null)
			{
				equal = false;
			}
			if (Object1.MucTieu != null && Object2.MucTieu != null)
			{
				// value comparision for strings
				if (Object1.MucTieu != Object2.MucTieu)
					equal = false;
			}
			else if (Object1.MucTieu == null ^ Object2.MucTieu == null)
			{
				equal = false;
			}
			if (Object1.KyNang != null && Object2.KyNang != null)
			{
				// value comparision for strings
				if (Object1.KyNang != Object2.KyNang)
					equal = false;
			}
			else if (Object1.KyNang == null ^ Object2.KyNang == null)
			{
				equal = false;
			}
			if (Object1.QuyTrinh != null && Object2.QuyTrinh != null)
			{
				// value comparision for strings
				if (Object1.QuyTrinh != Object2.QuyTrinh)
					equal = false;
			}
			else if (Object1.QuyTrinh == null ^ Object2.QuyTrinh == null)
			{
				equal = false;
			}
			if (Object1.HocPhi != null && Object2.HocPhi != null)
			{
				// value comparision for strings
				if (Object1.HocPhi != Object2.HocPhi)
					equal = false;
			}
			else if (Object1.HocPhi == null ^ Object2.HocPhi == null)
			{
				equal = false;
			}
			if (Object1.NgayCapNhat != Object2.NgayCapNhat)
				equal = false;
				
			if (Object1.TrangThai != Object2.TrangThai)
				equal = false;
		
			return equal;
		}
		
		#endregion				
            		
		#region IComponent Members
        [Browsable(false)]
        [XmlIgnore]
        [SoapIgnore]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				// The site is only stored; nothing here reads it.
				_site = value;
			}
		}
		
		/// <summary>
		/// Occurs when the entity is disposed by a call to the 
		/// <see cref="Dispose()" /> method.
		/// </summary>
		public event System.EventHandler Disposed
		{
			add {onDisposed += value;}
			remove { onDisposed -= value;}
		}
		
		/// <summary>
		/// Releases resources used by the entity.
		/// </summary>
		/// <remarks>This method calls <see cref="Dispose(bool)" />, passing a value of true.</remarks>
		public virtual void Dispose()
		{
			// The parent list is detached before Disposed is raised.
			this.parentCollection = null;
		
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		
		/// <summary>
		/// Releases resources used by the <see cref="KhoaHoc"/> and optionally releases the managed resources.
		/// This method is protected.
		/// </summary>
		/// <param name="disposing">If true, this method releases all resources held by 
		/// any managed objects that this <see cref="KhoaHoc"/> references. This parameter should be set to true.</param>
		protected virtual void Dispose( bool disposing )
		{
			// Disposed is raised only for an explicit dispose, not for a call with false.
			if ( disposing )
			{
				System.EventHandler handler = onDisposed;
				if ( handler != null )
				   handler( this, EventArgs.Empty );
			}
		}
		#endregion
		
		#region Data Properties

		/// <summary>
		/// Provides access to the PK (Primary Key) properties for the <see cref="KhoaHoc"/> class.
		/// </summary>
		/// <value>The entity unique id.</value>
		[XmlIgnore]
		public virtual KhoaHocKey EntityId
		{
			get
			{
					if (_entityId == null)
					{
						// The key is created lazily and bound to this entity.
						_entityId = new KhoaHocKey(this);
					}
					
					return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is pointed back at this entity, so key and entity stay
					// paired.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}	
		
		/// <summary>
		/// Gets or sets the current entity tracking state.
		/// </summary>
		/// <value>The current <see cref="VALLAVIO.Entities.EntityState"/> for this object.</value>
		[Browsable(false)]		
		[XmlIgnore]
		public override VALLAVIO.Entities.EntityState EntityState
		{
			// The state lives in the data object, so swapping the data on cancel or restore also
			// swaps the state.
			get {return this.entityData.EntityState;}
			set {this.entityData.EntityState = value;}
		}		
		
		/// <summary>
		/// Gets the current entity key.
		/// <remarks>
		/// The entity key is the entity name and the its primary key value(s) e.g Customer:1
		/// </remarks>
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("KhoaHoc").Append("|").Append( this.Id.ToString()).ToString();;
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared this way.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion	
				
		#region To String Methods



		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
			// {12} is the newline and {13} is the runtime type. {14} adds an error line only when
			// Error is non-empty. Null optional strings print as empty.
			return String.Format(culture, "{13}{12}- Id: {0}{12}- IdLoaiKhoaHoc: {1}{12}- TenKhoaHoc: {2}{12}- AnhDaiDien: {3}{12}- TomTat: {4}{12}- GioiThieu: {5}{12}- MucTieu: {6}{12}- KyNang: {7}{12}- QuyTrinh: {8}{12}- HocPhi: {9}{12}- NgayCapNhat: {10}{12}- TrangThai: {11}{12}{14}", 
							this.Id, this.IdLoaiKhoaHoc, this.TenKhoaHoc, (this.AnhDaiDien == null ? String.Empty : this.AnhDaiDien.ToString()), this.TomTat, (this.GioiThieu == null ? String.Empty : this.GioiThieu.ToString()), (this.MucTieu == null ? String.Empty : this.MucTieu.ToString()), (this.KyNang == null ? String.Empty : this.KyNang.ToString()), (this.QuyTrinh == null ? String.Empty : this.QuyTrinh.ToString()), (this.HocPhi == null ? String.Empty : this.HocPhi.ToString()), this.NgayCapNhat, this.TrangThai, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region EntityData struct
		/// <summary>
		/// A strong entity for the <see cref="KhoaHoc"/> class.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class KhoaHocEntityData: ICloneable, ICloneableEx
		{
			/// <summary>
			/// Defaults: the two required strings start empty, the nullable ones start null, and
			/// the date starts at DateTime.MinValue.
			/// </summary>
			public int Id = 0;
			public int IdLoaiKhoaHoc = 0;
			public string TenKhoaHoc = String.Empty;
			public string AnhDaiDien = null;
			public string TomTat = String.Empty;
			public string GioiThieu = null;
			public string MucTieu = null;
			public string KyNang = null;
			public string QuyTrinh = null;
			public string HocPhi = null;
			public System.DateTime NgayCapNhat = DateTime.MinValue;
			public bool TrangThai = false;
			/// <summary>
			/// New data starts as Added. The setters only move Unchanged to Changed, so an object
			/// built with values stays Added until accepted.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			private LoaiKhoaHoc _idLoaiKhoaHocSource = null;			

			#region Entity Properties
			/// <summary>
			/// Persistence in the entity object is handled in this EntityData strong entity).
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual LoaiKhoaHoc IdLoaiKhoaHocSource
			{
				get { return this._idLoaiKhoaHocSource; }
				set { this._idLoaiKhoaHocSource = value; }
			}
			#endregion
			
			#region LienHeKhoaHoc Member Variables
			private TList<LienHeKhoaHoc> _lienHeKhoaHocIdKhoaHoc;
			#endregion

			#region Entity Properties
			/// <summary>
			/// Persistence in the entity object is handled in this EntityData strong entity).
			/// </summary>
			public TList<LienHeKhoaHoc> LienHeKhoaHocCollection
			{
				get
				{
					// The collection is created on first read, so the getter never returns null
					// unless null was assigned.
					if (this._lienHeKhoaHocIdKhoaHoc == null)
					{
						this._lienHeKhoaHocIdKhoaHoc = new TList<LienHeKhoaHoc>();
					}
					return this._lienHeKhoaHocIdKhoaHoc; 
				}
				set { this._lienHeKhoaHocIdKhoaHoc = value; }
			}		
			#endregion
			
			#region ICloneable Methods
			public object Clone()
			{
				KhoaHocEntityData copy = new KhoaHocEntityData();

				copy.Id = this.Id;
				copy.IdLoaiKhoaHoc = this.IdLoaiKhoaHoc;
				copy.TenKhoaHoc = this.TenKhoaHoc;
				copy.AnhDaiDien = this.AnhDaiDien;
				copy.TomTat = this.TomTat;
				copy.GioiThieu = this.GioiThieu;
				copy.MucTieu = this.MucTieu;
				copy.KyNang = this.KyNang;
				copy.QuyTrinh = this.QuyTrinh;
				copy.HocPhi = this.HocPhi;
				copy.NgayCapNhat = this.NgayCapNhat;
				copy.TrangThai = this.TrangThai;
				
				// This clone does not use a shared map, so each related object gets its own
				// separate copy.
				if (this.IdLoaiKhoaHocSource != null)
					copy.IdLoaiKhoaHocSource = KhoaHocBase.MakeCopyOf(this.IdLoaiKhoaHocSource) as LoaiKhoaHoc;
					
				// The collection is cloned only if it was ever created, so copying does not force
				// an empty list into existence.
				if (this._lienHeKhoaHocIdKhoaHoc != null)
					copy.LienHeKhoaHocCollection = (TList<LienHeKhoaHoc>)KhoaHocBase.MakeCopyOf(this.LienHeKhoaHocCollection);

				// The state is copied so that a restored backup keeps its Added or Changed status.
				copy.EntityState = this.EntityState;
				return copy;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();

				KhoaHocEntityData copy = new KhoaHocEntityData();

				copy.Id = this.Id;
				copy.IdLoaiKhoaHoc = this.IdLoaiKhoaHoc;
				copy.TenKhoaHoc = this.TenKhoaHoc;
				copy.AnhDaiDien = this.AnhDaiDien;
				copy.TomTat = this.TomTat;
				copy.GioiThieu = this.GioiThieu;
				copy.MucTieu = this.MucTieu;
				copy.KyNang = this.KyNang;
				copy.QuyTrinh = this.QuyTrinh;
				copy.HocPhi = this.HocPhi;
				copy.NgayCapNhat = this.NgayCapNhat;
				copy.TrangThai = this.TrangThai;
			
				if (this.IdLoaiKhoaHocSource != null)
				{
					// A related object that is already copied in this graph is reused rather than
					// copied again.
					if (existingCopies.Contains(this.IdLoaiKhoaHocSource))
					{
						copy.IdLoaiKhoaHocSource = existingCopies[this.IdLoaiKhoaHocSource] as LoaiKhoaHoc;
					}
					else
					{
						copy.IdLoaiKhoaHocSource = KhoaHocBase.MakeCopyOf(this.IdLoaiKhoaHocSource, existingCopies) as LoaiKhoaHoc;
					}
				}
				
				// Reading the property here creates an empty list on the source if it had none,
				// and that list is then copied.
				copy.LienHeKhoaHocCollection = (TList<LienHeKhoaHoc>)KhoaHocBase.MakeCopyOf(this.LienHeKhoaHocCollection, existingCopies); 

				copy.EntityState = this.EntityState;
				return copy;
			}
			#endregion ICloneable Methods

			/// <summary>
			/// Gets or sets the current entity tracking state.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
		}
		#endregion
	}
}
