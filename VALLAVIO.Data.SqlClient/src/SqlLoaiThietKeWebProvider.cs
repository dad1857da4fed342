/*
 * Declares a concrete provider deriving from SqlLoaiThietKeWebProviderBase; it adds only a
 * constructor, and the DataObject attribute lets designers offer it as a data source.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using VALLAVIO.Entities;
namespace VALLAVIO.Data.SqlClient
{
	/// <summary>
	///	SqlLoaiThietKeWebProvider is an inherited from SqlLoaiThietKeWebProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlLoaiThietKeWebProvider : SqlLoaiThietKeWebProviderBase
	{
        #region Constructors
        /// <summary>
        /// Keeps no state of its own; the connection string, stored-procedure flag and provider
        /// invariant name all go unchanged to the base constructor.
        /// </summary>
        public SqlLoaiThietKeWebProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            :base(connectionString,useStoredProcedure,providerInvariantName)
        {
        }
        #endregion
    }
}
