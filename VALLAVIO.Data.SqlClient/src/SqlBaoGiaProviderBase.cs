using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using VALLAVIO.Entities;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;

namespace VALLAVIO.Data.SqlClient
{	
	///<summary>
	/// The SqlClient data provider class for the BaoGia_ObjectType entity.
	///</summary>		
	public abstract partial class SqlBaoGiaProviderBase : BaoGiaProviderBase
	{
		#region Private Variables
		
		private string _connectionString = null;
		private bool _useStoredProcedure;
		private string _providerInvariantName = null;
		#endregion
		#region Ctor

		public SqlBaoGiaProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the SqlBaoGiaProviderBase class with the specified settings.
		///</summary>
		/// <param name="connectionString">Specifies the connection string of the SQL Database.</param>
		/// <param name="useStoredProcedure">Specifies if the Database has Stored Procedure set or not. true if it has stored procedures or false otherwise.</param>
		/// <param name="providerInvariantName">Specifies the provider invariant name which could be either System.Data.SqlClient or System.Data.OleDb</param>
		public SqlBaoGiaProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion 
		
		#region Properties
		
		///<summary>
		/// Returns the connection string to the datasource.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		///<summary>
		/// Specifies if the SqlClient provider should use stored procedure or dynamic sql. if true SPs are used else dynamic sql are generated on fly.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		///<summary>
		/// Specifies the provider invariant name, it could be either System.Data.SqlClient or System.Data.OleDb.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Delete Methods

		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Delete", _useStoredProcedure);
			_database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			#region EntityTracking
			
