using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	public abstract partial class SqlLienHeKhoaHocProviderBase
	{
		/// <summary>
		/// Gets the contacts of the course (procedure dbo.LienHeKhoaHoc_GetByIdKhoaHoc); count is their total.
		/// </summary>
		public override TList<LienHeKhoaHoc> GetByIdKhoaHoc(TransactionManager transactionManager, int _idKhoaHoc, int start, int pageLength, out int count)
		{
			return GetRows<LienHeKhoaHoc>(transactionManager, "dbo.LienHeKhoaHoc_GetByIdKhoaHoc", "@IdKhoaHoc", _idKhoaHoc, start, pageLength, out count, Fill);
		}
	}
}
