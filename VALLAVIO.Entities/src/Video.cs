using System;
using System.ComponentModel;
using System.Xml.Serialization;
using VALLAVIO.Entities.Validation;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the tbVideos table.
	/// </summary>
	[Serializable]
	public partial class Video : VideoBase
	{
	}

	/// <summary>
	/// The columns of the tbVideos table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class VideoBase : EntityBase, IEntityId<VideoKey>
	{
		int id;
		int idLoaiVideo;
		string tieuDe = String.Empty;
		string tomTat = String.Empty;
		string maCode = String.Empty;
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
		public virtual int IdLoaiVideo
		{
			get { return this.idLoaiVideo; }
			set { this.SetColumn(ref this.idLoaiVideo, value, "IdLoaiVideo"); }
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

		[DataObjectField(false, false, false, 50)]
		public virtual string MaCode
		{
			get { return this.maCode; }
			set { this.SetColumn(ref this.maCode, value, "MaCode"); }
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
		/// The LoaiVideo row of IdLoaiVideo, set by a deep load.
		/// </summary>
		[Bindable(true)]
		[XmlIgnore()]
		[Browsable(false)]
		public virtual LoaiVideo IdLoaiVideoSource { get; set; }

		/// <summary>
		/// The text columns are required and no longer than the table's columns.
		/// </summary>
		protected override void AddValidationRules()
		{
			AddRules("TieuDe", "Tieu De", 100);
			AddRules("TomTat", "Tom Tat", 500);
			AddRules("MaCode", "Ma Code", 50);
		}

		void AddRules(string column, string friendlyName, int length)
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs(column, friendlyName));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(column, friendlyName, length));
		}

		public override string TableName
		{
			get { return "tbVideos"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "IdLoaiVideo", "TieuDe", "TomTat", "MaCode", "NgayCapNhat", "TrangThai" }; }
		}

		public VideoKey EntityId
		{
			get { return new VideoKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the tbVideos table.
	/// </summary>
	[Serializable]
	public class VideoKey : EntityKeyBase
	{
		public VideoKey()
		{
		}

		public VideoKey(int id)
		{
			this.Id = id;
		}

		public VideoKey(VideoBase entity)
			: base(entity)
		{
		}
	}

	/// <summary>
	/// The related types a Video deep load takes, each named after its entity type.
	/// </summary>
	public enum VideoChildEntityTypes
	{
		/// <summary><see cref="VideoBase.IdLoaiVideoSource"/>.</summary>
		LoaiVideo
	}
}
