using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The LienHeThietKeWeb members every LienHeThietKeWeb provider has: the get by LoaiThietKeWeb, Fill.
	/// </summary>
	public abstract class LienHeThietKeWebProviderBaseCore : EntityProviderBaseCore<LienHeThietKeWeb, LienHeThietKeWebKey>
	{
		/// <summary>
		/// Gets the rows of the LoaiThietKeWeb; count is their total.
		/// </summary>
		public abstract TList<LienHeThietKeWeb> GetByIdLoaiThietKeWeb(TransactionManager transactionManager, int _idLoaiThietKeWeb, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LienHeThietKeWeb rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LienHeThietKeWeb> Fill(IDataReader reader, TList<LienHeThietKeWeb> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.HoTen = Read<string>(reader, "HoTen");
				c.DienThoai = Read<string>(reader, "DienThoai");
				c.ThuDienTu = Read<string>(reader, "ThuDienTu");
				c.IdLoaiThietKeWeb = Read<int>(reader, "IdLoaiThietKeWeb");
				c.NoiDung = Read<string>(reader, "NoiDung");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}

	/// <summary>
	/// The base of the LienHeThietKeWeb providers.
	/// </summary>
	public abstract partial class LienHeThietKeWebProviderBase : LienHeThietKeWebProviderBaseCore
	{
	}
}
