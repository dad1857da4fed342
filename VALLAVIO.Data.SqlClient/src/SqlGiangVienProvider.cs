#region Using Directives

using System;
using System.Data.Common;
using System.ComponentModel;


using VALLAVIO.Entities;

using VALLAVIO.Data;

#endregion

namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	/// SQL Server implementation of VALLAVIO.Data.SqlGiangVienProvider.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlGiangVienProvider : SqlGiangVienProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlGiangVienProvider"/> class.
		/// </summary>
		public SqlGiangVienProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion				
	} // end class
	
} // end namespace
