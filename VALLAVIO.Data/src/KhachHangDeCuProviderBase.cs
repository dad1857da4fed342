using System.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The KhachHangDeCu members every KhachHangDeCu provider has: Fill.
	/// </summary>
	public abstract class KhachHangDeCuProviderBaseCore : EntityProviderBaseCore<KhachHangDeCu, KhachHangDeCuKey>
	{
		/// <summary>
		/// Fills the rows from the reader's KhachHangDeCu rows, skipping <paramref name="start"/> and keeping up to <paramref name="pageLength"/>.
		/// </summary>
		public static TList<KhachHangDeCu> Fill(IDataReader reader, TList<KhachHangDeCu> rows, int start, int pageLength)
		{
			return FillRows(reader, rows, start, pageLength, c =>
			{
				c.Id = Read<int>(reader, "Id");
			});
		}
	}

	/// <summary>
	/// The base of the KhachHangDeCu providers.
	/// </summary>
	public abstract partial class KhachHangDeCuProviderBase : KhachHangDeCuProviderBaseCore
	{
	}
}
