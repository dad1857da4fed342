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
	/// <summary>
	/// This class is the base class for any <see cref="KhoaHocProviderBase"/> implementation.
	/// It exposes methods to manage instances of Supper Tables for the Sql provider.
	///</summary>
	public abstract class SqlKhoaHocProviderBase : KhoaHocProviderBase
	{		
		#region Private Members
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion 

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlKhoaHocProviderBase"/> class.
		/// </summary>
		public SqlKhoaHocProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlKhoaHocProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlKhoaHocProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// These three values are used by every data call, so a wrong connection string fails
			// only at the first call.
			_connectionString = connectionString;
			// When false, the procedure names below are passed along with this flag, and the
			// command wrapper decides whether to run them as stored procedures or as SQL text.
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get
			{
				return _connectionString; 
			}
			
			set
			{
				_connectionString = value; 
			}
		}
		
		/// <summary>
		/// Indicates whether to use the stored procedures or not.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get
			{
				return _useStoredProcedure; 
			}
			
			set
			{
				_useStoredProcedure = value; 
			}
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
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

		#endregion

		#region Delete Methods
	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <remarks>
		/// Deletes a row from the DataSource.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// Each call builds its own database object from the connection string, so a change to
			// ConnectionString affects only later calls.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// With a transaction manager the command joins its transaction; without one it runs on
			// its own connection.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			
			// Tracking stops even when no row was deleted, so a later lookup will not return a
			// cached copy of this key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
					string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(KhoaHoc),_id);			
					EntityManager.StopTracking(entityKey);	
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means no row had this id, and that is reported as false, not as
			// an error.
			if( results == 0 )
			{
				return false;
			}
			commandWrapper = null;
			return System.Convert.ToBoolean(results);
		}
		#endregion Delete
	
		#region Find Methods
		
		/// <summary>
		///	Indicates whether the row(s) exist in the datasource
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SQL WHERE clause (excluding the WHERE keyword). SQL Server only.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records in the datasource.</param>
		/// <remarks>
		/// Uses the specified SQL WHERE clause to return a collection of <see cref="KhoaHoc"/> objects.
		/// </remarks>
		/// <returns>Returns a typed collection of KhoaHoc objects.</returns>
		public override TList<KhoaHoc> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The count stays -1 when the query is refused or when no count result set comes back.
			count = -1;
			// A where clause containing a semicolon returns an empty list without reaching the
			// database; a null clause throws here.
			if (whereClause.IndexOf(";") > -1) return new TList<KhoaHoc>();
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Find", _useStoredProcedure);
			//create an additional parameter to support server-side paging, SearchUsingOR, etc.
			bool searchUsingOR = false;
			// An OR anywhere after the first character switches the whole search to OR, so mixed
			// AND and OR terms are all combined the same way.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every searchable column starts as DBNull, and only the columns named in the where
			// clause receive a value below.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiKhoaHoc", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenKhoaHoc", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GioiThieu", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MucTieu", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@KyNang", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@QuyTrinh", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HocPhi", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			// Each term is split out on " AND " or " OR " with spaces on both sides, so operators
			// without surrounding spaces stay inside a term.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing applies to the values as well as the column names, so "TenKhoaHoc =
			// 'ABC'" sends "abc".
			string[] words  = whereClause.ToLower().Split('|');
			char[] equalSign = {'='}, trimChars = {'\''};
			foreach(string match in words)
			{
				// The space or equals sign after the name keeps "id" from matching the longer
				// "idloaikhoahoc" term.
				if (match.Trim().StartsWith("id ") || match.Trim().StartsWith("id="))
				{
					// Remove drops the column name by its length, then the equals sign and single
					// quotes are trimmed; for example "id = '12'" becomes "12".
					database.SetParameterValue(commandWrapper, "@Id", match.Trim().Remove(0, 2).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("idloaikhoahoc ") || match.Trim().StartsWith("idloaikhoahoc="))
				{
					// The 13 removed characters are the length of "idloaikhoahoc"; each branch's
					// number must match its column name.
					database.SetParameterValue(commandWrapper, "@IdLoaiKhoaHoc", match.Trim().Remove(0, 13).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("tenkhoahoc ") || match.Trim().StartsWith("tenkhoahoc="))
				{
					database.SetParameterValue(commandWrapper, "@TenKhoaHoc", match.Trim().Remove(0, 10).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("anhdaidien ") || match.Trim().StartsWith("anhdaidien="))
				{
					database.SetParameterValue(commandWrapper, "@AnhDaiDien", match.Trim().Remove(0, 10).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("tomtat ") || match.Trim().StartsWith("tomtat="))
				{
					database.SetParameterValue(commandWrapper, "@TomTat", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("gioithieu ") || match.Trim().StartsWith("gioithieu="))
				{
					database.SetParameterValue(commandWrapper, "@GioiThieu", match.Trim().Remove(0, 9).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("muctieu ") || match.Trim().StartsWith("muctieu="))
				{
					database.SetParameterValue(commandWrapper, "@MucTieu", match.Trim().Remove(0, 7).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("kynang ") || match.Trim().StartsWith("kynang="))
				{
					database.SetParameterValue(commandWrapper, "@KyNang", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("quytrinh ") || match.Trim().StartsWith("quytrinh="))
				{
					database.SetParameterValue(commandWrapper, "@QuyTrinh", match.Trim().Remove(0, 8).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("hocphi ") || match.Trim().StartsWith("hocphi="))
				{
					database.SetParameterValue(commandWrapper, "@HocPhi", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("ngaycapnhat ") || match.Trim().StartsWith("ngaycapnhat="))
				{
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", match.Trim().Remove(0, 11).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("trangthai ") || match.Trim().StartsWith("trangthai="))
				{
					database.SetParameterValue(commandWrapper, "@TrangThai", match.Trim().Remove(0, 9).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				// Any term that names no known column throws, including the single empty term an
				// empty where clause produces.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + match);
			}
			IDataReader reader = null;
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging here happens while reading: Fill skips to start and keeps at most
				// pageLength rows from the full result.
				KhoaHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed on every path, including when Fill or an event handler
				// throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the supplied <see cref="IFilterParameterCollection"/> and order clauses.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object that contains the columns and search values to query against. SQL Server only.</param>
		/// <param name="orderBy">A string that contains the names of the columns by which the results are to be sorted and appropriate order modifiers.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records in the datasource.</param>
		/// <returns>Returns a typed collection of KhoaHoc objects.</returns>
		/// <remarks>
		/// All loaded items are checked for pending changes before the method returns.
		/// </remarks>
		public override TList<KhoaHoc> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			// A null collection becomes an empty one, so the query runs with no filter parameters.
			if (parameters == null)
				sqlFilterParameters = new SqlFilterParameterCollection();
			else
				sqlFilterParameters = parameters.GetParameters();
			
			Database database = new SqlDatabase(_connectionString);
			// Filters, ordering and paging are built into the command itself from the column enum
			// and parameter collection.
			DbCommand commandWrapper = 
						StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Find_Dynamic", typeof(KhoaHocColumn), sqlFilterParameters, orderBy, start , pageLength );
			//set the parameters values
			for(int i=0; i < sqlFilterParameters.Count; i++)
				database.AddInParameter(commandWrapper, sqlFilterParameters[i].Name, sqlFilterParameters[i].DbType, sqlFilterParameters[i].GetValue());
			
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The command has already paged the rows, so every returned row is read.
				KhoaHocProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Without a count result set, the count falls back to the number of rows on this
				// page.
				count = rows.Count;
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion Find Methods
		
		#region Get By Index Methods
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records in the datasource.</param>
		/// <returns>Returns a <see cref="TList`1"/> instance.</returns>
		public override TList<KhoaHoc> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				KhoaHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				// -1 marks that no count result set was returned.
				count = -1;
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
			}
		
		
		
		/// <summary>
		///	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SQL WHERE clause (excluding the WHERE keyword). SQL Server only.</param>
		/// <param name="orderBy">A string that contains the names of the columns by which the results are to be sorted and appropriate order modifiers.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <returns>Returns a collection of KhoaHoc objects.</returns>
		public override TList<KhoaHoc> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_GetPaged", _useStoredProcedure);
			//change the sql
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// The page-index token gets eight hex characters from a new GUID, so each call's
				// text uses its own name for that token.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not as a row offset as in the other methods.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The server returns only the requested page, so all of its rows are read.
				KhoaHocProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Without a count result set, the count falls back to the number of rows on this
				// page.
				count = rows.Count;
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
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
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="_idLoaiKhoaHoc"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of KhoaHoc objects.</returns>
		public override TList<KhoaHoc> GetByIdLoaiKhoaHoc(TransactionManager transactionManager, int _idLoaiKhoaHoc, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_GetByIdLoaiKhoaHoc", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@IdLoaiKhoaHoc", DbType.Int32, _idLoaiKhoaHoc);
			
			IDataReader reader = null;
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiKhoaHoc", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging here happens while reading: Fill skips to start and keeps at most
				// pageLength rows of that category.
				KhoaHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiKhoaHoc", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
			}
	
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="_id"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the <see cref="VALLAVIO.Entities.KhoaHoc"/> class.</returns>
		public override VALLAVIO.Entities.KhoaHoc GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			IDataReader reader = null;
			TList<KhoaHoc> rows = new TList<KhoaHoc>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill applies start and pageLength here too, so a start past the first row makes
				// a matching row look missing.
				KhoaHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				//get the count, output parameter
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// No row means no course with that id, and null is returned rather than an exception.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			
			// More than one row for a primary key breaks the one-row rule, so it throws rather
			// than picking one.
			throw new DataException("Cannot find the unique instance of the class.");
			}
	
		#endregion Get By Index Methods
		
		#region Bulk Insert Methods
		
		/// <summary>
		/// Inserts all the pending changes in the specified <see cref="TList`1"/> object into the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList`1"/> object that contains data to write.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<KhoaHoc> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// An open transaction makes the bulk copy run on that transaction's connection, so the
			// rows commit or roll back with the rest of its work; otherwise the copy opens its own
			// connection from the connection string.
			if (transactionManager != null && transactionManager.IsOpen)	//transaction is pending
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check table constraints during the copy, which
				// bulk copy skips by default.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);				
			}			
			else
			{			
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);				
			}	
			
			// The timeout is in seconds, so the copy may run for up to six minutes before it
			// fails.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "KhoaHoc";
			
			// This table only carries rows to the bulk copy; its column names must match the
			// mappings below, and its nullability mirrors the columns the entity may leave empty.
			DataTable schemaTable = new DataTable();
			DataColumn workCol = null;			
			workCol = schemaTable.Columns.Add("Id", typeof(System.Int32));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("IdLoaiKhoaHoc", typeof(System.Int32));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TenKhoaHoc", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("AnhDaiDien", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("TomTat", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("GioiThieu", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("MucTieu", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("KyNang", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("QuyTrinh", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("HocPhi", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TrangThai", typeof(System.Boolean));
			workCol.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("IdLoaiKhoaHoc", "IdLoaiKhoaHoc");
			bulkCopy.ColumnMappings.Add("TenKhoaHoc", "TenKhoaHoc");
			bulkCopy.ColumnMappings.Add("AnhDaiDien", "AnhDaiDien");
			bulkCopy.ColumnMappings.Add("TomTat", "TomTat");
			bulkCopy.ColumnMappings.Add("GioiThieu", "GioiThieu");
			bulkCopy.ColumnMappings.Add("MucTieu", "MucTieu");
			bulkCopy.ColumnMappings.Add("KyNang", "KyNang");
			bulkCopy.ColumnMappings.Add("QuyTrinh", "QuyTrinh");
			bulkCopy.ColumnMappings.Add("HocPhi", "HocPhi");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");

			// Only entities in the Added state are copied; unchanged, modified or deleted entities
			// in the list are skipped and never written.
			foreach(KhoaHoc entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}				

				DataRow workRow = schemaTable.NewRow();			
				workRow["Id"] = entity.Id;
				workRow["IdLoaiKhoaHoc"] = entity.IdLoaiKhoaHoc;
				workRow["TenKhoaHoc"] = entity.TenKhoaHoc;
				workRow["AnhDaiDien"] = entity.AnhDaiDien;
				workRow["TomTat"] = entity.TomTat;
				workRow["GioiThieu"] = entity.GioiThieu;
				workRow["MucTieu"] = entity.MucTieu;
				workRow["KyNang"] = entity.KyNang;
				workRow["QuyTrinh"] = entity.QuyTrinh;
				workRow["HocPhi"] = entity.HocPhi;
				workRow["NgayCapNhat"] = entity.NgayCapNhat;
				workRow["TrangThai"] = entity.TrangThai;
				schemaTable.Rows.Add(workRow);
				}
			
			// An empty list, or one with no Added entities, still calls the server with zero rows.
			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				// Closing also closes the connection the copy opened itself from the connection string.
				bulkCopy.Close();
			}
			
			// States are accepted only after the copy has returned, so if WriteToServer throws,
			// every entity keeps its Added state and can be sent again.
			foreach(KhoaHoc entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				// AcceptChanges clears the Added state, which is why this loop still tests for
				// Added before calling it.
				entity.AcceptChanges();
			}
		}
		#endregion Bulk Insert Methods
		
		#region Insert Methods
		
		/// <summary>
		///  Inserts a VALLAVIO.Entities.KhoaHoc object into the datasource using a SQL INSERT statement.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The primed instance of the <see cref="KhoaHoc"/> class to insert.</param>
		/// <remarks>
		/// Insert a <see cref="KhoaHoc"/> object into the datasource using a SQL INSERT statement.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, KhoaHoc entity)
		{
		Database database = new SqlDatabase(_connectionString);			
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Insert", _useStoredProcedure);
			// Id is an output parameter of four bytes, the size of an int, and the server assigns
			// the new key.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiKhoaHoc", DbType.Int32, entity.IdLoaiKhoaHoc);
			database.AddInParameter(commandWrapper, "@TenKhoaHoc", DbType.String, entity.TenKhoaHoc);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@GioiThieu", DbType.String, entity.GioiThieu);
			database.AddInParameter(commandWrapper, "@MucTieu", DbType.String, entity.MucTieu);
			database.AddInParameter(commandWrapper, "@KyNang", DbType.String, entity.KyNang);
			database.AddInParameter(commandWrapper, "@QuyTrinh", DbType.String, entity.QuyTrinh);
			database.AddInParameter(commandWrapper, "@HocPhi", DbType.String, entity.HocPhi);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The server-assigned key is read back after execution; a DBNull here makes the cast
			// throw before any state is accepted.
			object spResult = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int)spResult;
			// Accepting changes only after the key is stored leaves the entity marked unchanged
			// with its real Id.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero affected-row count gives true.
			return System.Convert.ToBoolean(results);
		}
		#endregion Insert Methods

		#region Update Methods
		
		/// <summary>
		///  Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The primed instance of the <see cref="KhoaHoc"/> class to update.</param>
		/// <remarks>
		/// Update the row in the datasource.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, KhoaHoc entity)
		{
		Database database = new SqlDatabase(_connectionString);
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KhoaHoc_Update", _useStoredProcedure);
			// The row is found by Id, so changing Id on the entity targets a different row.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiKhoaHoc", DbType.Int32, entity.IdLoaiKhoaHoc);
			database.AddInParameter(commandWrapper, "@TenKhoaHoc", DbType.String, entity.TenKhoaHoc);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@GioiThieu", DbType.String, entity.GioiThieu);
			database.AddInParameter(commandWrapper, "@MucTieu", DbType.String, entity.MucTieu);
			database.AddInParameter(commandWrapper, "@KyNang", DbType.String, entity.KyNang);
			database.AddInParameter(commandWrapper, "@QuyTrinh", DbType.String, entity.QuyTrinh);
			database.AddInParameter(commandWrapper, "@HocPhi", DbType.String, entity.HocPhi);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking for this entity's key stops so a later read loads fresh data instead of the
			// tracked copy.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			// Changes are accepted even when no row was updated; the return value is the only sign
			// of that.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Zero affected rows gives false, which is how a missing Id shows up.
			return System.Convert.ToBoolean(results);
		}
		#endregion Update Methods
	} // End Class
	
} // end namespace
