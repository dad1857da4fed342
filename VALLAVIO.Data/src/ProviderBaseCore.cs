using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using VALLAVIO.Entities;

namespace VALLAVIO.Data.Bases
{
	/// <summary>
	/// The base of every table provider: its settings, its command events and the reading of rows.
	/// </summary>
	public abstract class ProviderBaseCore
	{
		/// <summary>The connection string.</summary>
		[CLSCompliant(false)]
		protected string connectionString;
		/// <summary>Whether commands call stored procedures rather than run their bodies as text.</summary>
		[CLSCompliant(false)]
		protected bool useStoredProcedure;
		/// <summary>The provider invariant name.</summary>
		[CLSCompliant(false)]
		protected string providerInvariantName;

		/// <summary>
		/// Raised before a command runs.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>
		/// Raised after a command has run.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		/// <summary>
		/// Raises <see cref="DataRequesting"/>.
		/// </summary>
		protected void OnDataRequesting(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequesting;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises <see cref="DataRequested"/>.
		/// </summary>
		protected void OnDataRequested(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequested;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Runs the procedure with one Int32 parameter and fills the rows of its first result set;
		/// count is the value of its second result set, else -1.
		/// </summary>
		protected TList<T> GetRows<T>(TransactionManager transactionManager, string procedure, string parameter, int value, int start, int pageLength, out int count, Func<IDataReader, TList<T>, int, int, TList<T>> fill) where T : IEntity
		{
			Database database = new SqlDatabase(connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, procedure, useStoredProcedure);
			database.AddInParameter(commandWrapper, parameter, DbType.Int32, value);
			TList<T> rows = new TList<T>();
			count = -1;
			OnDataRequesting(new CommandEventArgs(commandWrapper, procedure, rows));
			using (IDataReader reader = transactionManager != null ? Utility.ExecuteReader(transactionManager, commandWrapper) : Utility.ExecuteReader(database, commandWrapper))
			{
				fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, procedure, rows));
			return rows;
		}

		/// <summary>
		/// Skips <paramref name="start"/> rows, then adds up to <paramref name="pageLength"/> entities, each read by
		/// <paramref name="read"/>. With entity tracking on, a tracked entity is reused, and refreshed unless it has changes;
		/// the refresh leaves it Unchanged and tracked.
		/// </summary>
		protected static TList<T> FillRows<T>(IDataReader reader, TList<T> rows, int start, int pageLength, Action<T> read) where T : EntityBase, new()
		{
			for (int i = 0; i < start; i++)
				if (!reader.Read())
					return rows;
			for (int i = 0; i < pageLength && reader.Read(); i++)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(T), reader["Id"]);
				T entity = EntityManager.LocateOrCreate<T>(key, DataRepository.Provider.EnableEntityTracking);
				if (entity.EntityState == EntityState.Added || entity.EntityState == EntityState.Unchanged)
				{
					entity.SuppressEntityEvents = true;
					bool tracked = entity.IsEntityTracked;
					entity.IsEntityTracked = false;
					read(entity);
					entity.IsEntityTracked = tracked;
					entity.EntityTrackingKey = key;
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				rows.Add(entity);
			}
			return rows;
		}

		/// <summary>
		/// Returns the column's value, or the type's default for DBNull.
		/// </summary>
		protected static T Read<T>(IDataReader reader, string column)
		{
			object value = reader[column];
			return value == DBNull.Value ? default(T) : (T)value;
		}
	}
}
