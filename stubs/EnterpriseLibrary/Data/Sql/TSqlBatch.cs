// Stands in for SQL Server's T-SQL batch execution: a small shim that runs the project's T-SQL on
// SQLite. It handles DECLARE, SET, EXEC sp_executesql and CREATE PROCEDURE itself and passes every
// other statement to SQLite with the batch's variables bound as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// The variables of one batch on one connection, and the result sets it returns.
	/// </summary>
	internal class TSqlBatch
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		// Quoted strings and bracketed names are matched first so that nothing inside them changes.
		private static readonly Regex Tokens = new Regex(@"'(?:[^']|'')*'|""[^""]*""|\[dbo\]\.|\[[^\]]*\]|--[^\n]*|/\*.*?\*/|\bdbo\.|\bN(?=')|\bSCOPE_IDENTITY\s*\(\s*\)", Options);
		private static readonly Regex Variables = new Regex(@"'(?:[^']|'')*'|""[^""]*""|\[[^\]]*\]|@\w+", Options);
		private static readonly Regex CreateProcedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(?<name>[\w\.\[\]]+)\s*(?<parameters>.*?)\bAS\b(?<body>.*)$", Options);
		private static readonly Regex Variable = new Regex(@"^\s*(?<name>@\w+)\s+(?:AS\s+)?(?<type>\w+(?:\s*\([^)]*\))?)\s*(?:=\s*(?<default>.*?))?\s*(?<output>OUTPUT|OUT)?\s*$", Options);
		private static readonly Regex DeclareStatement = new Regex(@"^DECLARE\s+(.*)$", Options);
		private static readonly Regex SetStatement = new Regex(@"^SET\s+(@\w+)\s*=\s*(.*)$", Options);
		private static readonly Regex ExecuteSqlStatement = new Regex(@"^EXEC(?:UTE)?\s+sp_executesql\s+(.*)$", Options);
		private static readonly Regex Assignment = new Regex(@"^\s*(@\w+)\s*=\s*(.*)$", Options);
		private static readonly Regex ChangesRows = new Regex(@"^(INSERT|UPDATE|DELETE)\b", Options);
		private static readonly Regex CreateTable = new Regex(@"^CREATE\s+TABLE\b", Options);
		private static readonly Regex Identity = new Regex(@"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", Options);
		private const string ProcedureTable = "CREATE TABLE IF NOT EXISTS __Procedures (Name text COLLATE NOCASE PRIMARY KEY, Definition text NOT NULL)";
		private static readonly Regex TextType = new Regex(@"(\w+)\s+(n?varchar)\b(\s*\(\s*(\d+|max)\s*\))?", Options);

		private readonly SqliteConnection connection;
		private readonly int timeout;
		private readonly DataSet results;
		private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// A batch on the open connection; its commands wait up to timeout seconds for a lock.
		/// </summary>
		public TSqlBatch(SqliteConnection connection, int timeout, DataSet results)
		{
			this.connection = connection;
			this.timeout = timeout;
			this.results = results;
		}

		/// <summary>
		/// The variable's value, of its declared type.
		/// </summary>
		public object this[string name]
		{
			get
			{
				object value;
				return values.TryGetValue(VariableName(name), out value) ? value : DBNull.Value;
			}
		}

		/// <summary>
		/// Declares the variable (or parameter) with its type, a null type keeping values as they are.
		/// </summary>
		public void Declare(string name, Type type, object value)
		{
			name = VariableName(name);
			types[name] = type;
			values[name] = Coerce(value, type);
		}

		#region Running

		/// <summary>
		/// Runs the batch; returns the rows that its INSERT, UPDATE and DELETE statements changed, or -1.
		/// </summary>
		public int Run(string sql)
		{
			sql = Prepare(sql);
			Match match = CreateProcedure.Match(sql);
			if (match.Success)
			{
				StoreProcedure(ProcedureName(match.Groups["name"].Value), sql);
				return -1;
			}
			int rows = -1;
			foreach (string part in Split(sql, ';'))
			{
				string statement = part.Trim();
				if (statement.Length == 0) continue;
				if ((match = DeclareStatement.Match(statement)).Success)
				{
					foreach (string declaration in Split(match.Groups[1].Value, ','))
						DeclareVariable(declaration, true);
				}
				else if ((match = SetStatement.Match(statement)).Success)
					Assign(match.Groups[1].Value, Evaluate(match.Groups[2].Value));
				else if ((match = ExecuteSqlStatement.Match(statement)).Success)
					rows = AddRows(rows, RunSql(Split(match.Groups[1].Value, ',')));
				else
					rows = AddRows(rows, Execute(statement));
			}
			return rows;
		}

		/// <summary>
		/// Runs the stored procedure with the declared variables as its arguments; a parameter
		/// without one takes its default.
		/// </summary>
		public int RunProcedure(string name)
		{
			string body;
			foreach (Match parameter in GetProcedure(name, out body))
			{
				string parameterName = parameter.Groups["name"].Value;
				object value;
				if (!values.TryGetValue(parameterName, out value))
				{
					if (!parameter.Groups["default"].Success)
						throw new InvalidOperationException("Procedure " + name + " expects parameter " + parameterName + ", which was not supplied.");
					value = Evaluate(parameter.Groups["default"].Value);
				}
				Declare(parameterName, ClrTypeOf(DbTypeOf(parameter.Groups["type"].Value)), value);
			}
			return Run(body);
		}

		/// <summary>
		/// sp_executesql: the first argument is the batch; the second declares its parameters (the
		/// values they take come from the "@p = value" arguments after it). The batch shares this
		/// batch's variables.
		/// </summary>
		private int RunSql(List<string> arguments)
		{
			if (arguments.Count > 1)
				foreach (string declaration in Split(Convert.ToString(Evaluate(arguments[1]), CultureInfo.InvariantCulture), ','))
					if (declaration.Trim().Length > 0) DeclareVariable(declaration, false);
			for (int i = 2; i < arguments.Count; i++)
			{
				Match assignment = Assignment.Match(arguments[i]);
				if (!assignment.Success) throw new InvalidOperationException("sp_executesql takes its parameters as @name = value: " + arguments[i]);
				Assign(assignment.Groups[1].Value, Evaluate(assignment.Groups[2].Value));
			}
			return Run(Convert.ToString(Evaluate(arguments[0]), CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Passes one statement to SQLite and keeps the result set that it returns.
		/// </summary>
		private int Execute(string statement)
		{
			if (CreateTable.IsMatch(statement))
				statement = TextType.Replace(Identity.Replace(statement, IdentityColumn), TextColumn);
			using (SqliteCommand command = Command(statement))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				if (reader.FieldCount > 0)
				{
					DataTable table = Table(reader);
					if (results != null) results.Tables.Add(table);
					return -1;
				}
				return ChangesRows.IsMatch(statement) ? reader.RecordsAffected : -1;
			}
		}

		/// <summary>
		/// Declares "@name type [= value]"; an sp_executesql parameter (replace false) keeps the
		/// value of a variable of the same name.
		/// </summary>
		private void DeclareVariable(string declaration, bool replace)
		{
			Match variable = Variable.Match(declaration);
			if (!variable.Success) throw new InvalidOperationException("Incorrect syntax in the declaration " + declaration);
			string name = variable.Groups["name"].Value;
			if (!replace && values.ContainsKey(name)) return;
			object value = variable.Groups["default"].Success ? Evaluate(variable.Groups["default"].Value) : DBNull.Value;
			Declare(name, ClrTypeOf(DbTypeOf(variable.Groups["type"].Value)), value);
		}

		private object Evaluate(string expression)
		{
			using (SqliteCommand command = Command("SELECT " + expression))
				return command.ExecuteScalar() ?? DBNull.Value;
		}

		private void Assign(string name, object value)
		{
			name = VariableName(name);
			if (!values.ContainsKey(name)) throw new InvalidOperationException("Must declare the scalar variable \"" + name + "\".");
			values[name] = Coerce(value, types[name]);
		}

		/// <summary>
		/// An SQLite command for the statement, with the variables it names bound.
		/// </summary>
		private SqliteCommand Command(string statement)
		{
			SqliteCommand command = NewCommand(statement);
			foreach (Match match in Variables.Matches(statement))
			{
				if (match.Value[0] != '@' || command.Parameters.Contains(match.Value)) continue;
				object value;
				if (!values.TryGetValue(match.Value, out value)) throw new InvalidOperationException("Must declare the scalar variable \"" + match.Value + "\".");
				command.Parameters.Add(new SqliteParameter(match.Value, value));
			}
			return command;
		}

		/// <summary>
		/// An SQLite command with the arguments bound as @p0, @p1, ...
		/// </summary>
		private SqliteCommand NewCommand(string sql, params object[] arguments)
		{
			SqliteCommand command = new SqliteCommand(sql, connection);
			command.CommandTimeout = timeout;
			for (int i = 0; i < arguments.Length; i++)
				command.Parameters.Add(new SqliteParameter("@p" + i, arguments[i]));
			return command;
		}

		/// <summary>
		/// Reads the result set in full. A column takes the CLR type of its declared SQL type; a
		/// computed column takes the type of its values, whole numbers that fit being Int32.
		/// </summary>
		private DataTable Table(SqliteDataReader reader)
		{
			DataTable table = new DataTable(results == null || results.Tables.Count == 0 ? "Table" : "Table" + results.Tables.Count);
			List<object[]> rows = new List<object[]>();
			while (reader.Read())
			{
				object[] row = new object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
			for (int i = 0; i < reader.FieldCount; i++)
			{
				Type type = ClrTypeOf(DbTypeOf(reader.GetDataTypeName(i)));
				foreach (object[] row in rows)
				{
					if (type != null || row[i] is DBNull) continue;
					type = row[i].GetType();
				}
				if (type == typeof(long) && rows.TrueForAll(row => row[i] is DBNull || ((long)row[i] >= int.MinValue && (long)row[i] <= int.MaxValue)))
					type = typeof(int);
				string name = reader.GetName(i);
				for (int n = 1; table.Columns.Contains(name); n++)
					name = reader.GetName(i) + n;
				table.Columns.Add(name, type ?? typeof(string));
			}
			foreach (object[] row in rows)
			{
				for (int i = 0; i < row.Length; i++)
					row[i] = Coerce(row[i], table.Columns[i].DataType);
				table.Rows.Add(row);
			}
			return table;
		}

		#endregion

		#region Stored procedures

		/// <summary>
		/// The stored procedure's declared parameters in order (groups name, type, default and
		/// output), and its body. Procedures are kept in the table __Procedures of the database, which
		/// the first stored procedure creates.
		/// </summary>
		public List<Match> GetProcedure(string name, out string body)
		{
			name = ProcedureName(name);
			object definition = null;
			bool stored;
			using (SqliteCommand command = NewCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = '__Procedures'"))
				stored = Convert.ToInt64(command.ExecuteScalar()) > 0;
			if (stored)
				using (SqliteCommand command = NewCommand("SELECT Definition FROM __Procedures WHERE Name = @p0", name))
					definition = command.ExecuteScalar();
			if (!(definition is string)) throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
			Match procedure = CreateProcedure.Match((string)definition);
			body = procedure.Groups["body"].Value;
			List<Match> parameters = new List<Match>();
			string declarations = procedure.Groups["parameters"].Value.Trim();
			if (declarations.StartsWith("(") && declarations.EndsWith(")"))
				declarations = declarations.Substring(1, declarations.Length - 2);
			if (declarations.Trim().Length == 0) return parameters;
			foreach (string declaration in Split(declarations, ','))
			{
				Match parameter = Variable.Match(declaration);
				if (!parameter.Success) throw new InvalidOperationException("Incorrect syntax in the parameters of procedure " + name + ": " + declaration);
				parameters.Add(parameter);
			}
			return parameters;
		}

		private void StoreProcedure(string name, string definition)
		{
			using (SqliteCommand command = NewCommand(ProcedureTable))
				command.ExecuteNonQuery();
			using (SqliteCommand command = NewCommand("INSERT INTO __Procedures (Name, Definition) VALUES (@p0, @p1)", name, definition))
				command.ExecuteNonQuery();
		}

		private static string ProcedureName(string name)
		{
			return Prepare(name).Trim().Trim('[', ']');
		}

		#endregion

		#region Text and types

		/// <summary>
		/// Drops comments and the dbo schema, reads N'...' as '...' and maps SCOPE_IDENTITY().
		/// </summary>
		private static string Prepare(string sql)
		{
			return Tokens.Replace(sql, match =>
			{
				string token = match.Value;
				if (token.StartsWith("--") || token.StartsWith("/*")) return " ";
				if (token.StartsWith("'") || token.StartsWith("\"") || (token.StartsWith("[") && !token.EndsWith("."))) return token;
				if (token.StartsWith("SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase)) return "last_insert_rowid()";
				return "";
			});
		}

		/// <summary>
		/// Splits the text on the separator where it stands outside quotes, brackets and parentheses.
		/// </summary>
		private static List<string> Split(string text, char separator)
		{
			List<string> parts = new List<string>();
			int depth = 0, start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\'' || c == '"' || c == '[')
				{
					int end = text.IndexOf(c == '[' ? ']' : c, i + 1);
					i = end < 0 ? text.Length : end;
				}
				else if (c == '(') depth++;
				else if (c == ')') depth--;
				else if (c == separator && depth == 0)
				{
					parts.Add(text.Substring(start, i - start));
					start = i + 1;
				}
			}
			parts.Add(text.Substring(start));
			return parts;
		}

		private static string IdentityColumn(Match match)
		{
			return "integer" + match.Groups[1].Value + (match.Groups[2].Success ? match.Groups[2].Value + " AUTOINCREMENT" : "");
		}

		/// <summary>
		/// "Name nvarchar(n)" keeps its type, compares without case and refuses a longer value.
		/// </summary>
		private static string TextColumn(Match match)
		{
			string name = match.Groups[1].Value, length = match.Groups[4].Value;
			if (!match.Groups[4].Success || length.Equals("max", StringComparison.OrdinalIgnoreCase))
				return name + " " + match.Groups[2].Value + " COLLATE NOCASE";
			return name + " " + match.Groups[2].Value + match.Groups[3].Value + " COLLATE NOCASE CHECK (length(" + name + ") <= " + length + ")";
		}

		private static int AddRows(int rows, int more)
		{
			return rows < 0 ? more : more < 0 ? rows : rows + more;
		}

		private static string VariableName(string name)
		{
			return name.StartsWith("@") ? name : "@" + name;
		}

		/// <summary>
		/// The DbType of a T-SQL type name that the project's SQL uses, such as int or nvarchar(50);
		/// Object for any other.
		/// </summary>
		public static DbType DbTypeOf(string sqlType)
		{
			switch (Regex.Match(sqlType ?? "", @"^\s*(\w*)").Groups[1].Value.ToLowerInvariant())
			{
				case "int": case "integer": return DbType.Int32;
				case "bit": return DbType.Boolean;
				case "datetime": return DbType.DateTime;
				case "nvarchar": return DbType.String;
				case "varchar": return DbType.AnsiString;
				default: return DbType.Object;
			}
		}

		/// <summary>
		/// The CLR type of values of a DbType that the project uses; null for any other, whose
		/// values stay as they are.
		/// </summary>
		public static Type ClrTypeOf(DbType dbType)
		{
			switch (dbType)
			{
				case DbType.Int32: return typeof(int);
				case DbType.Boolean: return typeof(bool);
				case DbType.DateTime: return typeof(DateTime);
				case DbType.String: case DbType.AnsiString: return typeof(string);
				default: return null;
			}
		}

		/// <summary>
		/// The value converted to the type, as SQL Server converts on assignment; NULL stays DBNull.
		/// </summary>
		private static object Coerce(object value, Type type)
		{
			if (value == null) return DBNull.Value;
			if (type == null || value is DBNull || type.IsInstanceOfType(value)) return value;
			long number;
			if (type == typeof(bool) && value is string && long.TryParse((string)value, out number)) return number != 0;
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
