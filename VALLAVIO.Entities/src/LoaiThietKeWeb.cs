/*
 * Holds one row of the LoaiThietKeWeb table. The abstract base stores four column fields whose
 * setters go through SetColumn with their column names, the partial class is the concrete type,
 * and the key class carries the Id for EntityId.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LoaiThietKeWeb table.
	/// </summary>
	[Serializable]
	public partial class LoaiThietKeWeb : LoaiThietKeWebBase
	{
	}

	/// <summary>
	/// The columns of the LoaiThietKeWeb table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiThietKeWebBase : EntityBase, IEntityId<LoaiThietKeWebKey>
	{
		int id;
		string tenLoaiThietKeWeb = String.Empty;
		/// <summary>
		/// noiDung starts as null because its column is the only nullable one here;
		/// tenLoaiThietKeWeb starts empty.
		/// </summary>
		string noiDung;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		/// <summary>
		/// Declares a length of 100 characters; no length check appears in this class.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		public virtual string TenLoaiThietKeWeb
		{
			get { return this.tenLoaiThietKeWeb; }
			set { this.SetColumn(ref this.tenLoaiThietKeWeb, value, "TenLoaiThietKeWeb"); }
		}

		[DataObjectField(false, false, true)]
		public virtual string NoiDung
		{
			get { return this.noiDung; }
			set { this.SetColumn(ref this.noiDung, value, "NoiDung"); }
		}

		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return this.trangThai; }
			set { this.SetColumn(ref this.trangThai, value, "TrangThai"); }
		}
		#endregion

		public override string TableName
		{
			get { return "LoaiThietKeWeb"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "TenLoaiThietKeWeb", "NoiDung", "TrangThai" }; }
		}

		public LoaiThietKeWebKey EntityId
		{
			get { return new LoaiThietKeWebKey(this); }
			// Copies only value.Id into Id, through its setter; a null key throws.
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the LoaiThietKeWeb table.
	/// </summary>
	[Serializable]
	public class LoaiThietKeWebKey : EntityKeyBase
	{
		public LoaiThietKeWebKey()
		{
		}

		public LoaiThietKeWebKey(int id)
		{
			this.Id = id;
		}

		/// <summary>
		/// Delegates to EntityKeyBase to take the key from the entity.
		/// </summary>
		public LoaiThietKeWebKey(LoaiThietKeWebBase entity)
			: base(entity)
		{
		}
	}
}
