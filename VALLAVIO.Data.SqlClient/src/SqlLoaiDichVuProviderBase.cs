/*
 * Maps LoaiDichVu entities to and from a SQL Server table through Enterprise Library's
 * SqlDatabase. It offers delete, two kinds of search, full and paged listing, lookup by key,
 * single and bulk insert, and update. Each method builds a new SqlDatabase from the stored
 * connection string and gets a command for a dbo.LoaiDichVu_* routine from
 * StoredProcedureProvider. It then runs that command on its own, or inside the caller's
 * TransactionManager when one is given. Read methods hand the reader to Fill and then look for a
 * second result set holding a total row count, and each command is bracketed by OnDataRequesting
 * and OnDataRequested.
 */
using System;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// The base class of <see cref="LoaiDichVuProviderBase"/> that provides opopulating internal objects from a database.
	/// </summary>
	public abstract class SqlLoaiDichVuProviderBase : LoaiDichVuProviderBase
	{
		#region Variable Declarations
		/// <summary>
		/// Every method reads this to build its SqlDatabase; BulkInsert also uses it to open its
		/// own connection when no open transaction is supplied.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Forwarded to StoredProcedureProvider.GetCommandWrapper by every method except the
		/// filter-collection Find, whose overload takes no such flag.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Only stored and exposed through its property; no method here reads it.
		/// </summary>
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves the connection string and invariant name null and the stored-procedure flag false
		/// until the properties below are assigned.
		/// </summary>
		public SqlLoaiDichVuProviderBase()
		{
		}

		public SqlLoaiDichVuProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// Each data method reads the field when it creates its SqlDatabase, so a change here
		/// affects only later calls.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
		
			SqlDatabase database = new SqlDatabase(_connectionString);

			// The routine name and the flag are passed together; this class leaves the form of the
			// returned command to the helper.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			// Nothing here catches, so if execution throws, neither the tracking cleanup nor
			// OnDataRequested happens.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			string cacheKey;
			// With no TransactionManager the delete runs on its own; otherwise it runs inside the
			// caller's transaction and commits or rolls back with it.
			if (transactionManager == null)
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			// The entry keyed on type and primary key is dropped even when no row was affected.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				cacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(LoaiDichVu), _id);
				EntityManager.StopTracking(cacheKey);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows gives false. Convert.ToBoolean maps every other count, negative
			// ones included, to true.
			if(results == 0)
				return false;
				
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the T-SQL statement.</param>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList"/> of <c>LoaiDichVu</c> class.</returns>
		public override TList<LoaiDichVu> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The caller gets -1 when the semicolon check returns early or no count result set
			// follows; a null whereClause throws NullReferenceException at the IndexOf call just
			// below.
			count = -1;
			// make sure we don't attempt SQL-Injection
			if (whereClause.IndexOf(";") > -1)
				return new TList<LoaiDichVu>();
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// Checked before the operators are replaced, and only in uppercase with spaces around
			// it. One OR anywhere switches the whole search to OR matching.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// All six columns start as DBNull, so any column the clause does not name reaches the
			// routine as NULL.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenLoaiDichVu", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			// Only uppercase " AND " and " OR " act as separators, because lowercasing happens
			// afterward. Every value is lowercased too, so 'ABC' is sent as "abc".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parts = whereClause.ToLower().Split('|');
			char[] equalSign = new char[]{'='};
			char[] singleQuote = new char[]{'\''};
			// Each part must begin with a known column name followed by a space or '='. A repeated
			// column overwrites the earlier value. Any other part throws ArgumentException,
			// including the single empty part an empty clause produces.
			foreach (string part in parts)
			{
				// Example: "Id = 5 AND TrangThai = 1" splits into "id = 5" and "trangthai = 1".
				// For the first part, Remove(0,2) leaves " = 5", and the trims and TrimStart('=')
				// cut that to "5", which becomes @Id; quotes around a value are stripped the same
				// way.
				if (part.Trim().StartsWith("id ") || part.Trim().StartsWith("id="))
					database.SetParameterValue(commandWrapper, "@Id", part.Trim().Remove(0,2).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (part.Trim().StartsWith("tenloaidichvu ") || part.Trim().StartsWith("tenloaidichvu="))
					database.SetParameterValue(commandWrapper, "@TenLoaiDichVu", part.Trim().Remove(0,13).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (part.Trim().StartsWith("tomtat ") || part.Trim().StartsWith("tomtat="))
					database.SetParameterValue(commandWrapper, "@TomTat", part.Trim().Remove(0,6).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (part.Trim().StartsWith("noidung ") || part.Trim().StartsWith("noidung="))
					database.SetParameterValue(commandWrapper, "@NoiDung", part.Trim().Remove(0,7).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (part.Trim().StartsWith("anhdaidien ") || part.Trim().StartsWith("anhdaidien="))
					database.SetParameterValue(commandWrapper, "@AnhDaiDien", part.Trim().Remove(0,10).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (part.Trim().StartsWith("trangthai ") || part.Trim().StartsWith("trangthai="))
					database.SetParameterValue(commandWrapper, "@TrangThai", part.Trim().Remove(0,9).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}

			IDataReader reader = null;
			TList<LoaiDichVu> rows = new TList<LoaiDichVu>();
						
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager == null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// Paging happens only through start and pageLength given to Fill; the command gets
				// no paging values.
				Fill(reader, rows, start, pageLength);
				
				// If a second result set exists, the first column of its first row holds the total
				// count; otherwise count stays -1.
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
				// The close sits in finally, so the reader is released even when Fill or an event
				// handler throws.
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the SQL parameter filters.
		/// </summary>
		/// <param name="parameters">The set of SQL filter parameters to use to query the datasource.</param>
		/// <returns>A <see cref="TList"/> of <c>LoaiDichVu"/> class.</returns>
		public override TList<LoaiDichVu> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilter = null;
			
			// A null collection is treated as no filters, which makes the search unfiltered.
			if (parameters == null)
				sqlFilter = new SqlFilterParameterCollection();
			else
				sqlFilter = parameters.GetParameters();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds the command from the column enum, the filters, the ordering and
			// the paging values, so paging is handed to the command.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Find_Dynamic", typeof( LoaiDichVuColumn ), sqlFilter, orderBy, start , pageLength);

			// Each filter becomes an input parameter with its own name, DbType and value, in
			// collection order.
			for (int i = 0; i < sqlFilter.Count; i++)
			{
				SqlFilterParameter item = sqlFilter[i];
				database.AddInParameter(commandWrapper, item.Name, item.DbType, item.GetValue());
			}
			
			TList<LoaiDichVu> rows = new TList<LoaiDichVu>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager == null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// The command already applied paging, so Fill keeps every row it returns (0
				// through int.MaxValue).
				Fill(reader, rows, 0, int.MaxValue);
				
				// Fallback when no count result set follows: for example, 10 rows returned and no
				// second set gives count 10.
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
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region Get By Foreign Key Functions
		#endregion
		
		#region Get By Index Functions
		#endregion
	
		#region GetAll Methods
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of LoaiDichVu objects.</returns>
		public override TList<LoaiDichVu> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Get_List", _useStoredProcedure);
						
			IDataReader reader = null;
			TList<LoaiDichVu> rows = new TList<LoaiDichVu>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if (transactionManager == null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// Paging is done by Fill here; the command receives no start or length.
				Fill(reader, rows, start, pageLength);
				
				// Unlike the filter-collection Find, the fallback here is -1 rather than the
				// page's row count.
				count = -1;
				if (reader.NextResult())
				{
					// Get row count
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page full of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the T-SQL statement.</param>
		/// <param name="orderBy">The ORDER BY clause of the T-SQL statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Returns a typed collection of LoaiDichVu objects.</remarks>
		public override TList<LoaiDichVu> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_GetPaged", _useStoredProcedure);
			
			// For text commands, the PAGE_INDEX token is replaced with itself plus the first 8 of
			// the 32 hex digits of a new GUID. The name therefore differs from call to call, and
			// stored-procedure commands are left as they are.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// The where and order clauses go as plain string parameters, and start and pageLength
			// as @PageIndex and @PageSize, so paging is done by the command and not by Fill.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<LoaiDichVu> rows = new TList<LoaiDichVu>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager == null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// The command already paged the rows, so all of them are kept.
				Fill(reader, rows, 0, int.MaxValue);

				// If no count result set follows, count is the number of rows on this page.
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
			catch (Exception)
            {
				throw;
            }
			finally
			{
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		#endregion
		
		#region GetById Methods
		/// <summary>
		/// Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="LoaiDichVu"/> class.</returns>
		public override LoaiDichVu GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The routine is looked up by primary key, so at most one row is expected.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_GetById", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
						
			IDataReader reader = null;
			TList<LoaiDichVu> rows = new TList<LoaiDichVu>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				
				if (transactionManager == null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// Unlike GetPaged, start and pageLength are applied by Fill to the rows returned
				// for this key.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					// Get row count
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));
			}
			finally
			{
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// One row returns that row and no rows returns null. Two or more throw DataException,
			// after the reader is already closed.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

		#region Custom Procedures
		#endregion
		
		#region SqlBulkCopy
		public override void BulkInsert(TransactionManager transactionManager, TList<LoaiDichVu> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// With an open transaction the copy joins that transaction's connection and
			// transaction; the as-casts give null if they are not SqlClient objects. Otherwise
			// SqlBulkCopy opens its own connection from the connection string. CheckConstraints
			// makes the server check constraints during the copy.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;

				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, so 360 allows six minutes for the whole WriteToServer
			// call.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "LoaiDichVu";
			// The in-memory table mirrors the six table columns, and AnhDaiDien is the only one
			// that allows null. Each column is then mapped to a destination column of the same
			// name.
			DataTable schemaTable = new DataTable();
			DataColumn idColumn = schemaTable.Columns.Add("Id", typeof(System.Int32));
			idColumn.AllowDBNull = false;
			DataColumn tenLoaiDichVuColumn = schemaTable.Columns.Add("TenLoaiDichVu", typeof(System.String));
			tenLoaiDichVuColumn.AllowDBNull = false;
			DataColumn tomTatColumn = schemaTable.Columns.Add("TomTat", typeof(System.String));
			tomTatColumn.AllowDBNull = false;
			DataColumn noiDungColumn = schemaTable.Columns.Add("NoiDung", typeof(System.String));
			noiDungColumn.AllowDBNull = false;
			DataColumn anhDaiDienColumn = schemaTable.Columns.Add("AnhDaiDien", typeof(System.String));
			anhDaiDienColumn.AllowDBNull = true;
			DataColumn trangThaiColumn = schemaTable.Columns.Add("TrangThai", typeof(System.Boolean));
			trangThaiColumn.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("TenLoaiDichVu", "TenLoaiDichVu");
			bulkCopy.ColumnMappings.Add("TomTat", "TomTat");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("AnhDaiDien", "AnhDaiDien");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			// Only entities in the Added state are copied. Their Id comes from the entity itself,
			// whereas Insert reads the key back from the server.
			foreach (LoaiDichVu entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				DataRow row = schemaTable.NewRow();
				row["Id"] = entity.Id;
				row["TenLoaiDichVu"] = entity.TenLoaiDichVu;
				row["TomTat"] = entity.TomTat;
				row["NoiDung"] = entity.NoiDung;
				row["AnhDaiDien"] = entity.AnhDaiDien;
				row["TrangThai"] = entity.TrangThai;
				schemaTable.Rows.Add(row);
			}
			try
			{
				// If the write throws, finally still closes the copy, and the exception propagates
				// before AcceptChanges, so the entities stay Added.
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				// Closing also closes the connection the copy opened itself from the connection string.
				bulkCopy.Close();
			}
			
			// Mark as not dirty
			foreach (LoaiDichVu entity in entities)
			{
				// The same Added filter as the copy loop selects exactly the entities that were
				// written, and AcceptChanges clears their Added state.
				if (entity.EntityState != EntityState.Added)
					continue;
				entity.AcceptChanges();
			}
		}
		#endregion

		#region LoaiDichVuGetLoaiDichVuPhanLoaiDichVuCollection

		#endregion

		#region PhanLoaiDichVuGetLoaiDichVuPhanLoaiDichVuCollection

		#endregion
	
		#region Insert Methods

		/// <summary>
		/// Inserts a VALLAVIO.Entities.LoaiDichVu object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <remarks>
		/// After inserting into the datasource, the VALLAVIO.Entities.LoaiDichVu object will be updated and all changes accepted.
		/// </remarks>
		/// <remarks>Returns true if operation is successful.</remarks>
		public override bool Insert(TransactionManager transactionManager, LoaiDichVu entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Insert", _useStoredProcedure);
			// @Id is a 4-byte output parameter; the routine fills in the new key, which is read
			// back after execution.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenLoaiDichVu", DbType.String, entity.TenLoaiDichVu);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			// Raised only after every parameter is in place, so handlers see the finished command.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The unboxing cast needs the routine to have set @Id to an int; a DBNull there throws
			// InvalidCastException before AcceptChanges runs.
			Object resultId = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int) resultId;
			
			// Mark as not dirty
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// results is the affected-row count; any nonzero value, such as 1, gives true, while
			// AcceptChanges has already run either way.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates the <see cref="LoaiDichVu"/> object in the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <remarks>After being updated into the datasource, the <see cref="LoaiDichVu"/> object will be updated.</remarks>
		/// <remarks>Returns true if operation is successful.</remarks>
		public override bool Update(TransactionManager transactionManager, LoaiDichVu entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiDichVu_Update", _useStoredProcedure);
			// Id picks the row and the other five columns are sent as new values; AnhDaiDien goes
			// as AnsiString, as it does in Insert and Find.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@TenLoaiDichVu", DbType.String, entity.TenLoaiDichVu);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Once the write is done, the entity's own tracking key is released, regardless of how
			// many rows were affected.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			//Commit changes to the entity then return
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Zero rows updated still runs AcceptChanges and raises OnDataRequested, then returns
			// false; any nonzero count returns true.
			return Convert.ToBoolean(results);
		}

		#endregion
	}
}
