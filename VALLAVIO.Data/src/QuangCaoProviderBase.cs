using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The QuangCao members every QuangCao provider has: the get by LoaiQuangCao, Fill, DeepLoad and DeepSave.
	/// </summary>
	public abstract class QuangCaoProviderBaseCore : EntityProviderBaseCore<QuangCao, QuangCaoKey>
	{
		/// <summary>
		/// Gets the adverts of the LoaiQuangCao; count is their total.
		/// </summary>
		public abstract TList<QuangCao> GetByIdLoaiQuangCao(TransactionManager transactionManager, int _idLoaiQuangCao, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's QuangCao rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<QuangCao> Fill(IDataReader reader, TList<QuangCao> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdLoaiQuangCao = Read<int>(reader, "IdLoaiQuangCao");
				c.TenQuangCao = Read<string>(reader, "TenQuangCao");
				c.DienGiai = Read<string>(reader, "DienGiai");
				c.AnhDaiDien = Read<string>(reader, "AnhDaiDien");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}

		/// <summary>
		/// Loads <see cref="QuangCaoBase.IdLoaiQuangCaoSource"/> (child type LoaiQuangCao), which has no deeper relations.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, QuangCao entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			int count;
			if (entity != null && IsIncluded(deepLoadType == DeepLoadType.IncludeChildren, childTypes, typeof(LoaiQuangCao)))
				entity.IdLoaiQuangCaoSource = DataRepository.LoaiQuangCaoProvider.GetById(transactionManager, entity.IdLoaiQuangCao, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Saves the row; with child type LoaiQuangCao taken, IdLoaiQuangCao first takes the Id of a set IdLoaiQuangCaoSource.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, QuangCao entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (entity.IdLoaiQuangCaoSource != null && IsIncluded(deepSaveType == DeepSaveType.IncludeChildren, childTypes, typeof(LoaiQuangCao)))
				entity.IdLoaiQuangCao = entity.IdLoaiQuangCaoSource.Id;
			return base.DeepSave(transactionManager, entity, deepSaveType, childTypes);
		}
	}

	/// <summary>
	/// The base of the QuangCao providers.
	/// </summary>
	public abstract partial class QuangCaoProviderBase : QuangCaoProviderBaseCore
	{
	}
}
