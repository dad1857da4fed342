/*
 * Holds one row of the MauWeb table and, optionally, the LoaiMauWeb row that its IdLoaiMauWeb
 * points to. Column setters go through SetColumn with the column name. The related row is a plain
 * auto-property outside TableColumns, and the key class carries the Id that EntityId reads and
 * writes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the MauWeb table.
	/// </summary>
	[Serializable]
	public partial class MauWeb : MauWebBase
	{
	}

	/// <summary>
	/// The columns of the MauWeb table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class MauWebBase : EntityBase, IEntityId<MauWebKey>
	{
		int id;
		int idLoaiMauWeb;
		string tieuDe = String.Empty;
		string tomTat = String.Empty;
		/// <summary>
		/// anhDaiDien is the only string left null, because its column is nullable; diemSo starts
		/// at 0 and ngayCapNhat at DateTime.MinValue.
		/// </summary>
		string anhDaiDien;
		int diemSo;
		DateTime ngayCapNhat;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		/// <summary>
		/// Setting this id does not update IdLoaiMauWebSource, and setting that property does not
		/// change this id, so the two can disagree until the caller resets one of them.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual int IdLoaiMauWeb
		{
			get { return this.idLoaiMauWeb; }
			set { this.SetColumn(ref this.idLoaiMauWeb, value, "IdLoaiMauWeb"); }
		}

		[DataObjectField(false, false, false, 100)]
		public virtual string TieuDe
		{
			get { return this.tieuDe; }
			set { this.SetColumn(ref this.tieuDe, value, "TieuDe"); }
		}

		[DataObjectField(false, false, false, 500)]
		public virtual string TomTat
		{
			get { return this.tomTat; }
			set { this.SetColumn(ref this.tomTat, value, "TomTat"); }
		}

		[DataObjectField(false, false, true, 200)]
		public virtual string AnhDaiDien
		{
			get { return this.anhDaiDien; }
			set { this.SetColumn(ref this.anhDaiDien, value, "AnhDaiDien"); }
		}

		[DataObjectField(false, false, false)]
		public virtual int DiemSo
		{
			get { return this.diemSo; }
			set { this.SetColumn(ref this.diemSo, value, "DiemSo"); }
		}

		[DataObjectField(false, false, false)]
		public virtual DateTime NgayCapNhat
		{
			get { return this.ngayCapNhat; }
			set { this.SetColumn(ref this.ngayCapNhat, value, "NgayCapNhat"); }
		}

		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return this.trangThai; }
			set { this.SetColumn(ref this.trangThai, value, "TrangThai"); }
		}
		#endregion

		/// <summary>
		/// The LoaiMauWeb row of IdLoaiMauWeb, set by a deep load.
		/// </summary>
		[Bindable(true)]
		[XmlIgnore()]
		[Browsable(false)]
		public virtual LoaiMauWeb IdLoaiMauWebSource { get; set; }

		public override string TableName
		{
			get { return "MauWeb"; }
		}

		public override string[] TableColumns
		{
			// Lists eight columns in the order of the fields; IdLoaiMauWebSource is not among
			// them.
			get { return new string[] { "Id", "IdLoaiMauWeb", "TieuDe", "TomTat", "AnhDaiDien", "DiemSo", "NgayCapNhat", "TrangThai" }; }
		}

		public MauWebKey EntityId
		{
			get { return new MauWebKey(this); }
			// Only the key's Id is copied; the related row is left as it was, and a null key
			// throws.
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the MauWeb table.
	/// </summary>
	[Serializable]
	public class MauWebKey : EntityKeyBase
	{
		public MauWebKey()
		{
		}

		public MauWebKey(int id)
		{
			this.Id = id;
		}

		/// <summary>
		/// Delegates to EntityKeyBase to build the key from the entity.
		/// </summary>
		public MauWebKey(MauWebBase entity)
			: base(entity)
		{
		}
	}
}
