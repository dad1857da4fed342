using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace VALLAVIO.Data
{
	/// <summary>
	/// Runs the providers' commands on a database, or on a transaction manager's open transaction.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// Runs the command on its own connection; returns the number of rows affected.
		/// </summary>
		public static int ExecuteNonQuery(Database database, DbCommand commandWrapper)
		{
			return database.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Runs the command in the open transaction; returns the number of rows affected.
		/// </summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return RequireOpen(transactionManager).Database.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on its own connection and returns its result sets.
		/// </summary>
		public static IDataReader ExecuteReader(Database database, DbCommand commandWrapper)
		{
			return database.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Runs the command in the open transaction and returns its result sets.
		/// </summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return RequireOpen(transactionManager).Database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on its own connection; returns the first column of its first row.
		/// </summary>
		public static object ExecuteScalar(Database database, DbCommand commandWrapper)
		{
			return database.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Runs the command in the open transaction; returns the first column of its first row.
		/// </summary>
		public static object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return RequireOpen(transactionManager).Database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}

		private static TransactionManager RequireOpen(TransactionManager transactionManager)
		{
			if (!transactionManager.IsOpen)
				throw new DataException("The transaction must be open before a command runs in it.");
			return transactionManager;
		}
	}
}
