/*
 * Declares a concrete, designer-visible provider deriving from SqlTinTucProviderBase, adding
 * nothing beyond a forwarding constructor.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using VALLAVIO.Entities;
namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	///	SqlTinTucProvider is an inherited from SqlTinTucProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlTinTucProvider : SqlTinTucProviderBase
	{
        #region Constructors
        /// <summary>
        /// All three arguments reach the base constructor as given, so behaviour depends wholly on
        /// SqlTinTucProviderBase.
        /// </summary>
        public SqlTinTucProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }
        #endregion
	}
}
