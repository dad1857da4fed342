using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL Server implementation of the GiangViens table in the database.
	/// </summary>
	public abstract class SqlGiangVienProviderBase : GiangVienProviderBase
	{
	    #region Declared variables

	    private string _connectionString;
	    private bool _useStoredProcedure;
	    private string _providerInvariantName;

	    #endregion

		#region Constructors

		public SqlGiangVienProviderBase()
		{
			// Constructor
		}
		public SqlGiangVienProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
	        // Constructor
	        _connectionString = connectionString;
	        _useStoredProcedure = useStoredProcedure;
	        _providerInvariantName = providerInvariantName;
		}
        #endregion

	    #region Public properties

	    /// <summary>
	    /// 	Gets the current connection string.
	    /// </summary>
	    /// <value>The connection string.</value>
	    public string ConnectionString
		{
            get { return _connectionString; }
            set { _connectionString = value; }
		}

	    /// <summary>
	    /// 	Gets a value indicating whether to use stored procedures or not.
	    /// </summary>
	    /// <value>
        /// <c>true</c> if to use stored procedures; otherwise, <c>false</c>.
	    /// </value>
	    public bool UseStoredProcedure
		{
            get { return _useStoredProcedure; }
            set { _useStoredProcedure = value; }
		}

	    /// <summary>
	    /// 	Gets the current providers invariant name.
	    /// </summary>
	    /// <value>The name of the provider invariant.</value>
	    public string ProviderInvariantName
		{
            get { return _providerInvariantName; }
            set { _providerInvariantName = value; }
		}

	    #endregion
		
		#region Delete Methods

		/// <summary>
		///  Deletes a row from the GiangViens table. Returns true if deletion is successful.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// Create instance of the database class.
			Database database = new SqlDatabase(_connectionString);
			// The same call serves both modes: with stored procedures off, GetCommandWrapper
			// builds a text command under this procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Delete", _useStoredProcedure);
			
					database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			string entKey;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}			

			// EntLib Modification
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the type and Id so it matches the key used when the entity
				// was first tracked. Tracking stops even when zero rows were deleted.
				entKey = EntityLocator.ConstructKeyFromPkItems(typeof(GiangVien),_id);
				EntityManager.StopTracking(entKey);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));			
	
			// Zero affected rows means no row had this Id; that is reported as false, not an
			// exception.
			if (results == 0)
			{
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
        /// 	Returns an IDataReader based on an arbitraty filter expression.
        /// </summary>
		/// <param name="whereClause">Filter expression</param>
		/// <param name="start">Optional paging start</param>
		/// <param name="pageLength">Optional paging pageLength</param>
		/// <param name="count">Optional paging total row count</param>
		/// <returns>A typed collection of GiangVien object.</returns>
		public override TList<GiangVien> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
            // Create instance of the database class.
			count = -1;
     		// A where clause holding a semicolon yields an empty list instead of an exception, and
     		// count stays -1.
     		if(whereClause.IndexOf(";") > -1)
     			return new TList<GiangVien>();  // invalid where clause
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Find", _useStoredProcedure);
			
			bool _searchUsingOR = false;
			// The search mode is a single flag for the whole clause: one " OR " anywhere switches
			// every criterion to OR. IndexOf > 0 means an " OR " at the very start does not count.
			if(whereClause.IndexOf(" OR ") > 0)
				_searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NhomKyNang", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenGiangVien", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);

            // Both joiners become '|' so the clause splits into criteria. Only upper-case,
            // space-padded " AND " and " OR " are recognised; lower-case joiners stay inside a
            // criterion and make its value wrong or cause the ArgumentException below.
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");	
            // Lower-casing happens after the split, so column names match case-insensitively, but
            // every value is lower-cased too. For example "TenGiangVien = 'An'" sends "an".
            string[] arCriteria = whereClause.ToLower().Split(new Char[] { '|' });
            char[] trimChars = new char[]{'='};
	            foreach (string arCrit in arCriteria)
	            {
					// Each branch checks for the name followed by a space or '=', so a column
					// whose name begins with another's, such as "idx", is not mistaken for "id".
					// Remove(0, n) cuts exactly the name's length (2 for "id", 10 for
					// "nhomkynang"), then strips spaces, a leading '=', and surrounding single
					// quotes. Only '=' is understood; any other operator stays in the value. A
					// repeated column overwrites the earlier value.
					if(arCrit.Trim().StartsWith("id ") || arCrit.Trim().StartsWith("id="))
						database.SetParameterValue(commandWrapper, "@Id", arCrit.Trim().Remove(0, 2).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("nhomkynang ") || arCrit.Trim().StartsWith("nhomkynang="))
						database.SetParameterValue(commandWrapper, "@NhomKyNang", arCrit.Trim().Remove(0, 10).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("tengiangvien ") || arCrit.Trim().StartsWith("tengiangvien="))
						database.SetParameterValue(commandWrapper, "@TenGiangVien", arCrit.Trim().Remove(0, 12).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("tomtat ") || arCrit.Trim().StartsWith("tomtat="))
						database.SetParameterValue(commandWrapper, "@TomTat", arCrit.Trim().Remove(0, 6).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("anhdaidien ") || arCrit.Trim().StartsWith("anhdaidien="))
						database.SetParameterValue(commandWrapper, "@AnhDaiDien", arCrit.Trim().Remove(0, 10).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("ngaycapnhat ") || arCrit.Trim().StartsWith("ngaycapnhat="))
						database.SetParameterValue(commandWrapper, "@NgayCapNhat", arCrit.Trim().Remove(0, 11).Trim().TrimStart(trimChars).Trim().Trim('\''));
					else if(arCrit.Trim().StartsWith("trangthai ") || arCrit.Trim().StartsWith("trangthai="))
						database.SetParameterValue(commandWrapper, "@TrangThai", arCrit.Trim().Remove(0, 9).Trim().TrimStart(trimChars).Trim().Trim('\''));					
					else
						throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + arCrit);
	            }
				// Parameters are filled before execution, so an unknown criterion throws before
				// any database call.
				IDataReader reader = null;
				TList<GiangVien> rows = new TList<GiangVien>();
				try
				{
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					
					// Paging is applied while reading the rows; the total row count, if sent,
					// comes from a second result set. Without one, count stays -1.
					GiangVienProviderBaseCore.Fill(reader, rows, start, pageLength);
					// get the count out of the batch
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
					
					this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				return rows;
		}
		
		/// <summary>
        /// 	Gets rows from the datasource based on the Parameters provided
        /// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="parameters">Relevant <see cref="SqlFilterParameter"/> that will be used to create the SQL WHERE clause</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set</param>
		/// <param name="start">Indicates index of first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>TList of GiangVien, filled with rows from the GiangViens datasource.</returns> 
		public override TList<GiangVien> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		   // A null collection is treated as no filters, so the dynamic procedure runs unfiltered.
		   SqlFilterParameterCollection filters = null;
			if (parameters == null)
				filters = new SqlFilterParameterCollection();
			else
				filters = parameters.GetParameters();
			// Create instance of the database object to get the command object
			Database  database = new SqlDatabase(_connectionString);
			// Create command object from stored procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Find_Dynamic", typeof(GiangVienColumn), filters, orderBy, start , pageLength);
			// Add parameters from SqlFilterParameters collection
			for (int i = 0; i < filters.Count; i++)
			{
				SqlFilterParameter filter = filters[i];
				// Each filter's name must match a placeholder that GetCommandWrapper wrote into
				// the generated command, or execution fails.
				database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}
			TList<GiangVien> rows = new TList<GiangVien>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is applied server-side by the generated command, so every returned row is
				// kept here. count falls back to the rows read when no count result set follows.
				GiangVienProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}		
			
			return rows;
		}

		#endregion

		#region GetAll Methods
		
		/// <summary>
		///   Gets All rows from the GiangViens table.
		/// </summary>
		/// <returns>Returns a typed collection of VALLAVIO.Entities.GiangVien objects.</returns>
		public override TList<GiangVien> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database database = new SqlDatabase(_connectionString);
			
			// This call has no parameters, so paging depends entirely on Fill, and every row is
			// streamed from the server.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Get_List", _useStoredProcedure);
			
			
			IDataReader reader = null;
			TList<GiangVien> rows = new TList<GiangVien>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

			
				// count is -1 unless the command returns a second result set with a total.
				GiangVienProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Get results
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));			
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region GetPaged Methods
	
		/// <summary>
		///   Gets a page of rows from the GiangViens table.
		/// </summary>
		/// <returns>Returns a typed collection of VALLAVIO.Entities.GiangVien objects.</returns>
		public override TList<GiangVien> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_GetPaged", _useStoredProcedure);
		
			// replace the PageIndex parameter name to handle SQL83 conflict
			if(commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
            
			// whereClause and orderBy are passed as strings for the procedure to use. start is
			// sent as a page index, not a row offset.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<GiangVien> rows = new TList<GiangVien>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The server has already cut the page, so every row is read. count falls back to
				// the page size read unless a total result set follows.
				GiangVienProviderBaseCore.Fill(reader, rows, 0, int.MaxValue );
				// Get results
				count = rows.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));	
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		#endregion

		#region GetById Methods
		
		/// <summary>
		/// 	Gets a row from the GiangViens table using the specified <paramref name="_id"/> primary key value criteria.
		/// </summary>
		/// <returns>Returns an instance of the VALLAVIO.Entities.GiangVien class.</returns>
		/// <remarks>Based on primary key member <see cref='VALLAVIO.Entities.GiangVien.Id'/>.</remarks>
		public override GiangVien GetById(TransactionManager transactionManager,  int _id, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_GetById", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			IDataReader reader = null;
			TList<GiangVien> rows = new TList<GiangVien>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				GiangVienProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Get results
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));			
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			
			// Zero rows yields null and more than one throws, so callers must handle null for a
			// missing key. Note that start and pageLength apply to the read, so a start past 0
			// returns null even when the row exists.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class."); 
		}
		#endregion
		
		#region BulkInsert
   		/// <summary>
   		/// Bulk insert given list
   		/// </summary>
   		/// <param name="transactionManager"><see cref="TransactionManager" /> object</param>
   		/// <param name="entities">List to insert</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<GiangVien> entities)
		{
			#region Create bulk copy object
			SqlBulkCopy bulkCopy = null;
			// Create db wrapper based on transaction or pure connection string
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// The 'as' casts give null if the transaction is not SQL Server, and SqlBulkCopy
				// would then be built with a null connection.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}			
			// The timeout is in seconds (six minutes) for the whole WriteToServer call.
			bulkCopy.BulkCopyTimeout = 360;
			#endregion
			
			#region Setup destination table
			// The destination is table "GiangVien", not the procedure-name prefix, and its columns
			// must match the mappings below.
			bulkCopy.DestinationTableName = "GiangVien";

			// Create the table definition
			DataTable dataTable = new DataTable();

			// Add columns that need processing
			DataColumn Id = dataTable.Columns.Add(@"Id", typeof(int));
			// These nullability flags make DataRow rejection happen in memory before sending. Only
			// AnhDaiDien may be null, so an entity with a null value elsewhere throws when it is
			// assigned to the row.
			Id.AllowDBNull = false;
			DataColumn NhomKyNang = dataTable.Columns.Add(@"NhomKyNang", typeof(string));
			NhomKyNang.AllowDBNull = false;
			DataColumn TenGiangVien = dataTable.Columns.Add(@"TenGiangVien", typeof(string));
			TenGiangVien.AllowDBNull = false;
			DataColumn TomTat = dataTable.Columns.Add(@"TomTat", typeof(string));
			TomTat.AllowDBNull = false;
			DataColumn AnhDaiDien = dataTable.Columns.Add(@"AnhDaiDien", typeof(string));
			// A null AnhDaiDien is passed straight to the row and may be rejected; an empty column
			// needs DBNull.Value.
			AnhDaiDien.AllowDBNull = true;
			DataColumn NgayCapNhat = dataTable.Columns.Add(@"NgayCapNhat", typeof(DateTime));
			NgayCapNhat.AllowDBNull = false;
			DataColumn TrangThai = dataTable.Columns.Add(@"TrangThai", typeof(bool));
			TrangThai.AllowDBNull = false;

			// Create Column Maps
			bulkCopy.ColumnMappings.Add(@"Id", @"Id");
			bulkCopy.ColumnMappings.Add(@"NhomKyNang", @"NhomKyNang");
			bulkCopy.ColumnMappings.Add(@"TenGiangVien", @"TenGiangVien");
			bulkCopy.ColumnMappings.Add(@"TomTat", @"TomTat");
			bulkCopy.ColumnMappings.Add(@"AnhDaiDien", @"AnhDaiDien");
			bulkCopy.ColumnMappings.Add(@"NgayCapNhat", @"NgayCapNhat");
			bulkCopy.ColumnMappings.Add(@"TrangThai", @"TrangThai");
			#endregion
			
			#region Parse Entities and build DataTable
			foreach (GiangVien entity in entities)
			{
				// Only entities in the Added state are copied; modified, deleted or unchanged ones
				// are silently ignored.
				if (entity.EntityState != EntityState.Added)
				{
					// nothing to do here, move to the next entity
					continue;
				}
				DataRow row = dataTable.NewRow();
				// Id is copied from the entity as is, so bulk-inserted rows carry their own key
				// values; without KeepIdentity in the options, an identity column would assign new
				// values instead.
				row["Id"] = entity.Id;
				row["NhomKyNang"] = entity.NhomKyNang;
				row["TenGiangVien"] = entity.TenGiangVien;
				row["TomTat"] = entity.TomTat;
				row["AnhDaiDien"] = entity.AnhDaiDien;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				row["TrangThai"] = entity.TrangThai;

				// push the row
				dataTable.Rows.Add(row);
			}
			#endregion

			#region Write DataTable to server
			// WriteToServer
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Closing also closes the connection the copy opened itself from the connection string.
				bulkCopy.Close();
			}
			#endregion
			
			#region Cleanup
			// Reset EntityState on inserted records
			foreach (GiangVien entity in entities)
			{
				// The state is checked again because AcceptChanges is reached only after
				// WriteToServer succeeds. If the write throws, no entity is marked accepted and
				// the call can be retried.
				if (entity.EntityState != EntityState.Added)
				{
					// nothing to do here, move to the next entity
					continue;
				}
				entity.AcceptChanges();
			}
			#endregion
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a VALLAVIO.Entities.GiangVien object using a Transaction.
		/// </summary>
		/// <param name="entity">The VALLAVIO.Entities.GiangVien object to insert.</param>
		/// <remarks>
		/// 	After the <see cref="Insert(TransactionManager,IEntity)">Insert</see> method is called, the entity's Id properties can be accessed
		/// 	for any Identity fields that were modified by the stored procedure.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, VALLAVIO.Entities.GiangVien entity)
		{
			// Create an instance of the database class.
			Database database = new SqlDatabase(_connectionString);			

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Insert", _useStoredProcedure);
			
		
			
			// @Id is output only and size 4 bytes for an Int32; the procedure returns the new key
			// in it.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@NhomKyNang", DbType.AnsiString, entity.NhomKyNang);
			database.AddInParameter(commandWrapper, "@TenGiangVien", DbType.String, entity.TenGiangVien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			// Execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
									
			// Retrieve output parameter value(s)
			object _egiangvienId = database.GetParameterValue(commandWrapper, "@Id");
			// The cast throws InvalidCastException if the procedure leaves @Id as DBNull.
			entity.Id = (int)_egiangvienId; 
			

			// EntLib Modification
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any non-zero affected row count becomes true; with SET NOCOUNT ON in the procedure,
			// results may be -1, which still reads as true.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates a row in the VALLAVIO.Entities.GiangVien class using a Transaction.
		///</summary>
		/// <remarks>
		///	Please note the primary key(s) for this object are not updatable, they represent the criteria and are not part of the actual update statement.
		/// </remarks>
		/// <param name="entity">The VALLAVIO.Entities.GiangVien object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, VALLAVIO.Entities.GiangVien entity)
		{
			// Create an instance of the database class.
			Database database = new SqlDatabase(_connectionString);			

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiangVien_Update", _useStoredProcedure);
			
		
			// Id is only the row selector; it is never changed by the update.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@NhomKyNang", DbType.AnsiString, entity.NhomKyNang);
			database.AddInParameter(commandWrapper, "@TenGiangVien", DbType.String, entity.TenGiangVien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);

            int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			// Execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// EntLib Modification
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// EntLib Modification
			entity.AcceptChanges();			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
