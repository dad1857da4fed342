// Stands in for the SQL Server built-in functions LEN and CONCAT, which SQLite lacks, and for its
// default case-insensitive collation, which SQLite's NOCASE and LIKE apply to ASCII letters only.
// (SCOPE_IDENTITY() becomes SQLite's last_insert_rowid() in TSqlBatch.)
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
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

	/// <summary>
	/// The collation NOCASE, replacing SQLite's: text compares ignoring case for every letter
	/// (Đổi = đổi), as SQL Server's default collation does. TSqlBatch gives text columns this collation.
	/// </summary>
	[SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
	internal class NoCaseCollation : SqliteFunction
	{
		public override int Compare(string param1, string param2)
		{
			return string.Compare(param1, param2, StringComparison.InvariantCultureIgnoreCase);
		}
	}

	/// <summary>
	/// like(pattern, text), which SQLite calls for "text LIKE pattern": % matches any run of
	/// characters, _ one character, and letters match ignoring case; NULL stays NULL.
	/// </summary>
	[SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class LikeFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return DBNull.Value;
			string pattern = Regex.Escape(Convert.ToString(args[0], CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".");
			return Regex.IsMatch(Convert.ToString(args[1], CultureInfo.InvariantCulture), @"\A" + pattern + @"\z", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
		}
	}
}
