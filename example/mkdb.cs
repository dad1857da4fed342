// Creates the example database: runs the T-SQL files named after the database file, batch by batch
// (split on GO lines), through the SQL Server stand-in.
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

static class MakeDatabase
{
	static void Main(string[] args)
	{
		SqlDatabase db = new SqlDatabase("Data Source=" + args[0]);
		for (int i = 1; i < args.Length; i++)
			foreach (string batch in Regex.Split(File.ReadAllText(args[i]), @"^\s*GO\s*$", RegexOptions.Multiline))
				db.ExecuteNonQuery(CommandType.Text, batch);
	}
}
