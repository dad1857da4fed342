using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// Makes the commands of the named procedures: a stored procedure call, or the procedure's body as text.
	/// </summary>
	public static class StoredProcedureProvider
	{
		private static Dictionary<string, string> _procedures;

		/// <summary>
		/// Returns a command that calls the stored procedure <paramref name="name"/>, or, when
		/// <paramref name="useStoredProcedure"/> is false, runs its body from <c>procedures.sql</c> as text.
		/// </summary>
		/// <exception cref="ArgumentException"><paramref name="useStoredProcedure"/> is false and procedures.sql has no procedure of that name.</exception>
		public static DbCommand GetCommandWrapper(Database database, string name, bool useStoredProcedure)
		{
			return useStoredProcedure ? database.GetStoredProcCommand(name) : database.GetSqlStringCommand(GetBody(name));
		}

		/// <summary>
		/// Returns the text command of a Find by filters: the rows <paramref name="start"/> to
		/// <paramref name="start"/> + <paramref name="pageLength"/> in the order given (else by Id), then their total count.
		/// The caller adds the filters' values as parameters.
		/// </summary>
		/// <param name="name">The command's name, e.g. dbo.KhoaHoc_Find_Dynamic.</param>
		/// <param name="columnEnum">The table's column enum, e.g. KhoaHocColumn.</param>
		/// <exception cref="ArgumentException">orderBy names something other than a column and ASC or DESC.</exception>
		public static DbCommand GetCommandWrapper(Database database, string name, Type columnEnum, SqlFilterParameterCollection filters, string orderBy, int start, int pageLength)
		{
			// The entity of KhoaHocColumn is KhoaHoc, beside it; its TableName is the table's name.
			Type entity = columnEnum.Assembly.GetType(columnEnum.Namespace + "." + columnEnum.Name.Substring(0, columnEnum.Name.Length - "Column".Length), true);
			string table = "dbo." + ((EntityBase)Activator.CreateInstance(entity)).TableName;
			List<string> where = new List<string>();
			foreach (SqlFilterParameter filter in filters)
				where.Add(String.Format("[{0}] {1} {2}", filter.ColumnName, filter.Operator, filter.Name));
			string whereText = where.Count == 0 ? "" : " WHERE " + String.Join(" AND ", where);
			DbCommand command = database.GetSqlStringCommand(String.Format(
				"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY {0}) AS [{1}] FROM {2}{3}) AS p WHERE [{1}] > @PageLowerBound AND [{1}] <= @PageUpperBound ORDER BY [{1}];\nSELECT COUNT(*) FROM {2}{3}",
				CheckOrderBy(columnEnum, orderBy), SqlUtil.PAGE_INDEX, table, whereText));
			database.AddInParameter(command, "@PageLowerBound", DbType.Int32, start);
			database.AddInParameter(command, "@PageUpperBound", DbType.Int32, (int)Math.Min((long)start + pageLength, int.MaxValue));
			return command;
		}

		private static string CheckOrderBy(Type columnEnum, string orderBy)
		{
			if (String.IsNullOrEmpty(orderBy))
				return "Id";
			foreach (string part in orderBy.Split(','))
			{
				string[] words = part.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0 || words.Length > 2 || !SqlUtil.IsColumn(columnEnum, words[0].Trim('[', ']'))
					|| (words.Length == 2 && !String.Equals(words[1], "ASC", StringComparison.OrdinalIgnoreCase) && !String.Equals(words[1], "DESC", StringComparison.OrdinalIgnoreCase)))
					throw new ArgumentException("Invalid order by: " + orderBy, "orderBy");
			}
			return orderBy;
		}

		private static string GetBody(string name)
		{
			if (_procedures == null)
			{
				// procedures.sql is embedded in the provider's assembly, e.g. VALLAVIO.Data.SqlClient: one
				// "CREATE PROCEDURE name (parameters) AS body" per batch, the batches split by GO lines.
				Dictionary<string, string> procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				Assembly assembly = DataRepository.Provider.GetType().Assembly;
				string resource = Array.Find(assembly.GetManifestResourceNames(), n => n.EndsWith("procedures.sql"));
				if (resource != null)
					using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
						foreach (string batch in Regex.Split(reader.ReadToEnd(), @"^\s*GO\s*$", RegexOptions.Multiline))
						{
							Match procedure = Regex.Match(batch, @"CREATE PROCEDURE (\S+)[^\n]*?\bAS\b(.*)", RegexOptions.Singleline);
							procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
						}
				_procedures = procedures;
			}
			string body;
			if (!_procedures.TryGetValue(name, out body))
				throw new ArgumentException("procedures.sql has no procedure " + name, "name");
			return body;
		}
	}
}
