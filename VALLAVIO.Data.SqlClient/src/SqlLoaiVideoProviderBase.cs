using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// The SqlClient base of the LoaiVideo providers: the get a Video deep load calls.
	/// </summary>
	public abstract partial class SqlLoaiVideoProviderBase : LoaiVideoProviderBase
	{
		/// <summary>
		/// Creates the provider with its settings.
		/// </summary>
		public SqlLoaiVideoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}

		/// <summary>
		/// Gets the row of the id (procedure dbo.LoaiVideo_GetById), or null.
		/// </summary>
		public override LoaiVideo GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			TList<LoaiVideo> rows = GetRows<LoaiVideo>(transactionManager, "dbo.LoaiVideo_GetById", "@Id", _id, start, pageLength, out count, Fill);
			return rows.Count == 0 ? null : rows[0];
		}
	}
}
