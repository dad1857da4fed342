using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The KhoaHoc members every KhoaHoc provider has: the get by LoaiKhoaHoc, Fill, DeepLoad and DeepSave.
	/// </summary>
	public abstract class KhoaHocProviderBaseCore : EntityProviderBaseCore<KhoaHoc, KhoaHocKey>
	{
		/// <summary>
		/// Gets the courses of the LoaiKhoaHoc; count is their total.
		/// </summary>
		public abstract TList<KhoaHoc> GetByIdLoaiKhoaHoc(TransactionManager transactionManager, int _idLoaiKhoaHoc, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's KhoaHoc rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<KhoaHoc> Fill(IDataReader reader, TList<KhoaHoc> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdLoaiKhoaHoc = Read<int>(reader, "IdLoaiKhoaHoc");
				c.TenKhoaHoc = Read<string>(reader, "TenKhoaHoc");
				c.AnhDaiDien = Read<string>(reader, "AnhDaiDien");
				c.TomTat = Read<string>(reader, "TomTat");
				c.GioiThieu = Read<string>(reader, "GioiThieu");
				c.MucTieu = Read<string>(reader, "MucTieu");
				c.KyNang = Read<string>(reader, "KyNang");
				c.QuyTrinh = Read<string>(reader, "QuyTrinh");
				c.HocPhi = Read<string>(reader, "HocPhi");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}

		/// <summary>
		/// Loads <see cref="KhoaHocBase.IdLoaiKhoaHocSource"/> (child type LoaiKhoaHoc) and
		/// <see cref="KhoaHocBase.LienHeKhoaHocCollection"/> (child type TList&lt;LienHeKhoaHoc&gt;).
		/// Those tables have no deeper relations, so <paramref name="deep"/> changes nothing.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, KhoaHoc entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			if (entity == null)
				return;
			bool include = deepLoadType == DeepLoadType.IncludeChildren;
			int count;
			if (IsIncluded(include, childTypes, typeof(LoaiKhoaHoc)))
				entity.IdLoaiKhoaHocSource = DataRepository.LoaiKhoaHocProvider.GetById(transactionManager, entity.IdLoaiKhoaHoc, 0, int.MaxValue, out count);
			if (IsIncluded(include, childTypes, typeof(TList<LienHeKhoaHoc>)))
				entity.LienHeKhoaHocCollection = DataRepository.LienHeKhoaHocProvider.GetByIdKhoaHoc(transactionManager, entity.Id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Saves the course; with child type LoaiKhoaHoc taken, IdLoaiKhoaHoc first takes the Id of
		/// a set IdLoaiKhoaHocSource. The related tables are not saved: their providers only read.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, KhoaHoc entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (entity.IdLoaiKhoaHocSource != null && IsIncluded(deepSaveType == DeepSaveType.IncludeChildren, childTypes, typeof(LoaiKhoaHoc)))
				entity.IdLoaiKhoaHoc = entity.IdLoaiKhoaHocSource.Id;
			return base.DeepSave(transactionManager, entity, deepSaveType, childTypes);
		}
	}

	/// <summary>
	/// The base of the KhoaHoc providers.
	/// </summary>
	public abstract partial class KhoaHocProviderBase : KhoaHocProviderBaseCore
	{
	}
}
