using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The base of the LoaiKhoaHoc providers: the get a KhoaHoc deep load calls.
	/// </summary>
	public abstract partial class LoaiKhoaHocProviderBase : ProviderBaseCore
	{
		/// <summary>
		/// Gets the row of the id, or null.
		/// </summary>
		public abstract LoaiKhoaHoc GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LoaiKhoaHoc rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiKhoaHoc> Fill(IDataReader reader, TList<LoaiKhoaHoc> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiKhoaHoc = Read<string>(reader, "TenLoaiKhoaHoc");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}
}
