#region Using directives

using System;
using System.Data;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The data provider and transaction that the services of one thread share.
	/// </summary>
	/// <remarks>
	/// A caller runs several service calls as one unit with
	/// <c>using (ConnectionScope scope = ConnectionScope.CreateTransaction()) { ...; scope.Complete(); }</c>:
	/// the services do not commit the caller's transaction, and Dispose rolls back what was not completed.
	/// The caller's transaction is Serializable, so that it may read and then write while other connections
	/// write (on the SQLite stand-in it takes the write lock at its start); the services' own are ReadCommitted.
	/// Without one, each service call gets its own transaction; one that the call does not commit
	/// (VideoServiceBase's reads) stays open in the scope until the next call of the thread, or Dispose, ends it.
	/// </remarks>
	public sealed class ConnectionScope : IDisposable
	{
		#region Fields

		[ThreadStatic]
		private static ConnectionScope current;
		private TransactionManager transactionManager;
		private bool callerTransaction;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the scope of the current thread, created on demand.
		/// </summary>
		public static ConnectionScope Current
		{
			get { return current ?? (current = new ConnectionScope()); }
		}

		/// <summary>
		/// Gets the data provider of the scope, <see cref="DataRepository.Provider"/>.
		/// </summary>
		public NetTiersProvider DataProvider
		{
			get { return DataRepository.Provider; }
		}

		/// <summary>
		/// Gets the transaction of the scope, or null.
		/// </summary>
		public TransactionManager TransactionManager
		{
			get { return transactionManager; }
		}

		/// <summary>
		/// Gets whether the caller's transaction (<see cref="CreateTransaction"/>) is open.
		/// </summary>
		public bool HasTransaction
		{
			get { return callerTransaction && IsOpen; }
		}

		private bool IsOpen
		{
			get { return transactionManager != null && transactionManager.IsOpen; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the caller's open transaction, else begins a new one in the scope.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction()
		{
			return ValidateOrCreateTransaction(false);
		}

		/// <summary>
		/// Returns the caller's open transaction, else begins a new one in the scope;
		/// with <paramref name="noTranByDefault"/> true, returns null instead.
		/// </summary>
		/// <exception cref="InvalidOperationException">A failed call rolled back the caller's transaction.</exception>
		public static TransactionManager ValidateOrCreateTransaction(bool noTranByDefault)
		{
			ConnectionScope scope = Current;
			if (scope.callerTransaction)
			{
				if (!scope.IsOpen) throw new InvalidOperationException("The scope's transaction was rolled back.");
				return scope.transactionManager;
			}
			scope.End(true);
			if (!noTranByDefault) scope.Begin(false);
			return scope.transactionManager;
		}

		/// <summary>
		/// Begins the caller's transaction in the scope of the current thread and returns the scope.
		/// </summary>
		/// <exception cref="InvalidOperationException">The caller's transaction is already open.</exception>
		public static ConnectionScope CreateTransaction()
		{
			ConnectionScope scope = Current;
			if (scope.HasTransaction) throw new InvalidOperationException("A transaction is already open in this scope.");
			scope.End(true);
			scope.Begin(true);
			return scope;
		}

		/// <summary>
		/// Commits the caller's transaction.
		/// </summary>
		/// <exception cref="InvalidOperationException">It is not open, e.g. a failed service call rolled it back.</exception>
		public void Complete()
		{
			if (!HasTransaction) throw new InvalidOperationException("The scope has no open transaction to complete.");
			End(true);
		}

		/// <summary>
		/// Rolls back the open transaction and ends the scope of the thread.
		/// </summary>
		public void Dispose()
		{
			End(false);
			if (current == this) current = null;
		}

		private void Begin(bool byCaller)
		{
			transactionManager = DataProvider.CreateTransaction();
			if (byCaller) transactionManager.BeginTransaction(IsolationLevel.Serializable);
			else transactionManager.BeginTransaction();
			callerTransaction = byCaller;
		}

		private void End(bool commit)
		{
			TransactionManager tm = transactionManager;
			transactionManager = null;
			callerTransaction = false;
			if (tm == null) return;
			try
			{
				if (tm.IsOpen && commit) tm.Commit();
				else if (tm.IsOpen) tm.Rollback();
			}
			finally
			{
				tm.Dispose();
			}
		}

		#endregion
	}
}
