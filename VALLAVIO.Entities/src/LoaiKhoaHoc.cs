using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LoaiKhoaHoc table.
	/// </summary>
	[Serializable]
	public partial class LoaiKhoaHoc : LoaiKhoaHocBase
	{
	}

	/// <summary>
	/// The columns of the LoaiKhoaHoc table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiKhoaHocBase : EntityBase
	{
		int id;
		string tenLoaiKhoaHoc = String.Empty;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false, 100)]
		public virtual string TenLoaiKhoaHoc
		{
			get { return this.tenLoaiKhoaHoc; }
			set { this.SetColumn(ref this.tenLoaiKhoaHoc, value, "TenLoaiKhoaHoc"); }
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
			get { return "LoaiKhoaHoc"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "TenLoaiKhoaHoc", "TrangThai" }; }
		}
	}
}
