/*
 * Holds one row of the GiangVien table as an entity. Each column property reads its field and
 * writes through EntityBase.SetColumn, which skips equal values and otherwise marks the entity
 * Changed and notifies its list and listeners. GiangVienKey carries the Id as the row's key.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the GiangVien table.
	/// </summary>
	[Serializable]
	public partial class GiangVien : GiangVienBase
	{
	}

	/// <summary>
	/// The columns of the GiangVien table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class GiangVienBase : EntityBase, IEntityId<GiangVienKey>
	{
		int id;
		string nhomKyNang = String.Empty;
		string tenGiangVien = String.Empty;
		string tomTat = String.Empty;
		/// <summary>
		/// The only field with no initializer, so a new entity has AnhDaiDien null while the other
		/// strings start as String.Empty.
		/// </summary>
		string anhDaiDien;
		DateTime ngayCapNhat;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string NhomKyNang
		{
			get { return this.nhomKyNang; }
			set { this.SetColumn(ref this.nhomKyNang, value, "NhomKyNang"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string TenGiangVien
		{
			get { return this.tenGiangVien; }
			set { this.SetColumn(ref this.tenGiangVien, value, "TenGiangVien"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string TomTat
		{
			get { return this.tomTat; }
			set { this.SetColumn(ref this.tomTat, value, "TomTat"); }
		}

		/// <summary>
		/// The third argument true marks AnhDaiDien as the one nullable column, matching
		/// allowDbNull true in GiangVienColumn.
		/// </summary>
		[DataObjectField(false, false, true)]
		public virtual string AnhDaiDien
		{
			get { return this.anhDaiDien; }
			// Writing null over null counts as equal in SetColumn, so it leaves the state and
			// events untouched.
			set { this.SetColumn(ref this.anhDaiDien, value, "AnhDaiDien"); }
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
			get { return "GiangVien"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "NhomKyNang", "TenGiangVien", "TomTat", "AnhDaiDien", "NgayCapNhat", "TrangThai" }; }
		}

		public GiangVienKey EntityId
		{
			get { return new GiangVienKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the GiangVien table.
	/// </summary>
	[Serializable]
	public class GiangVienKey : EntityKeyBase
	{
		public GiangVienKey()
		{
		}

		/// <summary>
		/// A key built from an int alone has no Entity.
		/// </summary>
		public GiangVienKey(int id)
		{
			this.Id = id;
		}

		public GiangVienKey(GiangVienBase entity)
			: base(entity)
		{
		}
	}
}
