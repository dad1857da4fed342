using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The HoTro members every HoTro provider has: Fill.
	/// </summary>
	public abstract class HoTroProviderBaseCore : EntityProviderBaseCore<HoTro, HoTroKey>
	{
		/// <summary>
		/// Fills the rows from the reader's HoTro rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<HoTro> Fill(IDataReader reader, TList<HoTro> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
			});
		}
	}

	/// <summary>
	/// The base of the HoTro providers.
	/// </summary>
	public abstract partial class HoTroProviderBase : HoTroProviderBaseCore
	{
	}
}
