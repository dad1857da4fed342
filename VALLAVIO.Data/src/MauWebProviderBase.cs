using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The MauWeb members every MauWeb provider has: the get by LoaiMauWeb, Fill, DeepLoad and DeepSave.
	/// </summary>
	public abstract class MauWebProviderBaseCore : EntityProviderBaseCore<MauWeb, MauWebKey>
	{
		/// <summary>
		/// Gets the web templates of the LoaiMauWeb; count is their total.
		/// </summary>
		public abstract TList<MauWeb> GetByIdLoaiMauWeb(TransactionManager transactionManager, int _idLoaiMauWeb, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's MauWeb rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<MauWeb> Fill(IDataReader reader, TList<MauWeb> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdLoaiMauWeb = Read<int>(reader, "IdLoaiMauWeb");
				c.TieuDe = Read<string>(reader, "TieuDe");
				c.TomTat = Read<string>(reader, "TomTat");
				c.AnhDaiDien = Read<string>(reader, "AnhDaiDien");
				c.DiemSo = Read<int>(reader, "DiemSo");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}

		/// <summary>
		/// Loads <see cref="MauWebBase.IdLoaiMauWebSource"/> (child type LoaiMauWeb), which has no deeper relations.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, MauWeb entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			int count;
			if (entity != null && IsIncluded(deepLoadType == DeepLoadType.IncludeChildren, childTypes, typeof(LoaiMauWeb)))
				entity.IdLoaiMauWebSource = DataRepository.LoaiMauWebProvider.GetById(transactionManager, entity.IdLoaiMauWeb, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Saves the row; with child type LoaiMauWeb taken, IdLoaiMauWeb first takes the Id of a set IdLoaiMauWebSource.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, MauWeb entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (entity.IdLoaiMauWebSource != null && IsIncluded(deepSaveType == DeepSaveType.IncludeChildren, childTypes, typeof(LoaiMauWeb)))
				entity.IdLoaiMauWeb = entity.IdLoaiMauWebSource.Id;
			return base.DeepSave(transactionManager, entity, deepSaveType, childTypes);
		}
	}

	/// <summary>
	/// The base of the MauWeb providers.
	/// </summary>
	public abstract partial class MauWebProviderBase : MauWebProviderBaseCore
	{
	}
}
