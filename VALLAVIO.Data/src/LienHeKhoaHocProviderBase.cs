using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The base of the LienHeKhoaHoc providers: the get a KhoaHoc deep load calls.
	/// </summary>
	public abstract partial class LienHeKhoaHocProviderBase : ProviderBaseCore
	{
		/// <summary>
		/// Gets the contacts of the course; count is their total.
		/// </summary>
		public abstract TList<LienHeKhoaHoc> GetByIdKhoaHoc(TransactionManager transactionManager, int _idKhoaHoc, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the rows from the reader's LienHeKhoaHoc rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LienHeKhoaHoc> Fill(IDataReader reader, TList<LienHeKhoaHoc> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.IdKhoaHoc = Read<int>(reader, "IdKhoaHoc");
			});
		}
	}
}
