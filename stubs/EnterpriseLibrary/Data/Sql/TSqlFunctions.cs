// Stands in for the SQL Server built-in functions LEN and CONCAT, which SQLite lacks.
// (SCOPE_IDENTITY() becomes SQLite's last_insert_rowid() in TSqlBatch.)
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// LEN(x): the length of x without its trailing spaces; NULL stays NULL.
	/// </summary>
	[SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class LenFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull) return DBNull.Value;
			return Convert.ToString(args[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length;
		}
	}

	/// <summary>
	/// CONCAT(a, b, ...): the arguments joined as text, NULL taken as ''.
	/// </summary>
	[SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
	internal class ConcatFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			StringBuilder text = new StringBuilder();
			foreach (object arg in args)
				text.Append(Convert.ToString(arg is DBNull ? null : arg, CultureInfo.InvariantCulture));
			return text.ToString();
		}
	}
}
