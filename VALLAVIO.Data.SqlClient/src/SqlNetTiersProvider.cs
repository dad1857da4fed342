using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data.Common;
using System.Data.OleDb;

using Microsoft.Practices.EnterpriseLibrary.Data;

using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// Represents the Sql implementation of NetTiersProvider.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{		
		private string _applicationName;
		private string _connectionString;
        private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructor
		
		/// <summary>
		/// Creates a new <see cref="SqlNetTiersProvider"/> instance.
		/// </summary>
		public SqlNetTiersProvider() { }
		
		#endregion

		#region Base Implementation
		
		/// <summary>
		/// Initializes the provider.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <exception cref="ArgumentNullException">config is null.</exception>
		/// <exception cref="ProviderException">Empty or missing connectionStringName.</exception>
		/// <exception cref="ProviderException">Empty connection string.</exception>
		/// <exception cref="ProviderException">Empty or missing providerInvariantName.</exception>
		/// <exception cref="ProviderException">Empty or missing useStoredProcedure.</exception>
		public override void Initialize(string name, NameValueCollection config)
		{
			if (config == null)
				throw new ArgumentNullException("config");

			if (String.IsNullOrEmpty(name))
				name = "SqlNetTiersProvider";

			// The default description must go in before base.Initialize, because the base class
			// reads it from config there. Remove then Add replaces an empty value rather than
			// adding a second entry under the same key.
			if (String.IsNullOrEmpty(config["description"]))
			{
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}

			// Initialize base provider class
			base.Initialize(name, config);
			
			#region "Provider Specific Attributes"

			// Each provider-specific key is removed once it has been read, so base-class or later
			// handling sees only keys this method did not consume.
			_applicationName = config["applicationName"];
			if (String.IsNullOrEmpty(_applicationName))
				_applicationName = "/";
			config.Remove("applicationName");

			// The key must be present and non-empty. Convert.ToBoolean accepts only "true" or
			// "false", in any casing and with surrounding whitespace. Any other text, such as "1"
			// or "yes", throws FormatException instead of ProviderException.
			string stringUseStoredProcedure = config["useStoredProcedure"];
			if (String.IsNullOrEmpty(stringUseStoredProcedure))
				throw new ProviderException("Empty or missing useStoredProcedure");

			_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			config.Remove("useStoredProcedure");
			
			#endregion

			// Get connection string
			_connectionString = config["connectionString"];
			// An explicit connectionString always wins. connectionStringName is then ignored,
			// though it is still removed from config.
			config.Remove("connectionString");
			
			#region Create connection string from connectionStringName
			string connect = config["connectionStringName"];
			// The key is removed whether or not it is needed, so it never remains in config after
			// this point.
			config.Remove("connectionStringName");

			// Get connection string
			if(String.IsNullOrEmpty(_connectionString))
			{
				if (String.IsNullOrEmpty(connect))
					throw new ProviderException("Empty or missing connectionStringName");

				// The named entry must exist in DataRepository.ConnectionStrings. A missing name
				// gives a different message from an empty name.
				if (DataRepository.ConnectionStrings[connect] == null)
					throw new ProviderException("Missing connection string");

                _connectionString = DataRepository.ConnectionStrings[connect].ConnectionString;
			}
			#endregion
				
			// Check on the connectionString
			if (String.IsNullOrEmpty(_connectionString))
				throw new ProviderException("Empty connection string");
				

			// Check on the Provider Invariant Name
			_providerInvariantName = config["providerInvariantName"];
			// The key is removed only after a successful check. If this throws,
			// providerInvariantName stays in config.
			if (String.IsNullOrEmpty(_providerInvariantName))
				throw new ProviderException("Empty or missing providerInvariantName");
			config.Remove("providerInvariantName");
		}
		
		/// <summary>
		/// Create a Transaction Object ready to use linked to the correct connectionString
		/// </summary>
		/// <returns></returns>
		public override TransactionManager CreateTransaction()
		{
			// Each call returns a new TransactionManager bound to the current connection string.
			// Nothing here tracks it, so the caller owns it and must commit or roll it back.
			return new TransactionManager(this._connectionString);
		}

		#endregion
		
		#region Provider Specific Implementation
		
		/// <summary>
		/// Indicate if the stored procedures is used.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			// Changing this after a table provider has been created affects only providers created
			// later.
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}

			set
			{
				// Setting this affects the Execute methods on their next call and table providers
				// not yet created. Table providers that already exist keep their original value.
				_connectionString = value;
			}
		}

		/// <summary>
		/// Gets or sets the ProviderInvariantName.
		/// </summary>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}

			set
			{
				_providerInvariantName = value;
			}
		}

		/// <summary>
		/// Current provider implement Transaction (true by default)
		/// </summary>
		public override bool IsTransactionSupported
		{
			// This is always true for this provider, so callers may rely on CreateTransaction and
			// the TransactionManager overloads.
			get {return true;}
		}
	
		private static object syncRoot = new object();
		private SqlLoaiTinTucProvider innerSqlLoaiTinTucProvider;
		/// <summary>
		/// Gets the current LoaiTinTucProviderBase instance.
		/// </summary>
		public override LoaiTinTucProviderBase LoaiTinTucProvider
		{
			get
			{
				if (innerSqlLoaiTinTucProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiTinTucProvider == null)
						{
							// The table provider copies the connection string, stored-procedure
							// flag and invariant name at this moment. Setting ConnectionString,
							// UseStoredProcedure or ProviderInvariantName afterwards does not
							// reach a provider that already exists. The same holds for every lazy
							// property below.
							innerSqlLoaiTinTucProvider = new SqlLoaiTinTucProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiTinTucProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiTinTucProvider instance.
		/// </summary>
		public SqlLoaiTinTucProvider SqlLoaiTinTucProvider
		{
			// This returns the same cached instance as the base-typed property, not a new one. The
			// "as" cast yields null only if the field held some other type, which the getter above
			// never stores.
			get {return LoaiTinTucProvider as SqlLoaiTinTucProvider;}
		}

		private SqlLoaiThietKeWebProvider innerSqlLoaiThietKeWebProvider;
		/// <summary>
		/// Gets the current LoaiThietKeWebProviderBase instance.
		/// </summary>
		public override LoaiThietKeWebProviderBase LoaiThietKeWebProvider
		{
			get
			{
				if (innerSqlLoaiThietKeWebProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiThietKeWebProvider == null)
						{
							innerSqlLoaiThietKeWebProvider = new SqlLoaiThietKeWebProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiThietKeWebProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiThietKeWebProvider instance.
		/// </summary>
		public SqlLoaiThietKeWebProvider SqlLoaiThietKeWebProvider
		{
			get {return LoaiThietKeWebProvider as SqlLoaiThietKeWebProvider;}
		}

		private SqlLoaiTepTinProvider innerSqlLoaiTepTinProvider;
		/// <summary>
		/// Gets the current LoaiTepTinProviderBase instance.
		/// </summary>
		public override LoaiTepTinProviderBase LoaiTepTinProvider
		{
			get
			{
				if (innerSqlLoaiTepTinProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiTepTinProvider == null)
						{
							innerSqlLoaiTepTinProvider = new SqlLoaiTepTinProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiTepTinProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiTepTinProvider instance.
		/// </summary>
		public SqlLoaiTepTinProvider SqlLoaiTepTinProvider
		{
			get {return LoaiTepTinProvider as SqlLoaiTepTinProvider;}
		}

		private SqlLoaiVideoProvider innerSqlLoaiVideoProvider;
		/// <summary>
		/// Gets the current LoaiVideoProviderBase instance.
		/// </summary>
		public override LoaiVideoProviderBase LoaiVideoProvider
		{
			get
			{
				if (innerSqlLoaiVideoProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiVideoProvider == null)
						{
							innerSqlLoaiVideoProvider = new SqlLoaiVideoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiVideoProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiVideoProvider instance.
		/// </summary>
		public SqlLoaiVideoProvider SqlLoaiVideoProvider
		{
			get {return LoaiVideoProvider as SqlLoaiVideoProvider;}
		}

		private SqlLoaiQuangCaoProvider innerSqlLoaiQuangCaoProvider;
		/// <summary>
		/// Gets the current LoaiQuangCaoProviderBase instance.
		/// </summary>
		public override LoaiQuangCaoProviderBase LoaiQuangCaoProvider
		{
			get
			{
				if (innerSqlLoaiQuangCaoProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiQuangCaoProvider == null)
						{
							innerSqlLoaiQuangCaoProvider = new SqlLoaiQuangCaoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiQuangCaoProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiQuangCaoProvider instance.
		/// </summary>
		public SqlLoaiQuangCaoProvider SqlLoaiQuangCaoProvider
		{
			get {return LoaiQuangCaoProvider as SqlLoaiQuangCaoProvider;}
		}

		private SqlBaoGiaProvider innerSqlBaoGiaProvider;
		/// <summary>
		/// Gets the current BaoGiaProviderBase instance.
		/// </summary>
		public override BaoGiaProviderBase BaoGiaProvider
		{
			get
			{
				if (innerSqlBaoGiaProvider == null)
					lock (syncRoot)
						if (innerSqlBaoGiaProvider == null)
						{
							innerSqlBaoGiaProvider = new SqlBaoGiaProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlBaoGiaProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlBaoGiaProvider instance.
		/// </summary>
		public SqlBaoGiaProvider SqlBaoGiaProvider
		{
			get {return BaoGiaProvider as SqlBaoGiaProvider;}
		}

		private SqlLoaiMauWebProvider innerSqlLoaiMauWebProvider;
		/// <summary>
		/// Gets the current LoaiMauWebProviderBase instance.
		/// </summary>
		public override LoaiMauWebProviderBase LoaiMauWebProvider
		{
			get
			{
				if (innerSqlLoaiMauWebProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiMauWebProvider == null)
						{
							innerSqlLoaiMauWebProvider = new SqlLoaiMauWebProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiMauWebProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiMauWebProvider instance.
		/// </summary>
		public SqlLoaiMauWebProvider SqlLoaiMauWebProvider
		{
			get {return LoaiMauWebProvider as SqlLoaiMauWebProvider;}
		}

		private SqlMauWebProvider innerSqlMauWebProvider;
		/// <summary>
		/// Gets the current MauWebProviderBase instance.
		/// </summary>
		public override MauWebProviderBase MauWebProvider
		{
			get
			{
				if (innerSqlMauWebProvider == null)
					lock (syncRoot)
						if (innerSqlMauWebProvider == null)
						{
							innerSqlMauWebProvider = new SqlMauWebProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlMauWebProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlMauWebProvider instance.
		/// </summary>
		public SqlMauWebProvider SqlMauWebProvider
		{
			get {return MauWebProvider as SqlMauWebProvider;}
		}

		private SqlTuyenDungProvider innerSqlTuyenDungProvider;
		/// <summary>
		/// Gets the current TuyenDungProviderBase instance.
		/// </summary>
		public override TuyenDungProviderBase TuyenDungProvider
		{
			get
			{
				if (innerSqlTuyenDungProvider == null)
					lock (syncRoot)
						if (innerSqlTuyenDungProvider == null)
						{
							innerSqlTuyenDungProvider = new SqlTuyenDungProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlTuyenDungProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlTuyenDungProvider instance.
		/// </summary>
		public SqlTuyenDungProvider SqlTuyenDungProvider
		{
			get {return TuyenDungProvider as SqlTuyenDungProvider;}
		}

		private SqlTinTucProvider innerSqlTinTucProvider;
		/// <summary>
		/// Gets the current TinTucProviderBase instance.
		/// </summary>
		public override TinTucProviderBase TinTucProvider
		{
			get
			{
				if (innerSqlTinTucProvider == null)
					lock (syncRoot)
						if (innerSqlTinTucProvider == null)
						{
							innerSqlTinTucProvider = new SqlTinTucProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlTinTucProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlTinTucProvider instance.
		/// </summary>
		public SqlTinTucProvider SqlTinTucProvider
		{
			get {return TinTucProvider as SqlTinTucProvider;}
		}

		private SqlQuyTrinhWebProvider innerSqlQuyTrinhWebProvider;
		/// <summary>
		/// Gets the current QuyTrinhWebProviderBase instance.
		/// </summary>
		public override QuyTrinhWebProviderBase QuyTrinhWebProvider
		{
			get
			{
				if (innerSqlQuyTrinhWebProvider == null)
					lock (syncRoot)
						if (innerSqlQuyTrinhWebProvider == null)
						{
							innerSqlQuyTrinhWebProvider = new SqlQuyTrinhWebProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlQuyTrinhWebProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlQuyTrinhWebProvider instance.
		/// </summary>
		public SqlQuyTrinhWebProvider SqlQuyTrinhWebProvider
		{
			get {return QuyTrinhWebProvider as SqlQuyTrinhWebProvider;}
		}

		private SqlQuangCaoProvider innerSqlQuangCaoProvider;
		/// <summary>
		/// Gets the current QuangCaoProviderBase instance.
		/// </summary>
		public override QuangCaoProviderBase QuangCaoProvider
		{
			get
			{
				if (innerSqlQuangCaoProvider == null)
					lock (syncRoot)
						if (innerSqlQuangCaoProvider == null)
						{
							innerSqlQuangCaoProvider = new SqlQuangCaoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlQuangCaoProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlQuangCaoProvider instance.
		/// </summary>
		public SqlQuangCaoProvider SqlQuangCaoProvider
		{
			get {return QuangCaoProvider as SqlQuangCaoProvider;}
		}

		private SqlNguoiDungProvider innerSqlNguoiDungProvider;
		/// <summary>
		/// Gets the current NguoiDungProviderBase instance.
		/// </summary>
		public override NguoiDungProviderBase NguoiDungProvider
		{
			get
			{
				if (innerSqlNguoiDungProvider == null)
					lock (syncRoot)
						if (innerSqlNguoiDungProvider == null)
						{
							innerSqlNguoiDungProvider = new SqlNguoiDungProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlNguoiDungProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlNguoiDungProvider instance.
		/// </summary>
		public SqlNguoiDungProvider SqlNguoiDungProvider
		{
			get {return NguoiDungProvider as SqlNguoiDungProvider;}
		}

		private SqlLoaiKhoaHocProvider innerSqlLoaiKhoaHocProvider;
		/// <summary>
		/// Gets the current LoaiKhoaHocProviderBase instance.
		/// </summary>
		public override LoaiKhoaHocProviderBase LoaiKhoaHocProvider
		{
			get
			{
				if (innerSqlLoaiKhoaHocProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiKhoaHocProvider == null)
						{
							innerSqlLoaiKhoaHocProvider = new SqlLoaiKhoaHocProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiKhoaHocProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiKhoaHocProvider instance.
		/// </summary>
		public SqlLoaiKhoaHocProvider SqlLoaiKhoaHocProvider
		{
			get {return LoaiKhoaHocProvider as SqlLoaiKhoaHocProvider;}
		}

		private SqlLoaiHoTroProvider innerSqlLoaiHoTroProvider;
		/// <summary>
		/// Gets the current LoaiHoTroProviderBase instance.
		/// </summary>
		public override LoaiHoTroProviderBase LoaiHoTroProvider
		{
			get
			{
				if (innerSqlLoaiHoTroProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiHoTroProvider == null)
						{
							innerSqlLoaiHoTroProvider = new SqlLoaiHoTroProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiHoTroProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiHoTroProvider instance.
		/// </summary>
		public SqlLoaiHoTroProvider SqlLoaiHoTroProvider
		{
			get {return LoaiHoTroProvider as SqlLoaiHoTroProvider;}
		}

		private SqlHoTroProvider innerSqlHoTroProvider;
		/// <summary>
		/// Gets the current HoTroProviderBase instance.
		/// </summary>
		public override HoTroProviderBase HoTroProvider
		{
			get
			{
				if (innerSqlHoTroProvider == null)
					lock (syncRoot)
						if (innerSqlHoTroProvider == null)
						{
							innerSqlHoTroProvider = new SqlHoTroProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlHoTroProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlHoTroProvider instance.
		/// </summary>
		public SqlHoTroProvider SqlHoTroProvider
		{
			get {return HoTroProvider as SqlHoTroProvider;}
		}

		private SqlGioiThieuProvider innerSqlGioiThieuProvider;
		/// <summary>
		/// Gets the current GioiThieuProviderBase instance.
		/// </summary>
		public override GioiThieuProviderBase GioiThieuProvider
		{
			get
			{
				if (innerSqlGioiThieuProvider == null)
					lock (syncRoot)
						if (innerSqlGioiThieuProvider == null)
						{
							innerSqlGioiThieuProvider = new SqlGioiThieuProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlGioiThieuProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlGioiThieuProvider instance.
		/// </summary>
		public SqlGioiThieuProvider SqlGioiThieuProvider
		{
			get {return GioiThieuProvider as SqlGioiThieuProvider;}
		}

		private SqlGiangVienProvider innerSqlGiangVienProvider;
		/// <summary>
		/// Gets the current GiangVienProviderBase instance.
		/// </summary>
		public override GiangVienProviderBase GiangVienProvider
		{
			get
			{
				if (innerSqlGiangVienProvider == null)
					lock (syncRoot)
						if (innerSqlGiangVienProvider == null)
						{
							innerSqlGiangVienProvider = new SqlGiangVienProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlGiangVienProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlGiangVienProvider instance.
		/// </summary>
		public SqlGiangVienProvider SqlGiangVienProvider
		{
			get {return GiangVienProvider as SqlGiangVienProvider;}
		}

		private SqlDichVuProvider innerSqlDichVuProvider;
		/// <summary>
		/// Gets the current DichVuProviderBase instance.
		/// </summary>
		public override DichVuProviderBase DichVuProvider
		{
			get
			{
				if (innerSqlDichVuProvider == null)
					lock (syncRoot)
						if (innerSqlDichVuProvider == null)
						{
							innerSqlDichVuProvider = new SqlDichVuProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlDichVuProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlDichVuProvider instance.
		/// </summary>
		public SqlDichVuProvider SqlDichVuProvider
		{
			get {return DichVuProvider as SqlDichVuProvider;}
		}

		private SqlCauHinhMailProvider innerSqlCauHinhMailProvider;
		/// <summary>
		/// Gets the current CauHinhMailProviderBase instance.
		/// </summary>
		public override CauHinhMailProviderBase CauHinhMailProvider
		{
			get
			{
				if (innerSqlCauHinhMailProvider == null)
					lock (syncRoot)
						if (innerSqlCauHinhMailProvider == null)
						{
							innerSqlCauHinhMailProvider = new SqlCauHinhMailProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlCauHinhMailProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlCauHinhMailProvider instance.
		/// </summary>
		public SqlCauHinhMailProvider SqlCauHinhMailProvider
		{
			get {return CauHinhMailProvider as SqlCauHinhMailProvider;}
		}

		private SqlKhachHangDeCuProvider innerSqlKhachHangDeCuProvider;
		/// <summary>
		/// Gets the current KhachHangDeCuProviderBase instance.
		/// </summary>
		public override KhachHangDeCuProviderBase KhachHangDeCuProvider
		{
			get
			{
				if (innerSqlKhachHangDeCuProvider == null)
					lock (syncRoot)
						if (innerSqlKhachHangDeCuProvider == null)
						{
							innerSqlKhachHangDeCuProvider = new SqlKhachHangDeCuProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlKhachHangDeCuProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlKhachHangDeCuProvider instance.
		/// </summary>
		public SqlKhachHangDeCuProvider SqlKhachHangDeCuProvider
		{
			get {return KhachHangDeCuProvider as SqlKhachHangDeCuProvider;}
		}

		private SqlKhoaHocProvider innerSqlKhoaHocProvider;
		/// <summary>
		/// Gets the current KhoaHocProviderBase instance.
		/// </summary>
		public override KhoaHocProviderBase KhoaHocProvider
		{
			get
			{
				if (innerSqlKhoaHocProvider == null)
					lock (syncRoot)
						if (innerSqlKhoaHocProvider == null)
						{
							innerSqlKhoaHocProvider = new SqlKhoaHocProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlKhoaHocProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlKhoaHocProvider instance.
		/// </summary>
		public SqlKhoaHocProvider SqlKhoaHocProvider
		{
			get {return KhoaHocProvider as SqlKhoaHocProvider;}
		}

		private SqlLoaiDichVuProvider innerSqlLoaiDichVuProvider;
		/// <summary>
		/// Gets the current LoaiDichVuProviderBase instance.
		/// </summary>
		public override LoaiDichVuProviderBase LoaiDichVuProvider
		{
			get
			{
				if (innerSqlLoaiDichVuProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiDichVuProvider == null)
						{
							innerSqlLoaiDichVuProvider = new SqlLoaiDichVuProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiDichVuProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiDichVuProvider instance.
		/// </summary>
		public SqlLoaiDichVuProvider SqlLoaiDichVuProvider
		{
			get {return LoaiDichVuProvider as SqlLoaiDichVuProvider;}
		}

		private SqlLoaiBaoGiaProvider innerSqlLoaiBaoGiaProvider;
		/// <summary>
		/// Gets the current LoaiBaoGiaProviderBase instance.
		/// </summary>
		public override LoaiBaoGiaProviderBase LoaiBaoGiaProvider
		{
			get
			{
				if (innerSqlLoaiBaoGiaProvider == null)
					lock (syncRoot)
						if (innerSqlLoaiBaoGiaProvider == null)
						{
							innerSqlLoaiBaoGiaProvider = new SqlLoaiBaoGiaProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLoaiBaoGiaProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLoaiBaoGiaProvider instance.
		/// </summary>
		public SqlLoaiBaoGiaProvider SqlLoaiBaoGiaProvider
		{
			get {return LoaiBaoGiaProvider as SqlLoaiBaoGiaProvider;}
		}

		private SqlLienHeThietKeWebProvider innerSqlLienHeThietKeWebProvider;
		/// <summary>
		/// Gets the current LienHeThietKeWebProviderBase instance.
		/// </summary>
		public override LienHeThietKeWebProviderBase LienHeThietKeWebProvider
		{
			get
			{
				if (innerSqlLienHeThietKeWebProvider == null)
					lock (syncRoot)
						if (innerSqlLienHeThietKeWebProvider == null)
						{
							innerSqlLienHeThietKeWebProvider = new SqlLienHeThietKeWebProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLienHeThietKeWebProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLienHeThietKeWebProvider instance.
		/// </summary>
		public SqlLienHeThietKeWebProvider SqlLienHeThietKeWebProvider
		{
			get {return LienHeThietKeWebProvider as SqlLienHeThietKeWebProvider;}
		}

		private SqlLienHeKhoaHocProvider innerSqlLienHeKhoaHocProvider;
		/// <summary>
		/// Gets the current LienHeKhoaHocProviderBase instance.
		/// </summary>
		public override LienHeKhoaHocProviderBase LienHeKhoaHocProvider
		{
			get
			{
				if (innerSqlLienHeKhoaHocProvider == null)
					lock (syncRoot)
						if (innerSqlLienHeKhoaHocProvider == null)
						{
							innerSqlLienHeKhoaHocProvider = new SqlLienHeKhoaHocProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlLienHeKhoaHocProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlLienHeKhoaHocProvider instance.
		/// </summary>
		public SqlLienHeKhoaHocProvider SqlLienHeKhoaHocProvider
		{
			get {return LienHeKhoaHocProvider as SqlLienHeKhoaHocProvider;}
		}

		private SqlKyNangProvider innerSqlKyNangProvider;
		/// <summary>
		/// Gets the current KyNangProviderBase instance.
		/// </summary>
		public override KyNangProviderBase KyNangProvider
		{
			get
			{
				if (innerSqlKyNangProvider == null)
					lock (syncRoot)
						if (innerSqlKyNangProvider == null)
						{
							innerSqlKyNangProvider = new SqlKyNangProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlKyNangProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlKyNangProvider instance.
		/// </summary>
		public SqlKyNangProvider SqlKyNangProvider
		{
			get {return KyNangProvider as SqlKyNangProvider;}
		}

		private SqlVideoProvider innerSqlVideoProvider;
		/// <summary>
		/// Gets the current VideoProviderBase instance.
		/// </summary>
		public override VideoProviderBase VideoProvider
		{
			get
			{
				if (innerSqlVideoProvider == null)
					lock (syncRoot)
						if (innerSqlVideoProvider == null)
						{
							innerSqlVideoProvider = new SqlVideoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}

				return innerSqlVideoProvider;
			}
		}		

		/// <summary>
		/// Gets the current SqlVideoProvider instance.
		/// </summary>
		public SqlVideoProvider SqlVideoProvider
		{
			get {return VideoProvider as SqlVideoProvider;}
		}
		#endregion
		
		#region Data Access Methods

		/// <summary>
		/// Execute a command DBCommand (that return no resultset) against the database.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns></returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
            // A fresh SqlDatabase is built on every call from the connection string as it stands
            // at that moment, so a change made through the ConnectionString setter takes effect
            // here at once. The lazily built table providers keep the value they were created
            // with. The library assigns parameterValues to the stored procedure's parameters by
            // position, so their count and order must match the procedure.
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			return _database.ExecuteNonQuery(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a command DBCommand (that return no resultset and takes no parameter) against the provider specified in the transaction.
		/// </summary>
		/// <param name="transactionManager"></param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns></returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // This overload builds a separate SqlDatabase but passes the transaction object, so
            // the command runs on that transaction's connection. A null transactionManager fails
            // here with NullReferenceException.
            return _database.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
        /// <summary>
		/// Execute a DbCommand (that return no resultset) against the database.
		/// </summary>
		/// <param name="commandWrapper">The command to execute. Parameters should be already initialized</param>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            _database.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Execute a DbCommand (that return no resultset and takes no parameter) against the provider specified in the transaction.
		/// </summary>
		/// <param name="transactionManager"></param>
		/// <param name="commandWrapper">The command to execute. Parameters should be already initialized</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // The command joins the transaction's connection. Parameters already set on
            // commandWrapper are sent unchanged.
            _database.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Execute a SqlCommand (that return no resultset) against the database.
		/// </summary>
		/// <param name="commandType">The type of the command, can be Text, TableDirect, or StoredProcedure.</param>
		/// <param name="commandText">The SQL command to execute, can be T-SQL or Stored Procedure name (if StoredProceduresOnly enforcement is OFF) or table name for TableDirect command.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            return _database.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Execute a SqlCommand (that return no resultset and takes no parameter) against the provided transaction.
		/// </summary>
		/// <param name="transactionManager">A valid transaction object.</param>
		/// <param name="commandType">The type of the command, can be Text, TableDirect, or StoredProcedure.</param>
		/// <param name="commandText">The SQL command to execute, can be T-SQL or Stored Procedure name (if StoredProceduresOnly enforcement is OFF) or table name for TableDirect command.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// The transactional overloads from here on use the Database held by the
			// TransactionManager, so the transaction's connection settings apply, not this
			// provider's current connection string.
			Database database = transactionManager.Database;
            return database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}


        /// <summary>
		/// Execute a DBCommand (that returns a resultset) against the database.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>A IDataReader containing the results.</returns>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // Without a transaction the library opens its own connection and ties its lifetime to
            // the reader. The caller must close or dispose the reader, or the connection stays
            // open.
            return _database.ExecuteReader(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a DBCommand (that returns a resultset) against the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>A IDataReader containing the results.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Database database = transactionManager.Database;
			// The reader runs on the transaction's connection, which must stay open and
			// uncommitted until the reader has been read and closed.
			return database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a DbCommand (that returns a resultset and takes no parameter) against the database.
		/// </summary>
		/// <param name="commandWrapper">The command to execute. Parameters should be initialized.</param>
		/// <returns>A IDataReader containing the results.</returns>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // The caller must dispose the returned reader, which releases the connection it holds.
            return _database.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Execute a DbCommand (that returns a resultset and takes no parameter) against the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandWrapper">The command to execute. Parameters should be initialized.</param>
		/// <returns>A IDataReader containing the results.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database database = transactionManager.Database;
			return database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

        /// <summary>
		/// Executes the command against the database with the specified command type and command text.
		/// </summary>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            return _database.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// Executes the command against the specified transaction with the specified command type and command text.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			Database database = transactionManager.Database;
			return database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}


		/// <summary>
		/// Execute a DBCommand (that return a resultset) against the database.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>A System.Data.DataSet object.</returns>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // The DataSet is fully filled before this returns, so no connection stays open
            // afterwards.
            return _database.ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns a resultset) against the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>A System.Data.DataSet object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Database database = transactionManager.Database;
			return database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a DbCommand (that return a resultset and takes no parameter) against the database.
		/// There are three cases:
		/// 1. If you have called DbCommand.Prepare() method, then it call ExecutePrepared.
		/// 2. If transaction is specified, then Transaction.Connection will be used to execute the command.
		/// 3. In all other cases, a new connection will be used.
		/// </summary>
		/// <param name="commandWrapper">The command to execute.</param>
		/// <returns>A System.Data.DataSet object.</returns>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // Parameters already set on commandWrapper are used as they stand. Nothing here adds
            // or clears them.
            return _database.ExecuteDataSet(commandWrapper);
		}

		/// <summary>
		/// Execute a SqlCommand (that return a resultset and takes no parameter) against the database.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandWrapper">The command to execute.</param>
		/// <returns>A System.Data.DataSet object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database database = transactionManager.Database;
			return database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}



        /// <summary>
		/// Executes the SqlCommand against the database with the specified command type and command text.
		/// </summary>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            return _database.ExecuteDataSet(commandType, commandText);
		}

		/// <summary>
		/// Executes the SqlCommand against the database with the specified command type and command text.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			Database database = transactionManager.Database;
			return database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}
		
		/// <summary>
		/// Execute a DBCommand that return a resultset of 1 column (an IEnumerable) against the database.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>An IEnumerable object.</returns>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            // Only the first column of the first row is returned. The result is null when there
            // are no rows and DBNull.Value when that cell holds SQL NULL, so callers should check
            // both before converting.
            return _database.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a DbCommand that returns a resultset of 1 column (an IEnumerable) against the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects to be assigned as the input values of the stored procedure.</param>
		/// <returns>An IEnumerable object.</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Database database = transactionManager.Database;
			// The same transaction rules apply as for the other transactional overloads. The
			// command runs on the TransactionManager's open connection and transaction.
			return database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a DbCommand that return a resultset of 1 column (an IEnumerable) against the database.
		/// </summary>
		/// <param name="commandWrapper">The command to execute.</param>
		/// <returns>An IEnumerable object.</returns>
		public override object ExecuteScalar(DbCommand commandWrapper)
		{
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            return _database.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Execute a DbCommand that return a resultset of 1 column (an IEnumerable) against the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandWrapper">The command to execute.</param>
		/// <returns>An IEnumerable object.</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database database = transactionManager.Database;
			return database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}

		
		/// <summary>
		/// Executes the SqlCommand against the database with the specified command type and command text.
		/// </summary>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override object ExecuteScalar(CommandType commandType, string commandText)
		{
            // commandText runs as given with no parameters, so any values in it must already be
            // part of the text.
            var _database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
            return _database.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Executes the SqlCommand against the specified transaction with the specified command type and command text.
		/// </summary>
		/// <param name="transactionManager">A valid TransactionManager object.</param>
		/// <param name="commandType"></param>
		/// <param name="commandText"></param>		
		/// <returns></returns>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			Database database = transactionManager.Database;
			return database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}

		
		#endregion
	}
}
