using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The base of the LoaiQuangCao providers: the get a QuangCao deep load calls.
	/// </summary>
	public abstract partial class LoaiQuangCaoProviderBase : ProviderBaseCore
	{
		/// <summary>
		/// Gets the row of the id, or null.
		/// </summary>
		public abstract LoaiQuangCao GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LoaiQuangCao rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiQuangCao> Fill(IDataReader reader, TList<LoaiQuangCao> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiQuangCao = Read<string>(reader, "TenLoaiQuangCao");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}
}
