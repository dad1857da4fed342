/*
 * Holds one row of the BaoGia table as an entity. Seven column fields sit behind properties whose
 * setters all go through EntityBase.SetColumn, so a change updates the entity state, tells its
 * list and raises PropertyChanged. The table name, the column names and a key that wraps Id
 * complete it.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the BaoGia table.
	/// </summary>
	[Serializable]
	public partial class BaoGia : BaoGiaBase
	{
	}

	/// <summary>
	/// The columns of the BaoGia table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class BaoGiaBase : EntityBase, IEntityId<BaoGiaKey>
	{
		/// <summary>
		/// A new entity reports these defaults: 0 for the ints, String.Empty for the two strings,
		/// DateTime.MinValue for NgayCapNhat and false for TrangThai.
		/// </summary>
		int id;
		int idLoaiBaoGia;
		string tenBaoGia = String.Empty;
		string duongDan = String.Empty;
		int idLoaiTepTin;
		DateTime ngayCapNhat;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			// Example: an Unchanged row moved from Id 5 to 7 becomes Changed, its list gets
			// EntityChanged and listeners get "Id"; setting 7 again does nothing.
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false)]
		public virtual int IdLoaiBaoGia
		{
			get { return this.idLoaiBaoGia; }
			set { this.SetColumn(ref this.idLoaiBaoGia, value, "IdLoaiBaoGia"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string TenBaoGia
		{
			get { return this.tenBaoGia; }
			set { this.SetColumn(ref this.tenBaoGia, value, "TenBaoGia"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string DuongDan
		{
			get { return this.duongDan; }
			set { this.SetColumn(ref this.duongDan, value, "DuongDan"); }
		}

		[DataObjectField(false, false, false)]
		public virtual int IdLoaiTepTin
		{
			get { return this.idLoaiTepTin; }
			set { this.SetColumn(ref this.idLoaiTepTin, value, "IdLoaiTepTin"); }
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
			get { return "BaoGia"; }
		}

		public override string[] TableColumns
		{
			// A new array on every read, in the same order as BaoGiaColumn.
			get { return new string[] { "Id", "IdLoaiBaoGia", "TenBaoGia", "DuongDan", "IdLoaiTepTin", "NgayCapNhat", "TrangThai" }; }
		}

		public BaoGiaKey EntityId
		{
			// Each read builds a new key that holds this entity and its current Id; the setter
			// copies only the key's Id, through the Id setter.
			get { return new BaoGiaKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the BaoGia table.
	/// </summary>
	[Serializable]
	public class BaoGiaKey : EntityKeyBase
	{
		public BaoGiaKey()
		{
		}

		public BaoGiaKey(int id)
		{
			this.Id = id;
		}

		/// <summary>
		/// The key copies the entity's Id once, so a later change to the entity's Id does not reach
		/// this key.
		/// </summary>
		public BaoGiaKey(BaoGiaBase entity)
			: base(entity)
		{
		}
	}
}
