using VALLAVIO.Data.Bases;

namespace VALLAVIO.Data
{
	// The bases of the providers that SqlNetTiersProvider only constructs: no operations yet.
	/// <summary>The base of the LoaiTinTuc providers.</summary>
	public abstract partial class LoaiTinTucProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the LoaiTepTin providers.</summary>
	public abstract partial class LoaiTepTinProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the TuyenDung providers.</summary>
	public abstract partial class TuyenDungProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the TinTuc providers.</summary>
	public abstract partial class TinTucProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the QuyTrinhWeb providers.</summary>
	public abstract partial class QuyTrinhWebProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the NguoiDung providers.</summary>
	public abstract partial class NguoiDungProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the LoaiHoTro providers.</summary>
	public abstract partial class LoaiHoTroProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the GioiThieu providers.</summary>
	public abstract partial class GioiThieuProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the DichVu providers.</summary>
	public abstract partial class DichVuProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the CauHinhMail providers.</summary>
	public abstract partial class CauHinhMailProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the LoaiBaoGia providers.</summary>
	public abstract partial class LoaiBaoGiaProviderBase : ProviderBaseCore
	{
	}

	/// <summary>The base of the KyNang providers.</summary>
	public abstract partial class KyNangProviderBase : ProviderBaseCore
	{
	}
}