			// Tracking for the key is stopped after the delete whether or not a row was affected,
			// so a stale cached instance is not handed out later.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityCacheKey = VALLAVIO.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(BaoGia), _id);
				EntityManager.StopTracking(entityCacheKey);
			}
			#endregion
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means nothing matched the key; any positive count converts to
			// true.
			if(results == 0) 
			{
			 return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		///<summary>
		/// Gets a collection of BaoGia objects from the database, based on a filter & paged using values that have been passed in as method parameters.
		/// This type of builder allow to lookup values between a start and pageLength value. i.e. Return customers at index 100 and 200 only.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return:</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override VALLAVIO.Entities.TList<BaoGia> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the filter returns an empty list instead of querying, so a
			// value containing ';' can never be matched here; count stays -1 in that case.
			if (whereClause.IndexOf(";") > -1)
                return new VALLAVIO.Entities.TList<BaoGia>();
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// The whole search is treated as OR as soon as one " OR " appears after position zero;
			// a filter cannot mix AND and OR, and every split criterion is sent under that single
			// mode.
			if(whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			_database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so the procedure can ignore columns the
			// caller did not mention; a repeated criterion for the same column overwrites the
			// earlier value.
			_database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@IdLoaiBaoGia", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@TenBaoGia", DbType.String, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@DuongDan", DbType.AnsiString, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@IdLoaiTepTin", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			// Criteria are split on " AND " and " OR " only when surrounded by single spaces and
			// matched case-sensitively, so "and"/"or" in lower case or without spaces stay inside
			// one criterion and usually fail the prefix checks below with an ArgumentException.
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ", "|");
			// Lower-casing happens after splitting on the connectors but before values are
			// extracted, so string values such as names and paths reach the procedure in lower
			// case.
			string[] criterias = whereClause.ToLower().Split(new char[]{'|'});
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			foreach(string crit in criterias)
			{
				// Each branch accepts either "name " or "name=" so that "id = 5" and "id=5" both
				// match; the trailing space in the first test keeps "id" from matching longer
				// names such as "idloaibaogia".
				if(crit.Trim().StartsWith("id ")  || crit.Trim().StartsWith("id="))
				{
					// The Remove count must equal the column name length (2 for "id"); after it, a
					// leading '=' and then surrounding single quotes are trimmed, so "id = '5'"
					// yields "5". Operators other than '=' such as "<" or "like" are not stripped
					// and end up in the value.
					_database.SetParameterValue(commandWrapper, "@Id", crit.Trim().Remove(0,2).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("idloaibaogia ")  || crit.Trim().StartsWith("idloaibaogia="))
				{
					// 12 is the length of "idloaibaogia"; changing a column name means changing
					// this count with it.
					_database.SetParameterValue(commandWrapper, "@IdLoaiBaoGia", crit.Trim().Remove(0,12).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("tenbaogia ")  || crit.Trim().StartsWith("tenbaogia="))
				{
					_database.SetParameterValue(commandWrapper, "@TenBaoGia", crit.Trim().Remove(0,9).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("duongdan ")  || crit.Trim().StartsWith("duongdan="))
				{
					_database.SetParameterValue(commandWrapper, "@DuongDan", crit.Trim().Remove(0,8).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("idloaiteptin ")  || crit.Trim().StartsWith("idloaiteptin="))
				{
					// 12 is the length of "idloaiteptin".
					_database.SetParameterValue(commandWrapper, "@IdLoaiTepTin", crit.Trim().Remove(0,12).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("ngaycapnhat ")  || crit.Trim().StartsWith("ngaycapnhat="))
				{
					// 11 is the length of "ngaycapnhat"; the value is passed as the trimmed
					// string, so its conversion to DateTime depends on the parameter's type
					// handling and current culture.
					_database.SetParameterValue(commandWrapper, "@NgayCapNhat", crit.Trim().Remove(0,11).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(crit.Trim().StartsWith("trangthai ")  || crit.Trim().StartsWith("trangthai="))
				{
					_database.SetParameterValue(commandWrapper, "@TrangThai", crit.Trim().Remove(0,9).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else 
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + crit);
			}

			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows ));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				// Paging here is applied client-side by Fill over the returned rows, so the
				// procedure is expected to return the full match set and, optionally, a second
				// result set holding the total count.
				Fill(reader, rows, start, pageLength);
				// The total count comes only from a second result set; when the procedure returns
				// none, count stays -1 rather than the number of rows read.
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows ));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}

		///<summary>
		/// Gets a collection of BaoGia objects from the database, based on a filter & paged using values that have been passed in as method parameters.
		/// This type of builder allow to lookup values between a start and pageLength value. i.e. Return customers at index 100 and 200 only.
		/// Support unlimited parameters!
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A list of filter parameters.</param>
		/// <param name="orderBy">A clause that spedifies the sort order.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return:</param>
		/// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override VALLAVIO.Entities.TList<BaoGia> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection parms = null;
			if (parameters != null)
				parms = parameters.GetParameters();
			else
				parms = new SqlFilterParameterCollection();
			SqlDatabase _database = new SqlDatabase(_connectionString);
			// Filter values are bound as parameters in the loop below instead of being inlined,
			// and the parameter names must match those the command builder placed in its text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Find_Dynamic", typeof(BaoGiaColumn), parms, orderBy, start, pageLength);

			for (int i=0; i< parms.Count; i++) 
			{
				SqlFilterParameter param = parms[i];
				_database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
			
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows ));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				// The dynamic command already pages on the server, so every returned row is kept;
				// count starts as the rows read and is replaced by a server total when a second
				// result set exists.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
			if (reader.NextResult())
			{
				if (reader.Read())
				{
					//Get total count
					count = reader.GetInt32(0);
				}
			}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows ));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}
		
		#endregion
		#region GetAll Methods

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override VALLAVIO.Entities.TList<BaoGia> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}
		
		#endregion
		#region GetPaged Methods

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override VALLAVIO.Entities.TList<BaoGia> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_GetPaged", _useStoredProcedure);
			
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For dynamically generated text, the page-index placeholder gets an 8-hex-digit
				// random suffix so that name stays unique within the batch, presumably to avoid
				// clashes with other statements in the same text.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			_database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, not as a row offset, so the procedure decides how
			// index and size map to rows.
			_database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			_database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				// The procedure returns only the requested page, so all rows are kept; count falls
				// back to the page's row count if no total is returned.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}
		
