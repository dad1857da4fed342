using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LoaiMauWeb table.
	/// </summary>
	[Serializable]
	public partial class LoaiMauWeb : LoaiMauWebBase
	{
	}

	/// <summary>
	/// The columns of the LoaiMauWeb table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiMauWebBase : EntityBase
	{
		int id;
		string tenLoaiMauWeb = String.Empty;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false, 50)]
		public virtual string TenLoaiMauWeb
		{
			get { return this.tenLoaiMauWeb; }
			set { this.SetColumn(ref this.tenLoaiMauWeb, value, "TenLoaiMauWeb"); }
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
			get { return "LoaiMauWeb"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "TenLoaiMauWeb", "TrangThai" }; }
		}
	}
}
