/*
 * Holds one row of the LienHeThietKeWeb table. The abstract base keeps a field for each column and
 * exposes each as a property whose setter passes the field, the new value and the column name to
 * SetColumn. The empty partial class is the concrete type to create, and the key class carries the
 * Id that EntityId reads from and writes back to an entity.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LienHeThietKeWeb table.
	/// </summary>
	[Serializable]
	public partial class LienHeThietKeWeb : LienHeThietKeWebBase
	{
	}

	/// <summary>
	/// The columns of the LienHeThietKeWeb table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LienHeThietKeWebBase : EntityBase, IEntityId<LienHeThietKeWebKey>
	{
		int id;
		/// <summary>
		/// Strings of non-nullable columns start as String.Empty, so a new entity never holds null
		/// in them; NgayCapNhat starts at DateTime.MinValue, and the int and bool fields start at 0
		/// and false.
		/// </summary>
		string hoTen = String.Empty;
		string dienThoai = String.Empty;
		string thuDienTu = String.Empty;
		int idLoaiThietKeWeb;
		string noiDung = String.Empty;
		DateTime ngayCapNhat;
		bool trangThai;

		#region Columns
		/// <summary>
		/// DataObjectField(true, true, false) marks Id as the primary key, an identity and not
		/// nullable; the other columns pass false, false, false.
		/// </summary>
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string HoTen
		{
			get { return this.hoTen; }
			set { this.SetColumn(ref this.hoTen, value, "HoTen"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string DienThoai
		{
			get { return this.dienThoai; }
			set { this.SetColumn(ref this.dienThoai, value, "DienThoai"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string ThuDienTu
		{
			get { return this.thuDienTu; }
			set { this.SetColumn(ref this.thuDienTu, value, "ThuDienTu"); }
		}

		[DataObjectField(false, false, false)]
		public virtual int IdLoaiThietKeWeb
		{
			get { return this.idLoaiThietKeWeb; }
			set { this.SetColumn(ref this.idLoaiThietKeWeb, value, "IdLoaiThietKeWeb"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string NoiDung
		{
			get { return this.noiDung; }
			set { this.SetColumn(ref this.noiDung, value, "NoiDung"); }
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

		public override string TableName
		{
			get { return "LienHeThietKeWeb"; }
		}

		public override string[] TableColumns
		{
			// Builds a new array on every read, in the order of the fields, so a caller that
			// changes it does not change what the next caller gets.
			get { return new string[] { "Id", "HoTen", "DienThoai", "ThuDienTu", "IdLoaiThietKeWeb", "NoiDung", "NgayCapNhat", "TrangThai" }; }
		}

		public LienHeThietKeWebKey EntityId
		{
			get { return new LienHeThietKeWebKey(this); }
			// Only the key's Id is copied, through the Id setter; a null key throws
			// NullReferenceException.
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the LienHeThietKeWeb table.
	/// </summary>
	[Serializable]
	public class LienHeThietKeWebKey : EntityKeyBase
	{
		public LienHeThietKeWebKey()
		{
		}

		public LienHeThietKeWebKey(int id)
		{
			this.Id = id;
		}

		public LienHeThietKeWebKey(LienHeThietKeWebBase entity)
			: base(entity)
		{
		}
	}
}
