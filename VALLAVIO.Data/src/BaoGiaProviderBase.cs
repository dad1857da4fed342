using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The BaoGia members every BaoGia provider has: the gets by LoaiBaoGia and LoaiTepTin, Fill.
	/// </summary>
	public abstract class BaoGiaProviderBaseCore : EntityProviderBaseCore<BaoGia, BaoGiaKey>
	{
		/// <summary>
		/// Gets the rows of the LoaiBaoGia; count is their total.
		/// </summary>
		public abstract TList<BaoGia> GetByIdLoaiBaoGia(TransactionManager transactionManager, int _idLoaiBaoGia, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the rows of the LoaiTepTin; count is their total.
		/// </summary>
		public abstract TList<BaoGia> GetByIdLoaiTepTin(TransactionManager transactionManager, int _idLoaiTepTin, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's BaoGia rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<BaoGia> Fill(IDataReader reader, TList<BaoGia> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdLoaiBaoGia = Read<int>(reader, "IdLoaiBaoGia");
				c.TenBaoGia = Read<string>(reader, "TenBaoGia");
				c.DuongDan = Read<string>(reader, "DuongDan");
				c.IdLoaiTepTin = Read<int>(reader, "IdLoaiTepTin");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}

	/// <summary>
	/// The base of the BaoGia providers.
	/// </summary>
	public abstract partial class BaoGiaProviderBase : BaoGiaProviderBaseCore
	{
	}
}
