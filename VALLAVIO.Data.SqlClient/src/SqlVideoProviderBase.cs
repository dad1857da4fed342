using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using VALLAVIO.Entities;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="VideoProviderBase"/> implementation.
	/// It exposes methods to manage the tbVideos table for the Sql provider.
	///</summary>
	public abstract class SqlVideoProviderBase : VideoProviderBase
	{		
		#region Private Members
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion 

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlVideoProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlVideoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Indicates whether to use the stored procedures or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Delete Methods
	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
					string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(Video),_id);			
					EntityManager.StopTracking(entityKey);	
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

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
		///	Gets the rows whose columns equal the values of the where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SQL WHERE clause (excluding the WHERE keyword). SQL Server only.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records in the datasource.</param>
		/// <returns>Returns a typed collection of Video objects.</returns>
		public override TList<Video> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<Video>();
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Find", _useStoredProcedure);
			//SearchUsingOR: whether the where clause joins its terms with OR
			bool searchUsingOR = false;
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiVideo", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaCode", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] words  = whereClause.ToLower().Split('|');
			char[] equalSign = {'='}, trimChars = {'\''};
			foreach(string match in words)
			{
				// The number removed is the length of the column name the term starts with.
				if (match.Trim().StartsWith("id ") || match.Trim().StartsWith("id="))
				{
					database.SetParameterValue(commandWrapper, "@Id", match.Trim().Remove(0, 2).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("idloaivideo ") || match.Trim().StartsWith("idloaivideo="))
				{
					database.SetParameterValue(commandWrapper, "@IdLoaiVideo", match.Trim().Remove(0, 11).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("tieude ") || match.Trim().StartsWith("tieude="))
				{
					database.SetParameterValue(commandWrapper, "@TieuDe", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("tomtat ") || match.Trim().StartsWith("tomtat="))
				{
					database.SetParameterValue(commandWrapper, "@TomTat", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}
				
				if (match.Trim().StartsWith("macode ") || match.Trim().StartsWith("macode="))
				{
					database.SetParameterValue(commandWrapper, "@MaCode", match.Trim().Remove(0, 6).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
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
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + match);
			}
			IDataReader reader = null;
			TList<Video> rows = new TList<Video>();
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
				
				VideoProviderBaseCore.Fill(reader, rows, start, pageLength);
				//get the count, the second result set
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
		
		/// <summary>
		///	Gets rows from the datasource based on the supplied <see cref="IFilterParameterCollection"/> and order clauses.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object that contains the columns and search values to query against. SQL Server only.</param>
		/// <param name="orderBy">A string that contains the names of the columns by which the results are to be sorted and appropriate order modifiers.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records in the datasource.</param>
		/// <returns>Returns a typed collection of Video objects.</returns>
		public override TList<Video> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			if (parameters == null)
				sqlFilterParameters = new SqlFilterParameterCollection();
			else
				sqlFilterParameters = parameters.GetParameters();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = 
						StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Find_Dynamic", typeof(VideoColumn), sqlFilterParameters, orderBy, start , pageLength );
			//set the parameters values
			for(int i=0; i < sqlFilterParameters.Count; i++)
				database.AddInParameter(commandWrapper, sqlFilterParameters[i].Name, sqlFilterParameters[i].DbType, sqlFilterParameters[i].GetValue());
			
			TList<Video> rows = new TList<Video>();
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
				
				VideoProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				//get the count, the second result set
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
		public override TList<Video> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<Video> rows = new TList<Video>();
			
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
				VideoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				//get the count, the second result set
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
		/// <param name="start">Page index at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <returns>Returns a collection of Video objects.</returns>
		public override TList<Video> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_GetPaged", _useStoredProcedure);
			//change the sql
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<Video> rows = new TList<Video>();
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
				
				VideoProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				//get the count, the second result set
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		/// <summary>
		///	Gets the rows of the foreign key FK_tblVideos_tblLoaiVideos.
		/// </summary>
		/// <param name="_idLoaiVideo"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of Video objects.</returns>
		public override TList<Video> GetByIdLoaiVideo(TransactionManager transactionManager, int _idLoaiVideo, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_GetByIdLoaiVideo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@IdLoaiVideo", DbType.Int32, _idLoaiVideo);
			
			IDataReader reader = null;
			TList<Video> rows = new TList<Video>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiVideo", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				VideoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				//get the count, the second result set
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiVideo", rows));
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
		/// <returns>Returns an instance of the <see cref="VALLAVIO.Entities.Video"/> class.</returns>
		public override VALLAVIO.Entities.Video GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			IDataReader reader = null;
			TList<Video> rows = new TList<Video>();
			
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
				
				VideoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				//get the count, the second result set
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
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
			}
	
		#endregion Get By Index Methods
		
		#region Bulk Insert Methods
		
		/// <summary>
		/// Inserts all the pending changes in the specified <see cref="TList`1"/> object into the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList`1"/> object that contains data to write.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Video> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if (transactionManager != null && transactionManager.IsOpen)	//transaction is pending
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);				
			}			
			else
			{			
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);				
			}	
			
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "tbVideos";
			
			DataTable schemaTable = new DataTable();
			DataColumn workCol = null;			
			workCol = schemaTable.Columns.Add("Id", typeof(System.Int32));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("IdLoaiVideo", typeof(System.Int32));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TieuDe", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TomTat", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("MaCode", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TrangThai", typeof(System.Boolean));
			workCol.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("IdLoaiVideo", "IdLoaiVideo");
			bulkCopy.ColumnMappings.Add("TieuDe", "TieuDe");
			bulkCopy.ColumnMappings.Add("TomTat", "TomTat");
			bulkCopy.ColumnMappings.Add("MaCode", "MaCode");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");

			foreach(Video entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}				

				DataRow workRow = schemaTable.NewRow();			
				workRow["Id"] = entity.Id;
				workRow["IdLoaiVideo"] = entity.IdLoaiVideo;
				workRow["TieuDe"] = entity.TieuDe;
				workRow["TomTat"] = entity.TomTat;
				workRow["MaCode"] = entity.MaCode;
				workRow["NgayCapNhat"] = entity.NgayCapNhat;
				workRow["TrangThai"] = entity.TrangThai;
				schemaTable.Rows.Add(workRow);
				}
			
			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				// Closing also closes the connection the copy opened itself from the connection string.
				bulkCopy.Close();
			}
			
			foreach(Video entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				entity.AcceptChanges();
			}
		}
		#endregion Bulk Insert Methods
		
		#region Insert Methods
		
		/// <summary>
		///  Inserts a VALLAVIO.Entities.Video object into the datasource using a SQL INSERT statement.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The primed instance of the <see cref="Video"/> class to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, Video entity)
		{
		Database database = new SqlDatabase(_connectionString);			
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiVideo", DbType.Int32, entity.IdLoaiVideo);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@MaCode", DbType.AnsiString, entity.MaCode);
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
			
			object spResult = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int)spResult;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion Insert Methods

		#region Update Methods
		
		/// <summary>
		///  Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The primed instance of the <see cref="Video"/> class to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, Video entity)
		{
		Database database = new SqlDatabase(_connectionString);
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Video_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiVideo", DbType.Int32, entity.IdLoaiVideo);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@MaCode", DbType.AnsiString, entity.MaCode);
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
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion Update Methods
	} // End Class
	
} // end namespace
