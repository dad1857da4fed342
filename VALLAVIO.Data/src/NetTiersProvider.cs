using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;

[assembly: CLSCompliant(true)]

namespace VALLAVIO.Data.Bases
{
	/// <summary>
	/// The base of a data provider: its table providers, transactions and raw commands.
	/// </summary>
	public abstract class NetTiersProvider : System.Configuration.Provider.ProviderBase
	{
		/// <summary>
		/// Reads <c>enableEntityTracking</c> (default false) from config, then initializes the base provider.
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			if (config == null)
				throw new ArgumentNullException("config");
			string tracking = config["enableEntityTracking"];
			config.Remove("enableEntityTracking");
			EnableEntityTracking = !String.IsNullOrEmpty(tracking) && Convert.ToBoolean(tracking);
			base.Initialize(name, config);
		}

		/// <summary>
		/// Gets or sets whether loaded entities are tracked by the EntityManager.
		/// </summary>
		public bool EnableEntityTracking { get; set; }

		/// <summary>
		/// Creates a transaction manager on the provider's connection string.
		/// </summary>
		public abstract TransactionManager CreateTransaction();

		/// <summary>
		/// Gets whether the provider supports transactions.
		/// </summary>
		public abstract bool IsTransactionSupported { get; }

		#region Table providers
		/// <summary>Gets the LoaiTinTuc provider.</summary>
		public abstract LoaiTinTucProviderBase LoaiTinTucProvider { get; }
		/// <summary>Gets the LoaiThietKeWeb provider.</summary>
		public abstract LoaiThietKeWebProviderBase LoaiThietKeWebProvider { get; }
		/// <summary>Gets the LoaiTepTin provider.</summary>
		public abstract LoaiTepTinProviderBase LoaiTepTinProvider { get; }
		/// <summary>Gets the LoaiVideo provider.</summary>
		public abstract LoaiVideoProviderBase LoaiVideoProvider { get; }
		/// <summary>Gets the LoaiQuangCao provider.</summary>
		public abstract LoaiQuangCaoProviderBase LoaiQuangCaoProvider { get; }
		/// <summary>Gets the BaoGia provider.</summary>
		public abstract BaoGiaProviderBase BaoGiaProvider { get; }
		/// <summary>Gets the LoaiMauWeb provider.</summary>
		public abstract LoaiMauWebProviderBase LoaiMauWebProvider { get; }
		/// <summary>Gets the MauWeb provider.</summary>
		public abstract MauWebProviderBase MauWebProvider { get; }
		/// <summary>Gets the TuyenDung provider.</summary>
		public abstract TuyenDungProviderBase TuyenDungProvider { get; }
		/// <summary>Gets the TinTuc provider.</summary>
		public abstract TinTucProviderBase TinTucProvider { get; }
		/// <summary>Gets the QuyTrinhWeb provider.</summary>
		public abstract QuyTrinhWebProviderBase QuyTrinhWebProvider { get; }
		/// <summary>Gets the QuangCao provider.</summary>
		public abstract QuangCaoProviderBase QuangCaoProvider { get; }
		/// <summary>Gets the NguoiDung provider.</summary>
		public abstract NguoiDungProviderBase NguoiDungProvider { get; }
		/// <summary>Gets the LoaiKhoaHoc provider.</summary>
		public abstract LoaiKhoaHocProviderBase LoaiKhoaHocProvider { get; }
		/// <summary>Gets the LoaiHoTro provider.</summary>
		public abstract LoaiHoTroProviderBase LoaiHoTroProvider { get; }
		/// <summary>Gets the HoTro provider.</summary>
		public abstract HoTroProviderBase HoTroProvider { get; }
		/// <summary>Gets the GioiThieu provider.</summary>
		public abstract GioiThieuProviderBase GioiThieuProvider { get; }
		/// <summary>Gets the GiangVien provider.</summary>
		public abstract GiangVienProviderBase GiangVienProvider { get; }
		/// <summary>Gets the DichVu provider.</summary>
		public abstract DichVuProviderBase DichVuProvider { get; }
		/// <summary>Gets the CauHinhMail provider.</summary>
		public abstract CauHinhMailProviderBase CauHinhMailProvider { get; }
		/// <summary>Gets the KhachHangDeCu provider.</summary>
		public abstract KhachHangDeCuProviderBase KhachHangDeCuProvider { get; }
		/// <summary>Gets the KhoaHoc provider.</summary>
		public abstract KhoaHocProviderBase KhoaHocProvider { get; }
		/// <summary>Gets the LoaiDichVu provider.</summary>
		public abstract LoaiDichVuProviderBase LoaiDichVuProvider { get; }
		/// <summary>Gets the LoaiBaoGia provider.</summary>
		public abstract LoaiBaoGiaProviderBase LoaiBaoGiaProvider { get; }
		/// <summary>Gets the LienHeThietKeWeb provider.</summary>
		public abstract LienHeThietKeWebProviderBase LienHeThietKeWebProvider { get; }
		/// <summary>Gets the LienHeKhoaHoc provider.</summary>
		public abstract LienHeKhoaHocProviderBase LienHeKhoaHocProvider { get; }
		/// <summary>Gets the KyNang provider.</summary>
		public abstract KyNangProviderBase KyNangProvider { get; }
		/// <summary>Gets the Video provider.</summary>
		public abstract VideoProviderBase VideoProvider { get; }
		#endregion

		#region Raw commands
		// Each runs on a connection of its own, or with a TransactionManager on its open transaction.
		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(DbCommand commandWrapper);
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract object ExecuteScalar(CommandType commandType, string commandText);
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);
		#endregion
	}
}
