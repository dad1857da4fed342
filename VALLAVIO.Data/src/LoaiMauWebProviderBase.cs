using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The base of the LoaiMauWeb providers: the get a MauWeb deep load calls.
	/// </summary>
	public abstract partial class LoaiMauWebProviderBase : ProviderBaseCore
	{
		/// <summary>
		/// Gets the row of the id, or null.
		/// </summary>
		public abstract LoaiMauWeb GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LoaiMauWeb rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiMauWeb> Fill(IDataReader reader, TList<LoaiMauWeb> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiMauWeb = Read<string>(reader, "TenLoaiMauWeb");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}
}
