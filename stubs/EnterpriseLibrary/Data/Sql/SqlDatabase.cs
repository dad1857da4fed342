// Stands in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase. SQL
// Server is replaced by an SQLite file ("Data Source=<file>") through Mono.Data.Sqlite; TSqlBatch
// runs the project's T-SQL there.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// A SQL Server database, here an SQLite file.
	/// </summary>
	public class SqlDatabase : Database
	{
		static SqlDatabase()
		{
			SqliteFunction.RegisterFunction(typeof(LenFunction));
			SqliteFunction.RegisterFunction(typeof(ConcatFunction));
			SqliteFunction.RegisterFunction(typeof(NoCaseCollation));
			SqliteFunction.RegisterFunction(typeof(LikeFunction));
		}

		/// <summary>
		/// Creates the database for a connection string of the form "Data Source=&lt;file&gt;".
		/// </summary>
		public SqlDatabase(string connectionString)
			: base(connectionString)
		{
		}

		/// <summary>
		/// A new SQLite connection. Its transactions are Serializable (the default) or ReadCommitted;
		/// a command waits up to its CommandTimeout for a lock that another connection holds. The file
		/// is in WAL mode, so a (deferred, ReadCommitted) transaction that has only read does not block a
		/// writer, as on SQL Server. Foreign keys are checked from the moment it opens.
		/// </summary>
		public override DbConnection CreateConnection()
		{
			SqliteConnection connection = new SqliteConnection(ConnectionString + ";Journal Mode=Wal");
			// Mono.Data.Sqlite takes no Foreign Keys keyword and raises StateChange before it counts
			// an open; its commands refuse a connection never counted, so it opens and closes once.
			connection.Open();
			connection.Close();
			connection.StateChange += (sender, e) =>
			{
				if (e.CurrentState == ConnectionState.Open)
					using (SqliteCommand command = new SqliteCommand("PRAGMA foreign_keys = ON", connection))
						command.ExecuteNonQuery();
			};
			return connection;
		}

		protected override int Run(DbCommand command, DbConnection connection, DataSet results)
		{
			TSqlBatch batch = new TSqlBatch((SqliteConnection)connection, command.CommandTimeout, results);
			foreach (DbParameter parameter in command.Parameters)
				batch.Declare(parameter.ParameterName, TSqlBatch.ClrTypeOf(parameter.DbType), parameter.Value);
			int rows = command.CommandType == CommandType.StoredProcedure ? batch.RunProcedure(command.CommandText) : batch.Run(command.CommandText);
			foreach (DbParameter parameter in command.Parameters)
				if (parameter.Direction != ParameterDirection.Input)
					parameter.Value = batch[parameter.ParameterName];
			return rows;
		}

		protected override void DiscoverParameters(DbCommand command, DbConnection connection)
		{
			string body;
			TSqlBatch batch = new TSqlBatch((SqliteConnection)connection, command.CommandTimeout, null);
			foreach (Match declared in batch.GetProcedure(command.CommandText, out body))
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = declared.Groups["name"].Value;
				parameter.DbType = TSqlBatch.DbTypeOf(declared.Groups["type"].Value);
				parameter.Direction = declared.Groups["output"].Success ? ParameterDirection.InputOutput : ParameterDirection.Input;
				command.Parameters.Add(parameter);
			}
		}
	}
}
