#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using VALLAVIO.Entities;
using VALLAVIO.Data;
using VALLAVIO.Data.SqlClient;
using VALLAVIO.Data.Bases;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace VALLAVIO.Data.SqlClient
{	
	///<summary>
	/// SQL Server implementation of <see cref="VALLAVIO.Data.Bases.LienHeThietKeWebProviderBase"/> class.
	///</summary>
	///<remarks>
	/// Provides the INSERT, UPDATE, DELETE and SELECT operations for the LienHeThietKeWeb entity
	/// against Microsoft SQL Server.
	///</remarks>
	/// <seealso cref="VALLAVIO.Data.Bases.LienHeThietKeWebProviderBase"/>
	/// <seealso cref="VALLAVIO.Entities.LienHeThietKeWeb"/> 
	public abstract class SqlLienHeThietKeWebProviderBase : LienHeThietKeWebProviderBase
	{		
	
		#region Private Fields Declarations
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion "Private Fields Declarations"
	
		#region "Constructors"

		///<summary>
		/// Creates a new <see cref="SqlLienHeThietKeWebProviderBase"/> instance.
		///</summary>		
		public SqlLienHeThietKeWebProviderBase()
		{
		}

		///<summary>
		/// Creates a new <see cref="SqlLienHeThietKeWebProviderBase"/> instance.
		///</summary>		
		///<param name="connectionString"></param>
		///<param name="useStoredProcedure"></param>
		///<param name="providerInvariantName"></param>
		public SqlLienHeThietKeWebProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Stores the settings that every method reads later. The connection string is used
			// both for the SqlDatabase wrapper and for the non-transacted SqlBulkCopy path.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion "Constructors"
		
		#region Properties
	
		///<summary>
		/// Gets or sets the ConnectionString for the Provider
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}				
	
		///<summary>
		/// Gets or sets a value indicating whether to use stored procedures.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the invariant provider name listed in the DbProviderFactories machine.config section.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}	
		#endregion
		
		#region Abstract Methods

		#region Delete Methods

		/// <summary> 
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s). If transactionManager is specified a transacted delete is performed, otherwise a regular delete is performed.
		/// <br/><br/>
		/// Please note data in tables may be referenced by other tables foreign key constraint. Thus the runtime may throw <see cref="System.Data.SqlClient.SqlException"/> error.
		/// As a result the ExecuteNonQuery method will throw an <see cref="System.Data.SqlClient.SqlException"/>. 
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{			
			// Create instance of the wrapper of Microsoft.Practices.EnterpriseLibrary.Data.Database class.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// _useStoredProcedure decides whether GetCommandWrapper builds a stored procedure call
			// or a text command. The "@Id" parameter name has to match in either form.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
						
			// Execute command
			if (transactionManager != null)
			{		
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			}
			else
			{
				
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			}
			
			// Tracking is stopped only after the delete has run. If ExecuteNonQuery throws, the
			// cached entity stays tracked and OnDataRequested is not raised.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityCacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(LienHeThietKeWeb), _id);
				//stop tracking if exits
				EntityManager.StopTracking(entityCacheKey);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// A result of zero means no row matched _id. This returns false and does not throw.
			if (results == 0)
			{	
				return false; // no record got deleted so return FALSE
			}
			else
			{
				commandWrapper = null;
				// more than zero record has been deleted so return TRUE
				return Convert.ToBoolean(results);
			}
		}
						
		#endregion	

		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause to filter record returned.</param>
		/// <param name="start">The paging start index to use.</param>
		/// <param name="pageLength">The paging length/offset to use.</param>
		/// <param name="count">The number of rows that the query matches.</param>
		/// <returns><see cref="TList&lt;LienHeThietKeWeb&gt;"/> instance.</returns>
		public override TList<LienHeThietKeWeb> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 when the query returns no second result set carrying a total.
			count = -1;
			// A clause containing ';' returns an empty list without touching the database, and
			// count stays -1. Because whereClause is dereferenced here, a null clause throws
			// NullReferenceException.
			if (whereClause.IndexOf(";") > -1)
				return new TList<LienHeThietKeWeb>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Find", _useStoredProcedure);
			
			// search using OR operator ?
			bool SearchUsingOR = false;
			// The match is case-sensitive and must be spaced, so " or " in lower case does not
			// switch to OR mode. A clause that begins with "OR " is not detected either, because
			// IndexOf has to be greater than 0.
			if (whereClause.IndexOf(" OR ") > 0)
				SearchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, SearchUsingOR);
			
			// Every filter parameter starts as DBNull, so any column the clause does not name is
			// sent as null.
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HoTen", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DienThoai", System.Data.DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ThuDienTu", System.Data.DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiThietKeWeb", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NoiDung", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", System.Data.DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", System.Data.DbType.Boolean, System.DBNull.Value);
			
			// Both " AND " and " OR " become '|' before the split, so mixed connectors collapse
			// into one flat list of terms. The whole clause is lower-cased after the split, which
			// also lower-cases the values passed as parameters.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split(new Char [] {'|'});			
			char[] equalsToTrim = {'='};
			char[] quotesToTrim = {'\''};
			foreach(string item in items)
			{
				// Each prefix test checks for a following space or '=' so that a column name
				// cannot be mistaken for the start of a longer one. For example, "id" must not
				// match "idloaithietkeweb = 3". The Remove count equals the length of the column
				// name. For example, "hoten = 'an'" becomes "= 'an'", then "'an'", then an.
				if(item.Trim().StartsWith("id ") || item.Trim().StartsWith("id=")) 
					database.SetParameterValue(commandWrapper, "@Id", item.Trim().Remove(0, 2).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("hoten ") || item.Trim().StartsWith("hoten=")) 
					database.SetParameterValue(commandWrapper, "@HoTen", item.Trim().Remove(0, 5).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("dienthoai ") || item.Trim().StartsWith("dienthoai=")) 
					database.SetParameterValue(commandWrapper, "@DienThoai", item.Trim().Remove(0, 9).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("thudientu ") || item.Trim().StartsWith("thudientu=")) 
					database.SetParameterValue(commandWrapper, "@ThuDienTu", item.Trim().Remove(0, 9).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("idloaithietkeweb ") || item.Trim().StartsWith("idloaithietkeweb=")) 
					database.SetParameterValue(commandWrapper, "@IdLoaiThietKeWeb", item.Trim().Remove(0, 16).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("noidung ") || item.Trim().StartsWith("noidung=")) 
					database.SetParameterValue(commandWrapper, "@NoiDung", item.Trim().Remove(0, 7).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("ngaycapnhat ") || item.Trim().StartsWith("ngaycapnhat=")) 
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", item.Trim().Remove(0, 11).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
					
				else if(item.Trim().StartsWith("trangthai ") || item.Trim().StartsWith("trangthai=")) 
					database.SetParameterValue(commandWrapper, "@TrangThai", item.Trim().Remove(0, 9).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			
			IDataReader reader = null;
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done on the client side by Fill, which uses start and pageLength over
				// the full result set.
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
	
				// fills the remaining count when reference to output parameters [out count] is supported.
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
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the filter parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The <see cref="SqlFilterParameter"/> collection.</param>
		/// <param name="orderBy">The ORDER BY clause to sort result returned.</param>
		/// <param name="start">The paging start index to use.</param>
		/// <param name="pageLength">The paging length/offset to use.</param>
		/// <param name="count">The number of rows that the query matches.</param>
		/// <returns><see cref="TList&lt;LienHeThietKeWeb&gt;"/> instance.</returns>
		public override TList<LienHeThietKeWeb> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlparameters = null;
				
			// A null collection is treated as no filter at all.
			if (parameters == null)
				sqlparameters = new SqlFilterParameterCollection();
			else
				sqlparameters = parameters.GetParameters();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Filter, order and paging values go into the command builder here. The filter
			// parameters are then bound by name below, so each p.Name has to match a placeholder
			// in the generated command.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Find_Dynamic", typeof(LienHeThietKeWebColumn), sqlparameters, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlparameters.Count; i++)
			{
				SqlFilterParameter p = sqlparameters[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
					
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The command already applies start and pageLength, so Fill takes every row it
				// returns. count therefore defaults to the size of the page rather than the total.
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
	
				// fills the remaining count when reference to output parameters [out count] is supported.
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
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
					
			return rows;	
		}

		#endregion
		
		#region Get By Foreign/Composite Key Methods
		/// <summary>
		/// Gets rows from the datasource based on the FK_LienHeThietKeWeb_LoaiThietKeWeb key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiThietKeWeb"></param>
		/// <param name="start">The paging start index to use.</param>
		/// <param name="pageLength">The paging length/offset to use.</param>
		/// <param name="count">output parameter holding the total number of records matching the query.</param>
		/// <returns>Returns a typed collection of LienHeThietKeWeb objects.</returns>
		public override TList<LienHeThietKeWeb> GetByIdLoaiThietKeWeb(TransactionManager transactionManager, int _idLoaiThietKeWeb, int start, int pageLength, out int count)
		{		
			// count stays -1 unless the procedure returns a second result set carrying a total.
			count = -1;
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_GetByIdLoaiThietKeWeb", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdLoaiThietKeWeb", System.Data.DbType.Int32, _idLoaiThietKeWeb);
				
			IDataReader reader = null;
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiThietKeWeb", rows));
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
	
				// fills the remaining count when reference to output parameters [out count] is supported.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
	
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiThietKeWeb", rows));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		#endregion

		#region Get Methods

		#region GetAll
	
		/// <summary>
		/// Gets All rows from the datasource
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The paging start offset to use.</param>
		/// <param name="pageLength">The paging length offset to use.</param>
		/// <param name="count">output parameter holding the total number of records matching the query.</param>
		/// <returns>Returns the <c>TList&lt;LienHeThietKeWeb&gt;</c> instance.</returns>
		public override TList<LienHeThietKeWeb> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
	
				// fills the remaining count when reference to output parameters [out count] is supported.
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
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		#endregion 
		
		#region GetPaged
		
		/// <summary>
		/// Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause to filter result returned.</param>
		/// <param name="orderBy">The ORDER BY clause to sort result returned.</param>
		/// <param name="start">The paging start index to use.</param>
		/// <param name="pageLength">The paging length/offset to use.</param>
		/// <param name="count">The number of rows that the query matches.</param>
		/// <returns><see cref="TList&lt;LienHeThietKeWeb&gt;"/> instance.</returns>
		public override TList<LienHeThietKeWeb> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_GetPaged", _useStoredProcedure);
			
			// Only text commands are rewritten. The page-index token gets an 8-hex-character
			// suffix taken from a new Guid, so every call uses a different parameter name. For
			// example, a token T becomes T3f9a1c2b.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8)); // use random parameter names to avoid calling sp_executesql recompile	
				
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// start is passed as the page index and not as a row offset. The procedure decides how
			// many rows it skips.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);	
				
			IDataReader reader = null;
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
	
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The server has already paged the rows, so all of them are kept. count defaults
				// to the page size until a total arrives.
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
		
				// fills the remaining count when reference to output parameters [out count] is supported.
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
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion 
		
		#region GetById
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_LienHeThietKeWeb_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">The paging start offset to use.</param>
		/// <param name="pageLength">The paging length offset to use.</param>
		/// <param name="count">output parameter holding the total number of records matching the query.</param>
		/// <returns>Returns an instance of the <see cref="VALLAVIO.Entities.LienHeThietKeWeb"/> class.</returns>
		public override LienHeThietKeWeb GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_GetById", _useStoredProcedure);
		
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, _id);
				
			IDataReader reader = null;
			TList<LienHeThietKeWeb> rows = new TList<LienHeThietKeWeb>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if (transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				LienHeThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
	
				// fills the remaining count when reference to output parameters [out count] is supported.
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
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			// Zero rows returns null. More than one row for a primary key is treated as a data
			// error rather than picking one of them.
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

		#endregion

		#region Other Methods

		/// <summary>
		/// Performs a BULK INSERT of the newly added LienHeThietKeWeb entities.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="VALLAVIO.Entities.LienHeThietKeWeb"/> object.</param>
		/// <remarks>
		/// Unlike <see cref="Insert(TransactionManager, LienHeThietKeWeb)"/> and <see cref="Update(TransactionManager, LienHeThietKeWeb)"/>,
		/// no primary key value is retrieved using this method.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<LienHeThietKeWeb> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// The bulk copy joins the caller's connection and transaction only when the manager is
			// open. A closed manager falls back to a new connection, which runs outside the
			// transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
				
			// The timeout is given in seconds.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "LienHeThietKeWeb";

			DataTable dt = new DataTable();
			DataColumn c;			
			// All columns are non-nullable, so a null string property on the entity makes
			// dt.Rows.Add throw before anything is sent to the server. The column names must match
			// the ColumnMappings below and the destination table.
			c = dt.Columns.Add("Id", typeof(Int32));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("HoTen", typeof(String));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("DienThoai", typeof(String));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("ThuDienTu", typeof(String));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("IdLoaiThietKeWeb", typeof(Int32));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("NoiDung", typeof(String));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("NgayCapNhat", typeof(DateTime));
			c.AllowDBNull = false;	
			c = dt.Columns.Add("TrangThai", typeof(Boolean));
			c.AllowDBNull = false;	
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("HoTen", "HoTen");
			bulkCopy.ColumnMappings.Add("DienThoai", "DienThoai");
			bulkCopy.ColumnMappings.Add("ThuDienTu", "ThuDienTu");
			bulkCopy.ColumnMappings.Add("IdLoaiThietKeWeb", "IdLoaiThietKeWeb");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			foreach (LienHeThietKeWeb entity in entities)
			{
				// Only entities in the Added state are copied. Unchanged, modified or deleted
				// entities in the list are ignored.
				if (entity.EntityState != EntityState.Added) continue; //guard
				DataRow row = dt.NewRow();
				row["Id"] = entity.Id;
				row["HoTen"] = entity.HoTen;
				row["DienThoai"] = entity.DienThoai;
				row["ThuDienTu"] = entity.ThuDienTu;
				row["IdLoaiThietKeWeb"] = entity.IdLoaiThietKeWeb;
				row["NoiDung"] = entity.NoiDung;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				row["TrangThai"] = entity.TrangThai;
				dt.Rows.Add(row);
			}
			
			// AcceptChanges runs only after WriteToServer succeeds. If the copy fails, the
			// entities keep their Added state and can be retried.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				// Closing also closes the connection the copy opened itself from the connection string.
				bulkCopy.Close();
			}
			foreach (LienHeThietKeWeb entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue; //guard
				entity.AcceptChanges();
			}
		}
		#endregion
			
		#region Insert Methods
	
		/// <summary>
		/// Inserts a new row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="LienHeThietKeWeb"/> object.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		/// <remarks>The Identity column value generated by the database is read back
		/// into the Id property of the <see cref="LienHeThietKeWeb"/> instance.</remarks>
		public override bool Insert(TransactionManager transactionManager, LienHeThietKeWeb entity)
		{
			// Create instance of the wrapper of Microsoft.Practices.EnterpriseLibrary.Data.Database class.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Insert", _useStoredProcedure);
			// @Id is an output parameter here. The identity value generated by the database is
			// read back after the command executes.
			database.AddOutParameter(commandWrapper, "@Id",  System.Data.DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@HoTen",  System.Data.DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@DienThoai",  System.Data.DbType.AnsiString, entity.DienThoai);
			database.AddInParameter(commandWrapper, "@ThuDienTu",  System.Data.DbType.AnsiString, entity.ThuDienTu);
			database.AddInParameter(commandWrapper, "@IdLoaiThietKeWeb",  System.Data.DbType.Int32, entity.IdLoaiThietKeWeb);
			database.AddInParameter(commandWrapper, "@NoiDung",  System.Data.DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@NgayCapNhat",  System.Data.DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai",  System.Data.DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{		
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			}
			else
			{
				
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				
			}
			
			// The cast throws InvalidCastException if the command leaves @Id as DBNull.
			object pkCommandWrapperValue = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (System.Int32)pkCommandWrapperValue;
			
			// AcceptChanges comes after Id is assigned, so the entity is marked unchanged with its
			// database key already in place.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	
		#region Update Methods
			
		/// <summary>
		/// Updates a row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity to be updated.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, LienHeThietKeWeb entity)
		{
			// Create instance of the wrapper of Microsoft.Practices.EnterpriseLibrary.Data.Database class.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHeThietKeWeb_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@HoTen", System.Data.DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@DienThoai", System.Data.DbType.AnsiString, entity.DienThoai);
			database.AddInParameter(commandWrapper, "@ThuDienTu", System.Data.DbType.AnsiString, entity.ThuDienTu);
			database.AddInParameter(commandWrapper, "@IdLoaiThietKeWeb", System.Data.DbType.Int32, entity.IdLoaiThietKeWeb);
			database.AddInParameter(commandWrapper, "@NoiDung", System.Data.DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", System.Data.DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", System.Data.DbType.Boolean, entity.TrangThai);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			// Execute command
			if (transactionManager != null)
			{		
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			}
			// Tracking stops and changes are accepted even when results is 0, meaning no row
			// matched entity.Id. The only signal of that case is the false return value.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion	
	}
}
