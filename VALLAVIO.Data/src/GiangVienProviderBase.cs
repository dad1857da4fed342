using System;
using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The GiangVien members every GiangVien provider has: Fill.
	/// </summary>
	public abstract class GiangVienProviderBaseCore : EntityProviderBaseCore<GiangVien, GiangVienKey>
	{
		/// <summary>
		/// Fills the rows from the reader's GiangVien rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<GiangVien> Fill(IDataReader reader, TList<GiangVien> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
				c.NhomKyNang = Read<string>(reader, "NhomKyNang");
				c.TenGiangVien = Read<string>(reader, "TenGiangVien");
				c.TomTat = Read<string>(reader, "TomTat");
				c.AnhDaiDien = Read<string>(reader, "AnhDaiDien");
				c.NgayCapNhat = Read<DateTime>(reader, "NgayCapNhat");
				c.TrangThai = Read<bool>(reader, "TrangThai");
			});
		}
	}

	/// <summary>
	/// The base of the GiangVien providers.
	/// </summary>
	public abstract partial class GiangVienProviderBase : GiangVienProviderBaseCore
	{
	}
}
