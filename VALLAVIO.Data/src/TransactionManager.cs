using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace VALLAVIO.Data
{
	/// <summary>
	/// One database transaction on its own connection: begin, then commit or roll back.
	/// </summary>
	public class TransactionManager : IDisposable
	{
		private readonly string _connectionString;
		private readonly Database _database;
		private DbConnection _connection;
		private DbTransaction _transaction;

		/// <summary>
		/// Creates a manager for the connection string; no transaction is open yet.
		/// </summary>
		public TransactionManager(string connectionString)
		{
			_connectionString = connectionString;
			_database = new SqlDatabase(connectionString);
		}

		/// <summary>
		/// Gets the connection string.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
		}

		/// <summary>
		/// Gets the database the transaction runs on.
		/// </summary>
		public Database Database
		{
			get { return _database; }
		}

		/// <summary>
		/// Gets the open transaction, or null.
		/// </summary>
		public DbTransaction TransactionObject
		{
			get { return _transaction; }
		}

		/// <summary>
		/// Gets whether a transaction is open.
		/// </summary>
		public bool IsOpen
		{
			get { return _transaction != null; }
		}

		/// <summary>
		/// Opens a connection and begins a read-committed transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		/// <summary>
		/// Opens a connection and begins a transaction with the isolation level on it.
		/// </summary>
		/// <exception cref="InvalidOperationException">A transaction is already open.</exception>
		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			if (IsOpen)
				throw new InvalidOperationException("The transaction is already open.");
			_connection = _database.CreateConnection();
			_connection.Open();
			try
			{
				_transaction = _connection.BeginTransaction(isolationLevel);
			}
			catch
			{
				Close();
				throw;
			}
		}

		/// <summary>
		/// Commits the open transaction and closes its connection.
		/// </summary>
		public void Commit()
		{
			End(true);
		}

		/// <summary>
		/// Rolls back the open transaction and closes its connection.
		/// </summary>
		public void Rollback()
		{
			End(false);
		}

		/// <summary>
		/// Rolls back a transaction still open.
		/// </summary>
		public void Dispose()
		{
			if (IsOpen)
				Rollback();
		}

		private void End(bool commit)
		{
			if (!IsOpen)
				throw new InvalidOperationException("No transaction is open.");
			try
			{
				if (commit)
					_transaction.Commit();
				else
					_transaction.Rollback();
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			_transaction = null;
			_connection.Close();
			_connection = null;
		}
	}
}
