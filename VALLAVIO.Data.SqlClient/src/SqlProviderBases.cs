namespace VALLAVIO.Data.SqlClient
{
	// The SqlClient bases of the providers that SqlNetTiersProvider only constructs: their settings alone.
	/// <summary>The SqlClient base of the LoaiTinTuc providers.</summary>
	public abstract partial class SqlLoaiTinTucProviderBase : LoaiTinTucProviderBase
	{
		public SqlLoaiTinTucProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the LoaiTepTin providers.</summary>
	public abstract partial class SqlLoaiTepTinProviderBase : LoaiTepTinProviderBase
	{
		public SqlLoaiTepTinProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the TuyenDung providers.</summary>
	public abstract partial class SqlTuyenDungProviderBase : TuyenDungProviderBase
	{
		public SqlTuyenDungProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the TinTuc providers.</summary>
	public abstract partial class SqlTinTucProviderBase : TinTucProviderBase
	{
		public SqlTinTucProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the QuyTrinhWeb providers.</summary>
	public abstract partial class SqlQuyTrinhWebProviderBase : QuyTrinhWebProviderBase
	{
		public SqlQuyTrinhWebProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the NguoiDung providers.</summary>
	public abstract partial class SqlNguoiDungProviderBase : NguoiDungProviderBase
	{
		public SqlNguoiDungProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the LoaiHoTro providers.</summary>
	public abstract partial class SqlLoaiHoTroProviderBase : LoaiHoTroProviderBase
	{
		public SqlLoaiHoTroProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the GioiThieu providers.</summary>
	public abstract partial class SqlGioiThieuProviderBase : GioiThieuProviderBase
	{
		public SqlGioiThieuProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the DichVu providers.</summary>
	public abstract partial class SqlDichVuProviderBase : DichVuProviderBase
	{
		public SqlDichVuProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the CauHinhMail providers.</summary>
	public abstract partial class SqlCauHinhMailProviderBase : CauHinhMailProviderBase
	{
		public SqlCauHinhMailProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the LoaiBaoGia providers.</summary>
	public abstract partial class SqlLoaiBaoGiaProviderBase : LoaiBaoGiaProviderBase
	{
		public SqlLoaiBaoGiaProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}

	/// <summary>The SqlClient base of the KyNang providers.</summary>
	public abstract partial class SqlKyNangProviderBase : KyNangProviderBase
	{
		public SqlKyNangProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
	}
}
