using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The Video members every Video provider has: the get by LoaiVideo, Fill, DeepLoad and DeepSave.
	/// </summary>
	public abstract class VideoProviderBaseCore : EntityProviderBaseCore<Video, VideoKey>
	{
		/// <summary>
		/// Gets the videos of the LoaiVideo; count is their total.
		/// </summary>
		public abstract TList<Video> GetByIdLoaiVideo(TransactionManager transactionManager, int _idLoaiVideo, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's Video rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<Video> Fill(IDataReader reader, TList<Video> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdLoaiVideo = Read<int>(reader, "IdLoaiVideo");
				c.TieuDe = Read<string>(reader, "TieuDe");
				c.TomTat = Read<string>(reader, "TomTat");
				c.MaCode = Read<string>(reader, "MaCode");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}

		/// <summary>
		/// Loads <see cref="VideoBase.IdLoaiVideoSource"/> (child type LoaiVideo), which has no deeper relations.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, Video entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			int count;
			if (entity != null && IsIncluded(deepLoadType == DeepLoadType.IncludeChildren, childTypes, typeof(LoaiVideo)))
				entity.IdLoaiVideoSource = DataRepository.LoaiVideoProvider.GetById(transactionManager, entity.IdLoaiVideo, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Saves the row; with child type LoaiVideo taken, IdLoaiVideo first takes the Id of a set IdLoaiVideoSource.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, Video entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (entity.IdLoaiVideoSource != null && IsIncluded(deepSaveType == DeepSaveType.IncludeChildren, childTypes, typeof(LoaiVideo)))
				entity.IdLoaiVideo = entity.IdLoaiVideoSource.Id;
			return base.DeepSave(transactionManager, entity, deepSaveType, childTypes);
		}
	}

	/// <summary>
	/// The base of the Video providers.
	/// </summary>
	public abstract partial class VideoProviderBase : VideoProviderBaseCore
	{
	}
}
