// Creates the example database: runs the T-SQL files named after the database file through the
// SQL Server stand-in.
using System.Data;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

static class MakeDatabase
{
	static void Main(string[] args)
	{
		SqlDatabase db = new SqlDatabase("Data Source=" + args[0]);
		for (int i = 1; i < args.Length; i++)
			db.ExecuteNonQuery(CommandType.Text, File.ReadAllText(args[i]));
	}
}
