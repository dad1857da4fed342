/*
 * Declares the concrete SqlClient provider classes, one for each entity, and marks the assembly
 * CLS-compliant. Each class declares only a public constructor that hands its three arguments
 * unchanged to the constructor of its SqlClient provider base, so all data access comes from those
 * bases. None of these classes is abstract or sealed, so the settings passed at construction are
 * the only thing that differs between an instance of one and an instance of its base.
 */
[assembly: System.CLSCompliant(true)]

namespace VALLAVIO.Data.SqlClient
{
	// The SqlClient providers that no file of their own holds; each adds nothing to its base.
	/// <summary>The SqlClient LoaiTinTuc provider.</summary>
	public class SqlLoaiTinTucProvider : SqlLoaiTinTucProviderBase
	{
		/// <summary>
		/// SqlLoaiTinTucProviderBase copies the three arguments into its connectionString,
		/// useStoredProcedure and providerInvariantName fields in that order and checks none of
		/// them, so a null or empty string is stored exactly as given.
		/// </summary>
		public SqlLoaiTinTucProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiTepTin provider.</summary>
	public class SqlLoaiTepTinProvider : SqlLoaiTepTinProviderBase
	{
		/// <summary>
		/// The parameter order matches the base constructor; connectionString and
		/// providerInvariantName are both strings, so swapping them at a call site would still
		/// compile and would only show up when a query runs.
		/// </summary>
		public SqlLoaiTepTinProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiVideo provider.</summary>
	public class SqlLoaiVideoProvider : SqlLoaiVideoProviderBase
	{
		/// <summary>
		/// No parameterless constructor is declared, so C# generates none, and any code that
		/// creates this class must supply all three arguments.
		/// </summary>
		public SqlLoaiVideoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiQuangCao provider.</summary>
	public class SqlLoaiQuangCaoProvider : SqlLoaiQuangCaoProviderBase
	{
		public SqlLoaiQuangCaoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient BaoGia provider.</summary>
	public class SqlBaoGiaProvider : SqlBaoGiaProviderBase
	{
		/// <summary>
		/// The class adds no member of its own, so every query and every write on this provider is
		/// whatever SqlBaoGiaProviderBase defines.
		/// </summary>
		public SqlBaoGiaProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiMauWeb provider.</summary>
	public class SqlLoaiMauWebProvider : SqlLoaiMauWebProviderBase
	{
		public SqlLoaiMauWebProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient MauWeb provider.</summary>
	public class SqlMauWebProvider : SqlMauWebProviderBase
	{
		public SqlMauWebProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient TuyenDung provider.</summary>
	public class SqlTuyenDungProvider : SqlTuyenDungProviderBase
	{
		/// <summary>
		/// SqlTuyenDungProviderBase stores the three arguments as they are, with no validation.
		/// </summary>
		public SqlTuyenDungProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient QuyTrinhWeb provider.</summary>
	public class SqlQuyTrinhWebProvider : SqlQuyTrinhWebProviderBase
	{
		public SqlQuyTrinhWebProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient QuangCao provider.</summary>
	public class SqlQuangCaoProvider : SqlQuangCaoProviderBase
	{
		/// <summary>
		/// Each query method of SqlQuangCaoProviderBase builds a new SqlDatabase from the
		/// connection string stored here on every call, so a bad connection string fails only at
		/// the first query, not at construction.
		/// </summary>
		public SqlQuangCaoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient NguoiDung provider.</summary>
	public class SqlNguoiDungProvider : SqlNguoiDungProviderBase
	{
		/// <summary>
		/// The base only assigns fields here; nothing opens a connection or runs a query.
		/// </summary>
		public SqlNguoiDungProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiKhoaHoc provider.</summary>
	public class SqlLoaiKhoaHocProvider : SqlLoaiKhoaHocProviderBase
	{
		public SqlLoaiKhoaHocProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiHoTro provider.</summary>
	public class SqlLoaiHoTroProvider : SqlLoaiHoTroProviderBase
	{
		public SqlLoaiHoTroProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient HoTro provider.</summary>
	public class SqlHoTroProvider : SqlHoTroProviderBase
	{
		public SqlHoTroProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient GioiThieu provider.</summary>
	public class SqlGioiThieuProvider : SqlGioiThieuProviderBase
	{
		/// <summary>
		/// The three settings are fixed at construction, since this class declares no member that
		/// could change them later.
		/// </summary>
		public SqlGioiThieuProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient DichVu provider.</summary>
	public class SqlDichVuProvider : SqlDichVuProviderBase
	{
		public SqlDichVuProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient CauHinhMail provider.</summary>
	public class SqlCauHinhMailProvider : SqlCauHinhMailProviderBase
	{
		/// <summary>
		/// SqlCauHinhMailProviderBase assigns the three settings in the same order as the other
		/// SqlClient bases whose constructors are shown.
		/// </summary>
		public SqlCauHinhMailProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient KhachHangDeCu provider.</summary>
	public class SqlKhachHangDeCuProvider : SqlKhachHangDeCuProviderBase
	{
		public SqlKhachHangDeCuProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient KhoaHoc provider.</summary>
	public class SqlKhoaHocProvider : SqlKhoaHocProviderBase
	{
		public SqlKhoaHocProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiDichVu provider.</summary>
	public class SqlLoaiDichVuProvider : SqlLoaiDichVuProviderBase
	{
		public SqlLoaiDichVuProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LoaiBaoGia provider.</summary>
	public class SqlLoaiBaoGiaProvider : SqlLoaiBaoGiaProviderBase
	{
		/// <summary>
		/// SqlLoaiBaoGiaProviderBase only stores the arguments, so creating this provider costs no
		/// database round trip.
		/// </summary>
		public SqlLoaiBaoGiaProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient LienHeThietKeWeb provider.</summary>
	public class SqlLienHeThietKeWebProvider : SqlLienHeThietKeWebProviderBase
	{
		public SqlLienHeThietKeWebProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient KyNang provider.</summary>
	public class SqlKyNangProvider : SqlKyNangProviderBase
	{
		/// <summary>
		/// The arguments go to SqlKyNangProviderBase unchanged, and that base copies them into its
		/// fields.
		/// </summary>
		public SqlKyNangProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

	/// <summary>The SqlClient Video provider.</summary>
	public class SqlVideoProvider : SqlVideoProviderBase
	{
		/// <summary>
		/// This constructor and its base are the whole of the Video provider defined here; anything
		/// more it can do comes from SqlVideoProviderBase.
		/// </summary>
		public SqlVideoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
	}
}
