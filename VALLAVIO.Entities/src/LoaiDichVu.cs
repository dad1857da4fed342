/*
 * Holds one row of the LoaiDichVu table through the abstract base, whose column setters all go
 * through SetColumn with the column name, and the empty partial class that is created in its
 * place. The key class carries the Id that EntityId reads and writes.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LoaiDichVu table.
	/// </summary>
	[Serializable]
	public partial class LoaiDichVu : LoaiDichVuBase
	{
	}

	/// <summary>
	/// The columns of the LoaiDichVu table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiDichVuBase : EntityBase, IEntityId<LoaiDichVuKey>
	{
		int id;
		string tenLoaiDichVu = String.Empty;
		string tomTat = String.Empty;
		string noiDung = String.Empty;
		/// <summary>
		/// Unlike the other strings, anhDaiDien starts as null, which matches its column being
		/// nullable in the DataObjectField attribute below.
		/// </summary>
		string anhDaiDien;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		/// <summary>
		/// The fourth argument is the column length: 50 characters here, 500 for TomTat and 200 for
		/// AnhDaiDien, while NoiDung gives none.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		public virtual string TenLoaiDichVu
		{
			get { return this.tenLoaiDichVu; }
			set { this.SetColumn(ref this.tenLoaiDichVu, value, "TenLoaiDichVu"); }
		}

		[DataObjectField(false, false, false, 500)]
		public virtual string TomTat
		{
			get { return this.tomTat; }
			set { this.SetColumn(ref this.tomTat, value, "TomTat"); }
		}

		[DataObjectField(false, false, false)]
		public virtual string NoiDung
		{
			get { return this.noiDung; }
			set { this.SetColumn(ref this.noiDung, value, "NoiDung"); }
		}

		[DataObjectField(false, false, true, 200)]
		public virtual string AnhDaiDien
		{
			get { return this.anhDaiDien; }
			set { this.SetColumn(ref this.anhDaiDien, value, "AnhDaiDien"); }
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
			get { return "LoaiDichVu"; }
		}

		public override string[] TableColumns
		{
			// Returns a fresh array each time, listing the six columns in the order the fields are
			// declared.
			get { return new string[] { "Id", "TenLoaiDichVu", "TomTat", "NoiDung", "AnhDaiDien", "TrangThai" }; }
		}

		public LoaiDichVuKey EntityId
		{
			get { return new LoaiDichVuKey(this); }
			// The setter reads only value.Id, so a null key throws.
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the LoaiDichVu table.
	/// </summary>
	[Serializable]
	public class LoaiDichVuKey : EntityKeyBase
	{
		public LoaiDichVuKey()
		{
		}

		public LoaiDichVuKey(int id)
		{
			this.Id = id;
		}

		public LoaiDichVuKey(LoaiDichVuBase entity)
			: base(entity)
		{
		}
	}
}
