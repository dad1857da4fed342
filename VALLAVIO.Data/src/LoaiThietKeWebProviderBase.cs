using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The LoaiThietKeWeb members every LoaiThietKeWeb provider has: Fill.
	/// </summary>
	public abstract class LoaiThietKeWebProviderBaseCore : EntityProviderBaseCore<LoaiThietKeWeb, LoaiThietKeWebKey>
	{
		/// <summary>
		/// Fills the rows from the reader's LoaiThietKeWeb rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiThietKeWeb> Fill(IDataReader reader, TList<LoaiThietKeWeb> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiThietKeWeb = Read<string>(reader, "TenLoaiThietKeWeb");
				c.NoiDung = Read<string>(reader, "NoiDung");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}

	/// <summary>
	/// The base of the LoaiThietKeWeb providers.
	/// </summary>
	public abstract partial class LoaiThietKeWebProviderBase : LoaiThietKeWebProviderBaseCore
	{
	}
}
