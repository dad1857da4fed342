using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The base of the LoaiVideo providers: the get a Video deep load calls.
	/// </summary>
	public abstract partial class LoaiVideoProviderBase : ProviderBaseCore
	{
		/// <summary>
		/// Gets the row of the id, or null.
		/// </summary>
		public abstract LoaiVideo GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LoaiVideo rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiVideo> Fill(IDataReader reader, TList<LoaiVideo> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiVideo = Read<string>(reader, "TenLoaiVideo");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}
}