		#endregion
		#region Get By Foreign Key Functions
				
		///<summary>
		///	Gets BaoGia objects from the datasource by Foreign Key ChiTietBaoGia_IdLoaiBaoGia1 constraint.
		/// This type of builder allow to lookup values between a start and pageLength value. i.e. Return customers at index 100 and 200 only.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiBaoGia"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return:</param>
		/// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override TList<BaoGia> GetByIdLoaiBaoGia(TransactionManager transactionManager, int _idLoaiBaoGia, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_GetByIdLoaiBaoGia", _useStoredProcedure);
			_database.AddInParameter(commandWrapper, "@IdLoaiBaoGia", DbType.Int32, _idLoaiBaoGia);
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiBaoGia", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiBaoGia", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}
		
		///<summary>
		///	Gets BaoGia objects from the datasource by Foreign Key ChiTietBaoGia_IdLoaiTepTin1 constraint.
		/// This type of builder allow to lookup values between a start and pageLength value. i.e. Return customers at index 100 and 200 only.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiTepTin"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return:</param>
		/// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of BaoGia objects.</returns>
		public override TList<BaoGia> GetByIdLoaiTepTin(TransactionManager transactionManager, int _idLoaiTepTin, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_GetByIdLoaiTepTin", _useStoredProcedure);
			_database.AddInParameter(commandWrapper, "@IdLoaiTepTin", DbType.Int32, _idLoaiTepTin);
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiTepTin", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiTepTin", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			return rows;
		}
		
		#endregion
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query.</param>
		/// <returns>Returns an instance of BaoGia, or null if no row matches.</returns>
		public override VALLAVIO.Entities.BaoGia GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_GetById", _useStoredProcedure);
			_database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			IDataReader reader = null;
			TList<BaoGia> rows = new TList<BaoGia>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				// GetById still runs through Fill's paging, so a start past zero or a pageLength
				// of zero can return null even when the row exists.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						//Get total count
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;}
			// More than one row for a primary key is treated as corrupt data and raises
			// DataException rather than returning the first match.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
	
		#region Other Functions

        /// <summary>
        ///		Inserts the added VALLAVIO.Entities.BaoGia objects using a SqlBulkCopy object
        /// </summary>
        /// <param name="entities">A VALLAVIO.Entities.BaoGia List</param>
        public override void BulkInsert(TransactionManager transactionManager, VALLAVIO.Entities.TList<BaoGia> entities)
        {
			SqlBulkCopy bulkCopy = null;
            // Bulk copy joins the caller's transaction only when it is open; a manager that is
            // present but closed falls back to a separate connection, so those rows are not rolled
            // back with it.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
                // CheckConstraints makes the server enforce check and foreign-key constraints
                // during the copy, which bulk copy skips by default.
                bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
            }
            else
            {
                bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
            }
            // Timeout is 360 seconds for the whole copy, much longer than the usual command
            // default, to allow large batches.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "BaoGia";

            DataTable schemaTable = new DataTable();
            DataColumn myDataColumn = null;

            // Id is copied explicitly, but without SqlBulkCopyOptions.KeepIdentity an identity
            // column on the server assigns its own values and ignores these.
            myDataColumn = schemaTable.Columns.Add("Id", typeof(int));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("IdLoaiBaoGia", typeof(int));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("TenBaoGia", typeof(string));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("DuongDan", typeof(string));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("IdLoaiTepTin", typeof(int));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("NgayCapNhat", typeof(DateTime));
            myDataColumn.AllowDBNull = false;
            myDataColumn = schemaTable.Columns.Add("TrangThai", typeof(bool));
            myDataColumn.AllowDBNull = false;

            // Mappings are by name, so the DataTable column names must match the server table's
            // column names exactly.
            bulkCopy.ColumnMappings.Add("Id", "Id");
            bulkCopy.ColumnMappings.Add("IdLoaiBaoGia", "IdLoaiBaoGia");
            bulkCopy.ColumnMappings.Add("TenBaoGia", "TenBaoGia");
            bulkCopy.ColumnMappings.Add("DuongDan", "DuongDan");
            bulkCopy.ColumnMappings.Add("IdLoaiTepTin", "IdLoaiTepTin");
            bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
            bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");

            // Create a table with some rows. 
            foreach (BaoGia entity in entities)
            {
                // Only entities in the Added state are copied; modified or deleted ones in the
                // same list are left untouched and keep their state.
                if (entity.EntityState != EntityState.Added) 
                {
                    continue;
                }
                DataRow newRow = schemaTable.NewRow();
                newRow["Id"] = entity.Id;
                newRow["IdLoaiBaoGia"] = entity.IdLoaiBaoGia;
                newRow["TenBaoGia"] = entity.TenBaoGia;
                newRow["DuongDan"] = entity.DuongDan;
                newRow["IdLoaiTepTin"] = entity.IdLoaiTepTin;
                newRow["NgayCapNhat"] = entity.NgayCapNhat;
                newRow["TrangThai"] = entity.TrangThai;
                schemaTable.Rows.Add(newRow);
            }

            // If WriteToServer throws, the loop below never runs, so no entity is marked as
            // accepted.
            try
            {
                bulkCopy.WriteToServer(schemaTable);
            }
            finally
            {
                // Closing also closes the connection the copy opened itself from the connection string.
                bulkCopy.Close();
            }

            //Call AcceptChanges() to reset the RowsState.
            foreach (BaoGia entity in entities)
            {
                if (entity.EntityState != EntityState.Added)
                {
                    continue;
                }
                entity.AcceptChanges();
            }
        }

		public override bool Insert(TransactionManager transactionManager, VALLAVIO.Entities.BaoGia entity)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Insert", _useStoredProcedure);
			// Id is an output parameter filled by the procedure; the 4 is the byte size of an
			// Int32.
			_database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			_database.AddInParameter(commandWrapper, "@IdLoaiBaoGia", DbType.Int32, entity.IdLoaiBaoGia);
			_database.AddInParameter(commandWrapper, "@TenBaoGia", DbType.String, entity.TenBaoGia);
			_database.AddInParameter(commandWrapper, "@DuongDan", DbType.AnsiString, entity.DuongDan);
			_database.AddInParameter(commandWrapper, "@IdLoaiTepTin", DbType.Int32, entity.IdLoaiTepTin);
			_database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			_database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			object _Id = _database.GetParameterValue(commandWrapper, "@Id");
			// The direct cast assumes the procedure always sets @Id; a DBNull value throws
			// InvalidCastException here after the row is already written.
			entity.Id = (int)_Id;
		
			// AcceptChanges follows the Id assignment so the entity is marked unchanged only after
			// it carries its database key.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
            return Convert.ToBoolean(results);
		}
		
		public override bool Update(TransactionManager transactionManager, VALLAVIO.Entities.BaoGia entity)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, @"dbo.BaoGia_Update", _useStoredProcedure);
			_database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			_database.AddInParameter(commandWrapper, "@IdLoaiBaoGia", DbType.Int32, entity.IdLoaiBaoGia);
			_database.AddInParameter(commandWrapper, "@TenBaoGia", DbType.String, entity.TenBaoGia);
			_database.AddInParameter(commandWrapper, "@DuongDan", DbType.AnsiString, entity.DuongDan);
			_database.AddInParameter(commandWrapper, "@IdLoaiTepTin", DbType.Int32, entity.IdLoaiTepTin);
			_database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			_database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if(transactionManager != null)
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
			results = Utility.ExecuteNonQuery(_database, commandWrapper);
			// Tracking is stopped using the entity's current key so the next load fetches fresh
			// values instead of a cached copy.
			if (DataRepository.Provider.EnableEntityTracking)
			EntityManager.StopTracking(entity.EntityTrackingKey);
			// The entity is marked unchanged even when zero rows were updated; the false return is
			// the only sign that no row matched.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
            return Convert.ToBoolean(results);
		}
		
		#endregion	
	} // end class
	
} // end namespace
