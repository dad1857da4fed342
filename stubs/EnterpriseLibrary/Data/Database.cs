// Stands in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Database: commands,
// parameters and the Execute methods, run on a connection of their own or on a transaction's.
using System;
using System.Data;
using System.Data.Common;

[assembly: CLSCompliant(true)]

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached by a connection string.
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;

		/// <summary>
		/// Creates the database for the connection string.
		/// </summary>
		protected Database(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// The connection string.
		/// </summary>
		public string ConnectionString
		{
			get { return connectionString; }
		}

		/// <summary>
		/// A new connection, not yet open.
		/// </summary>
		public abstract DbConnection CreateConnection();

		/// <summary>
		/// Runs the command on the open connection, adds each result set to results in order, sets the
		/// output parameters and returns the number of rows affected.
		/// </summary>
		protected abstract int Run(DbCommand command, DbConnection connection, DataSet results);

		/// <summary>
		/// Adds the stored procedure's declared parameters, in order, to the command.
		/// </summary>
		protected abstract void DiscoverParameters(DbCommand command, DbConnection connection);

		#region Commands and parameters

		/// <summary>
		/// A command that calls the stored procedure.
		/// </summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return GetCommand(CommandType.StoredProcedure, storedProcedureName);
		}

		/// <summary>
		/// A command that runs the T-SQL text.
		/// </summary>
		public DbCommand GetSqlStringCommand(string query)
		{
			return GetCommand(CommandType.Text, query);
		}

		/// <summary>
		/// Adds an input parameter with its value.
		/// </summary>
		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
		}

		/// <summary>
		/// Adds an output parameter; after the command runs it holds the final value of the variable of that name.
		/// </summary>
		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
		}

		/// <summary>
		/// Sets the value of the named parameter (null becomes DBNull).
		/// </summary>
		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		/// <summary>
		/// The value of the named parameter.
		/// </summary>
		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		private static void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = direction;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// A stored procedure command whose declared parameters take the values by position; the
		/// parameters left without a value take their defaults.
		/// </summary>
		private DbCommand GetStoredProcCommand(DbTransaction transaction, string storedProcedureName, object[] values)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			Open(transaction, connection => { DiscoverParameters(command, connection); return 0; });
			if (values.Length > command.Parameters.Count)
				throw new InvalidOperationException("The number of parameters does not match number of values for stored procedure " + storedProcedureName + ".");
			while (command.Parameters.Count > values.Length)
				command.Parameters.RemoveAt(values.Length);
			for (int i = 0; i < values.Length; i++)
				command.Parameters[i].Value = values[i] ?? DBNull.Value;
			return command;
		}

		#endregion

		#region Running

		private T Open<T>(DbTransaction transaction, Func<DbConnection, T> action)
		{
			if (transaction != null) return action(transaction.Connection);
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				return action(connection);
			}
		}

		private static DbTransaction Required(DbTransaction transaction)
		{
			if (transaction == null) throw new ArgumentNullException("transaction");
			return transaction;
		}

		private int Execute(DbCommand command, DbTransaction transaction, DataSet results)
		{
			return Open(transaction, connection => Run(command, connection, results));
		}

		private int NonQuery(DbCommand command, DbTransaction transaction)
		{
			return Execute(command, transaction, new DataSet());
		}

		/// <summary>
		/// The result sets are read in full before the connection closes, so the reader holds no
		/// connection of its own.
		/// </summary>
		private IDataReader Reader(DbCommand command, DbTransaction transaction)
		{
			DataSet results = Results(command, transaction);
			if (results.Tables.Count == 0) results.Tables.Add();
			return results.CreateDataReader();
		}

		private object Scalar(DbCommand command, DbTransaction transaction)
		{
			DataSet results = Results(command, transaction);
			if (results.Tables.Count == 0 || results.Tables[0].Rows.Count == 0 || results.Tables[0].Columns.Count == 0) return null;
			return results.Tables[0].Rows[0][0];
		}

		private DataSet Results(DbCommand command, DbTransaction transaction)
		{
			DataSet results = new DataSet();
			Execute(command, transaction, results);
			return results;
		}

		#endregion

		#region ExecuteNonQuery

		// Each Execute method runs a command, a stored procedure by name with its parameter values in
		// order, or command text; with a transaction (which must not be null) it runs on the
		// transaction's connection.

		public int ExecuteNonQuery(DbCommand command) { return NonQuery(command, null); }
		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction) { return NonQuery(command, Required(transaction)); }
		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues) { return NonQuery(GetStoredProcCommand(null, storedProcedureName, parameterValues), null); }
		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues) { return NonQuery(GetStoredProcCommand(Required(transaction), storedProcedureName, parameterValues), transaction); }
		public int ExecuteNonQuery(CommandType commandType, string commandText) { return NonQuery(GetCommand(commandType, commandText), null); }
		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText) { return NonQuery(GetCommand(commandType, commandText), Required(transaction)); }

		#endregion

		#region ExecuteReader

		public IDataReader ExecuteReader(DbCommand command) { return Reader(command, null); }
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction) { return Reader(command, Required(transaction)); }
		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues) { return Reader(GetStoredProcCommand(null, storedProcedureName, parameterValues), null); }
		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues) { return Reader(GetStoredProcCommand(Required(transaction), storedProcedureName, parameterValues), transaction); }
		public IDataReader ExecuteReader(CommandType commandType, string commandText) { return Reader(GetCommand(commandType, commandText), null); }
		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText) { return Reader(GetCommand(commandType, commandText), Required(transaction)); }

		#endregion

		#region ExecuteDataSet

		public DataSet ExecuteDataSet(DbCommand command) { return Results(command, null); }
		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction) { return Results(command, Required(transaction)); }
		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues) { return Results(GetStoredProcCommand(null, storedProcedureName, parameterValues), null); }
		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues) { return Results(GetStoredProcCommand(Required(transaction), storedProcedureName, parameterValues), transaction); }
		public DataSet ExecuteDataSet(CommandType commandType, string commandText) { return Results(GetCommand(commandType, commandText), null); }
		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText) { return Results(GetCommand(commandType, commandText), Required(transaction)); }

		#endregion

		#region ExecuteScalar

		public object ExecuteScalar(DbCommand command) { return Scalar(command, null); }
		public object ExecuteScalar(DbCommand command, DbTransaction transaction) { return Scalar(command, Required(transaction)); }
		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues) { return Scalar(GetStoredProcCommand(null, storedProcedureName, parameterValues), null); }
		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues) { return Scalar(GetStoredProcCommand(Required(transaction), storedProcedureName, parameterValues), transaction); }
		public object ExecuteScalar(CommandType commandType, string commandText) { return Scalar(GetCommand(commandType, commandText), null); }
		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText) { return Scalar(GetCommand(commandType, commandText), Required(transaction)); }

		#endregion

		private static DbCommand GetCommand(CommandType commandType, string commandText)
		{
			return new DataCommand { CommandText = commandText, CommandType = commandType };
		}
	}
}
