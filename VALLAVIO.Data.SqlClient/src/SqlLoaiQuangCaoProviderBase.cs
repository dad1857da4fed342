using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// The SqlClient base of the LoaiQuangCao providers: the get a QuangCao deep load calls.
	/// </summary>
	public abstract partial class SqlLoaiQuangCaoProviderBase : LoaiQuangCaoProviderBase
	{
		/// <summary>
		/// Creates the provider with its settings.
		/// </summary>
		public SqlLoaiQuangCaoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}

		/// <summary>
		/// Gets the row of the id (procedure dbo.LoaiQuangCao_GetById), or null.
		/// </summary>
		public override LoaiQuangCao GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			TList<LoaiQuangCao> rows = GetRows<LoaiQuangCao>(transactionManager, "dbo.LoaiQuangCao_GetById", "@Id", _id, start, pageLength, out count, Fill);
			return rows.Count == 0 ? null : rows[0];
		}
	}
}
