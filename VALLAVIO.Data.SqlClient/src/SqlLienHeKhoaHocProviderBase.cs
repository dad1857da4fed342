using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using VALLAVIO.Entities;
using CmsField = VALLAVIO.Entities.LienHeKhoaHocColumn;
using VALLAVIO.Data;
namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="SqlLienHeKhoaHocProviderBase"/> implementation.
	/// </summary>
	public abstract partial class SqlLienHeKhoaHocProviderBase : LienHeKhoaHocProviderBase
	{
		#region Contructors
		
		/// <summary>
		/// Creates a new <see cref="SqlLienHeKhoaHocProviderBase"/> class.
        /// </summary>
        public SqlLienHeKhoaHocProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, with no check here, so a null or empty connection
			// string is kept as is.
			this.connectionString = connectionString;
			// This flag is kept only as given; this constructor makes no choice between stored
			// procedures and inline SQL.
			this.useStoredProcedure = useStoredProcedure;
			// The provider invariant name is kept alongside the connection string.
			this.providerInvariantName = providerInvariantName;
		}
		#endregion
	}
}
