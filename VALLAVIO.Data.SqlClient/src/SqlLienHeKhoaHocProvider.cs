using System;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlClient;
using VALLAVIO.Data;
using VALLAVIO.Entities;

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>	
	/// This class is the SqlClient implementation of the <see cref="SqlLienHeKhoaHocProviderBase"/> class.
	/// </summary>	
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlLienHeKhoaHocProvider : SqlLienHeKhoaHocProviderBase
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLienHeKhoaHocProvider"/> class.
		/// </summary>
		public SqlLienHeKhoaHocProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {}
		#endregion
	}
}
