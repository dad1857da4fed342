using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the tbLoaiVideos table.
	/// </summary>
	[Serializable]
	public partial class LoaiVideo : LoaiVideoBase
	{
	}

	/// <summary>
	/// The columns of the tbLoaiVideos table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiVideoBase : EntityBase
	{
		int id;
		string tenLoaiVideo = String.Empty;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false, 100)]
		public virtual string TenLoaiVideo
		{
			get { return this.tenLoaiVideo; }
			set { this.SetColumn(ref this.tenLoaiVideo, value, "TenLoaiVideo"); }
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
			get { return "tbLoaiVideos"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "TenLoaiVideo", "TrangThai" }; }
		}
	}
}
