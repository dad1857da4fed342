using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// The SqlClient base of the LoaiKhoaHoc providers: the get a KhoaHoc deep load calls.
	/// </summary>
	public abstract partial class SqlLoaiKhoaHocProviderBase : LoaiKhoaHocProviderBase
	{
		/// <summary>
		/// Creates the provider with its settings.
		/// </summary>
		public SqlLoaiKhoaHocProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}

		/// <summary>
		/// Gets the row of the id (procedure dbo.LoaiKhoaHoc_GetById), or null.
		/// </summary>
		public override LoaiKhoaHoc GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			TList<LoaiKhoaHoc> rows = GetRows<LoaiKhoaHoc>(transactionManager, "dbo.LoaiKhoaHoc_GetById", "@Id", _id, start, pageLength, out count, Fill);
			return rows.Count == 0 ? null : rows[0];
		}
	}
}
