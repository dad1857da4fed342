using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// The SqlClient base of the LoaiMauWeb providers: the get a MauWeb deep load calls.
	/// </summary>
	public abstract partial class SqlLoaiMauWebProviderBase : LoaiMauWebProviderBase
	{
		/// <summary>
		/// Creates the provider with its settings.
		/// </summary>
		public SqlLoaiMauWebProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}

		/// <summary>
		/// Gets the row of the id (procedure dbo.LoaiMauWeb_GetById), or null.
		/// </summary>
		public override LoaiMauWeb GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			TList<LoaiMauWeb> rows = GetRows<LoaiMauWeb>(transactionManager, "dbo.LoaiMauWeb_GetById", "@Id", _id, start, pageLength, out count, Fill);
			return rows.Count == 0 ? null : rows[0];
		}
	}
}
