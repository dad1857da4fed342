/*
 * Reads and writes LoaiThietKeWeb rows in SQL Server: delete by key, two kinds of find, full list,
 * paged and key lookups, bulk copy, insert and update. Each method except BulkInsert builds a
 * fresh SqlDatabase from the stored connection string, gets a command from
 * StoredProcedureProvider, binds parameters, raises OnDataRequesting, runs the command through the
 * caller's TransactionManager when one is given or on the database otherwise, and raises
 * OnDataRequested once execution finishes. Read methods fill a TList through
 * LoaiThietKeWebProviderBaseCore.Fill and take count from the first integer of a second result set
 * when the command returns one. Insert, Update and BulkInsert end by calling AcceptChanges on the
 * entities they wrote.
 */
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
	/// The SqlClient base of the LoaiThietKeWeb providers: the LoaiThietKeWeb table through the procedures of procedures.sql.
	///</summary>
	public abstract class SqlLoaiThietKeWebProviderBase : LoaiThietKeWebProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLoaiThietKeWebProviderBase"/> class.
		/// </summary>
		public SqlLoaiThietKeWebProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// connectionString feeds every new SqlDatabase and the bulk copy's own connection, and
			// useStoredProcedure tells GetCommandWrapper how to build most commands;
			// providerInvariantName is kept alongside them.
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Delete Methods
		/// <summary>
		///	Deletes the row of the primary key; false when there is none.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Delete", useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			// Listeners get the command with @Id already bound but not yet run.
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

			// The tracking key is built from the entity type and the id, and it is dropped even
			// when results is 0, before OnDataRequested is raised.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(LoaiThietKeWeb), _id);
				EntityManager.StopTracking(entityKey);
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means no row had this id and gives false; any other count,
			// negative ones included, converts to true.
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
		///	Gets the rows whose columns equal the values of the where clause (terms joined by AND, or by OR).
		/// </summary>
		public override TList<LoaiThietKeWeb> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A clause containing a semicolon returns an empty list without querying, with count
			// left at -1; a null clause throws here because IndexOf is called on it.
			if (whereClause.IndexOf(";") > -1) return new TList<LoaiThietKeWeb>();
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Find", useStoredProcedure);
			bool searchUsingOR = false;
			// One flag covers every term, so a clause that mixes AND and OR is sent as if all its
			// terms were joined by OR; an ' OR ' at position 0 does not set it.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter starts as DBNull, and only the columns named in the clause
			// get a value below.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenLoaiThietKeWeb", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);

			// The separators are replaced before ToLower, so only upper-case ' AND ' and ' OR '
			// split terms; everything is lower-cased afterwards, so a value 'ABC' is sent as
			// 'abc'.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] words  = whereClause.ToLower().Split('|');
			char[] equalSign = {'='}, trimChars = {'\''};
			foreach(string match in words)
			{
				// Each branch cuts the column name by its length (2 here, then 17, 7 and 9), then
				// the '=', spaces and single quotes: "Id = '5'" becomes "id = '5'", " = '5'",
				// "'5'" and finally "5". The space or '=' required after the name keeps one column
				// name from matching a longer one.
				if (match.Trim().StartsWith("id ") || match.Trim().StartsWith("id="))
				{
					database.SetParameterValue(commandWrapper, "@Id", match.Trim().Remove(0, 2).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}

				if (match.Trim().StartsWith("tenloaithietkeweb ") || match.Trim().StartsWith("tenloaithietkeweb="))
				{
					database.SetParameterValue(commandWrapper, "@TenLoaiThietKeWeb", match.Trim().Remove(0, 17).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}

				if (match.Trim().StartsWith("noidung ") || match.Trim().StartsWith("noidung="))
				{
					database.SetParameterValue(commandWrapper, "@NoiDung", match.Trim().Remove(0, 7).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}

				if (match.Trim().StartsWith("trangthai ") || match.Trim().StartsWith("trangthai="))
				{
					database.SetParameterValue(commandWrapper, "@TrangThai", match.Trim().Remove(0, 9).Trim().TrimStart(equalSign).Trim().Trim(trimChars));
					continue;
				}

				// A term naming no known column throws before anything runs, and so does an empty
				// clause, which splits into one empty term.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + match);
			}
			IDataReader reader = null;
			TList<LoaiThietKeWeb> rows = new TList<LoaiThietKeWeb>();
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
				// Fill gets start and pageLength here, and count is -1 unless a second result set
				// carries an integer in column 0 of its first row.
				LoaiThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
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
				// The reader is closed even when execution or filling throws, and in that case
				// OnDataRequested is not raised.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		///	Gets a page of the rows matching the filter parameters, in the order given.
		/// </summary>
		public override TList<LoaiThietKeWeb> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			// A null collection becomes an empty one, so the command is built with no filters.
			if (parameters == null)
				sqlFilterParameters = new SqlFilterParameterCollection();
			else
				sqlFilterParameters = parameters.GetParameters();

			Database database = new SqlDatabase(connectionString);
			// The filters, the column set, orderBy, start and pageLength all go into building the
			// command, and useStoredProcedure is not passed here.
			DbCommand commandWrapper =
						StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Find_Dynamic", typeof(LoaiThietKeWebColumn), sqlFilterParameters, orderBy, start , pageLength );
			// Each filter is bound under its own name, DbType and value, in collection order.
			for(int i=0; i < sqlFilterParameters.Count; i++)
				database.AddInParameter(commandWrapper, sqlFilterParameters[i].Name, sqlFilterParameters[i].DbType, sqlFilterParameters[i].GetValue());

			IDataReader reader = null;
			TList<LoaiThietKeWeb> rows = new TList<LoaiThietKeWeb>();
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
				// Fill gets 0 and int.MaxValue, so every row the command returns is kept.
				LoaiThietKeWebProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Count falls back to the rows read, so 3 rows and no second result set give 3,
				// where GetAll would give -1.
				count = rows.Count;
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
		///	Gets all rows; count is their total.
		/// </summary>
		public override TList<LoaiThietKeWeb> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Get_List", useStoredProcedure);

			IDataReader reader = null;
			TList<LoaiThietKeWeb> rows = new TList<LoaiThietKeWeb>();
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
				// Paging is handed to Fill, and count stays -1 when the procedure returns no
				// total.
				LoaiThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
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
		///	Gets the page <paramref name="start"/> (a page index) of the rows matching the where clause; count is their total.
		/// </summary>
		public override TList<LoaiThietKeWeb> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_GetPaged", useStoredProcedure);
			// Only text commands are rewritten: each occurrence of SqlUtil.PAGE_INDEX gets the
			// first 8 of a new Guid's 32 hex digits appended, so the name differs from call to
			// call.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex, a page number rather than a row offset, and pageLength
			// is sent as @PageSize.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<LoaiThietKeWeb> rows = new TList<LoaiThietKeWeb>();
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
				LoaiThietKeWebProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Fill has kept every row returned, so count is the page's row count unless a
				// second result set supplies a total.
				count = rows.Count;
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
		///	Gets the row of the primary key, or null.
		/// </summary>
		public override VALLAVIO.Entities.LoaiThietKeWeb GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_GetById", useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);

			IDataReader reader = null;
			TList<LoaiThietKeWeb> rows = new TList<LoaiThietKeWeb>();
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
				LoaiThietKeWebProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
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
			// One row is returned as is and none gives null; two or more throw DataException, and
			// count is -1 unless a total comes back.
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
		/// Inserts the added entities with SQL Server's bulk copy, in the open transaction if there is one.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<LoaiThietKeWeb> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// With an open transaction the copy runs on that transaction's connection and inside
			// it; a manager that exists but is not open is treated like no manager, and the copy
			// opens its own connection from connectionString.
			if (transactionManager != null && transactionManager.IsOpen)	//transaction is pending
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is 360 seconds for the whole copy, and CheckConstraints makes the server
			// check the table's constraints for the copied rows.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "LoaiThietKeWeb";

			// The staging table mirrors the destination columns and their nullability; NoiDung is
			// the only column that accepts nulls.
			DataTable schemaTable = new DataTable();
			DataColumn workCol = null;
			workCol = schemaTable.Columns.Add("Id", typeof(System.Int32));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("TenLoaiThietKeWeb", typeof(System.String));
			workCol.AllowDBNull = false;
			workCol = schemaTable.Columns.Add("NoiDung", typeof(System.String));
			workCol.AllowDBNull = true;
			workCol = schemaTable.Columns.Add("TrangThai", typeof(System.Boolean));
			workCol.AllowDBNull = false;

			// Columns are mapped by name, so their order in the staging table need not match the
			// table's.
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("TenLoaiThietKeWeb", "TenLoaiThietKeWeb");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");

			foreach(LoaiThietKeWeb entity in entities)
			{
				// Only entities in the Added state are copied; all others are skipped here and
				// left untouched below.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow workRow = schemaTable.NewRow();
				workRow["Id"] = entity.Id;
				workRow["TenLoaiThietKeWeb"] = entity.TenLoaiThietKeWeb;
				workRow["NoiDung"] = entity.NoiDung;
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

			// Entities are accepted only after WriteToServer returns, so after a failed copy they
			// are still in the Added state.
			foreach(LoaiThietKeWeb entity in entities)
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
		///  Inserts the entity; it gets the new Id and is accepted.
		/// </summary>
		public override bool Insert(TransactionManager transactionManager, LoaiThietKeWeb entity)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Insert", useStoredProcedure);
			// @Id is bound as a 4-byte output only, so the entity's own Id is not sent.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenLoaiThietKeWeb", DbType.String, entity.TenLoaiThietKeWeb);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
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

			// The unboxing cast needs the command to leave an int in @Id; a DBNull there throws
			// InvalidCastException before AcceptChanges is reached.
			object spResult = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int)spResult;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero affected-row count gives true.
			return System.Convert.ToBoolean(results);
		}
		#endregion Insert Methods

		#region Update Methods
		/// <summary>
		///  Updates the entity's row; false when no row has its Id.
		/// </summary>
		public override bool Update(TransactionManager transactionManager, LoaiThietKeWeb entity)
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LoaiThietKeWeb_Update", useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@TenLoaiThietKeWeb", DbType.String, entity.TenLoaiThietKeWeb);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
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
			// Tracking is dropped and the entity accepted whatever results is, so an update that
			// matches no row still accepts the entity and returns false.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion Update Methods
	} // End Class
} // end namespace
