using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using VALLAVIO.Data.Bases;

namespace VALLAVIO.Data
{
	/// <summary>
	/// Starts the provider that the netTiersService section names as default and hands out its table providers.
	/// </summary>
	public static class DataRepository
	{
		private static NetTiersProvider _provider;
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Gets the default provider, created and initialized from configuration on first use.
		/// </summary>
		/// <exception cref="ProviderException">The section, or its default provider, is missing.</exception>
		public static NetTiersProvider Provider
		{
			get
			{
				if (_provider == null)
					lock (syncRoot)
						if (_provider == null)
							_provider = LoadProvider();
				return _provider;
			}
		}

		/// <summary>
		/// Gets the connection strings of the configuration file.
		/// </summary>
		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get { return ConfigurationManager.ConnectionStrings; }
		}

		private static NetTiersProvider LoadProvider()
		{
			NetTiersProviderSection section = ConfigurationManager.GetSection("netTiersService") as NetTiersProviderSection;
			if (section == null)
				throw new ProviderException("Missing netTiersService configuration section");
			ProviderSettings settings = section.Providers[section.DefaultProvider];
			if (settings == null)
				throw new ProviderException("Missing default provider " + section.DefaultProvider);
			NetTiersProvider provider = (NetTiersProvider)Activator.CreateInstance(Type.GetType(settings.Type, true));
			// Initialize removes the keys it reads, so it gets a copy of the configured values.
			provider.Initialize(settings.Name, new NameValueCollection(settings.Parameters));
			return provider;
		}

		#region Table providers
		/// <summary>Gets the LoaiTinTuc provider.</summary>
		public static LoaiTinTucProviderBase LoaiTinTucProvider { get { return Provider.LoaiTinTucProvider; } }
		/// <summary>Gets the LoaiThietKeWeb provider.</summary>
		public static LoaiThietKeWebProviderBase LoaiThietKeWebProvider { get { return Provider.LoaiThietKeWebProvider; } }
		/// <summary>Gets the LoaiTepTin provider.</summary>
		public static LoaiTepTinProviderBase LoaiTepTinProvider { get { return Provider.LoaiTepTinProvider; } }
		/// <summary>Gets the LoaiVideo provider.</summary>
		public static LoaiVideoProviderBase LoaiVideoProvider { get { return Provider.LoaiVideoProvider; } }
		/// <summary>Gets the LoaiQuangCao provider.</summary>
		public static LoaiQuangCaoProviderBase LoaiQuangCaoProvider { get { return Provider.LoaiQuangCaoProvider; } }
		/// <summary>Gets the BaoGia provider.</summary>
		public static BaoGiaProviderBase BaoGiaProvider { get { return Provider.BaoGiaProvider; } }
		/// <summary>Gets the LoaiMauWeb provider.</summary>
		public static LoaiMauWebProviderBase LoaiMauWebProvider { get { return Provider.LoaiMauWebProvider; } }
		/// <summary>Gets the MauWeb provider.</summary>
		public static MauWebProviderBase MauWebProvider { get { return Provider.MauWebProvider; } }
		/// <summary>Gets the TuyenDung provider.</summary>
		public static TuyenDungProviderBase TuyenDungProvider { get { return Provider.TuyenDungProvider; } }
		/// <summary>Gets the TinTuc provider.</summary>
		public static TinTucProviderBase TinTucProvider { get { return Provider.TinTucProvider; } }
		/// <summary>Gets the QuyTrinhWeb provider.</summary>
		public static QuyTrinhWebProviderBase QuyTrinhWebProvider { get { return Provider.QuyTrinhWebProvider; } }
		/// <summary>Gets the QuangCao provider.</summary>
		public static QuangCaoProviderBase QuangCaoProvider { get { return Provider.QuangCaoProvider; } }
		/// <summary>Gets the NguoiDung provider.</summary>
		public static NguoiDungProviderBase NguoiDungProvider { get { return Provider.NguoiDungProvider; } }
		/// <summary>Gets the LoaiKhoaHoc provider.</summary>
		public static LoaiKhoaHocProviderBase LoaiKhoaHocProvider { get { return Provider.LoaiKhoaHocProvider; } }
		/// <summary>Gets the LoaiHoTro provider.</summary>
		public static LoaiHoTroProviderBase LoaiHoTroProvider { get { return Provider.LoaiHoTroProvider; } }
		/// <summary>Gets the HoTro provider.</summary>
		public static HoTroProviderBase HoTroProvider { get { return Provider.HoTroProvider; } }
		/// <summary>Gets the GioiThieu provider.</summary>
		public static GioiThieuProviderBase GioiThieuProvider { get { return Provider.GioiThieuProvider; } }
		/// <summary>Gets the GiangVien provider.</summary>
		public static GiangVienProviderBase GiangVienProvider { get { return Provider.GiangVienProvider; } }
		/// <summary>Gets the DichVu provider.</summary>
		public static DichVuProviderBase DichVuProvider { get { return Provider.DichVuProvider; } }
		/// <summary>Gets the CauHinhMail provider.</summary>
		public static CauHinhMailProviderBase CauHinhMailProvider { get { return Provider.CauHinhMailProvider; } }
		/// <summary>Gets the KhachHangDeCu provider.</summary>
		public static KhachHangDeCuProviderBase KhachHangDeCuProvider { get { return Provider.KhachHangDeCuProvider; } }
		/// <summary>Gets the KhoaHoc provider.</summary>
		public static KhoaHocProviderBase KhoaHocProvider { get { return Provider.KhoaHocProvider; } }
		/// <summary>Gets the LoaiDichVu provider.</summary>
		public static LoaiDichVuProviderBase LoaiDichVuProvider { get { return Provider.LoaiDichVuProvider; } }
		/// <summary>Gets the LoaiBaoGia provider.</summary>
		public static LoaiBaoGiaProviderBase LoaiBaoGiaProvider { get { return Provider.LoaiBaoGiaProvider; } }
		/// <summary>Gets the LienHeThietKeWeb provider.</summary>
		public static LienHeThietKeWebProviderBase LienHeThietKeWebProvider { get { return Provider.LienHeThietKeWebProvider; } }
		/// <summary>Gets the LienHeKhoaHoc provider.</summary>
		public static LienHeKhoaHocProviderBase LienHeKhoaHocProvider { get { return Provider.LienHeKhoaHocProvider; } }
		/// <summary>Gets the KyNang provider.</summary>
		public static KyNangProviderBase KyNangProvider { get { return Provider.KyNangProvider; } }
		/// <summary>Gets the Video provider.</summary>
		public static VideoProviderBase VideoProvider { get { return Provider.VideoProvider; } }
		#endregion
	}
}
