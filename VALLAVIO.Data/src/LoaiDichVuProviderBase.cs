using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The LoaiDichVu members every LoaiDichVu provider has: Fill.
	/// </summary>
	public abstract class LoaiDichVuProviderBaseCore : EntityProviderBaseCore<LoaiDichVu, LoaiDichVuKey>
	{
		/// <summary>
		/// Fills the rows from the reader's LoaiDichVu rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<LoaiDichVu> Fill(IDataReader reader, TList<LoaiDichVu> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.TenLoaiDichVu = Read<string>(reader, "TenLoaiDichVu");
				c.TomTat = Read<string>(reader, "TomTat");
				c.NoiDung = Read<string>(reader, "NoiDung");
				c.AnhDaiDien = Read<string>(reader, "AnhDaiDien");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}

	/// <summary>
	/// The base of the LoaiDichVu providers.
	/// </summary>
	public abstract partial class LoaiDichVuProviderBase : LoaiDichVuProviderBaseCore
	{
	}
}
