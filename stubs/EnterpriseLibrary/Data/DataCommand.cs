// Stands in for the provider's command and parameter objects (SqlCommand, SqlParameter) that
// Enterprise Library's Database hands out; Database runs them, so they only carry text and values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A command: its text, type and parameters. It runs through a <see cref="Database"/>.
	/// </summary>
	internal class DataCommand : DbCommand
	{
		private readonly DataParameterCollection parameters = new DataParameterCollection();

		public DataCommand()
		{
			CommandTimeout = 30;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public override bool DesignTimeVisible { get; set; }
		protected override DbConnection DbConnection { get; set; }
		protected override DbTransaction DbTransaction { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		protected override DbParameter CreateDbParameter() { return new DataParameter(); }
		/// <summary>
		/// Cancel and Prepare do nothing in this stub, whereas SqlCommand sends the cancel or
		/// prepare request to the server.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }
		/// <summary>
		/// Each Execute method here throws NotSupportedException, unlike SqlCommand, which runs the
		/// command on its own Connection; in this stub only a Database runs commands.
		/// </summary>
		public override int ExecuteNonQuery() { throw Unsupported(); }
		public override object ExecuteScalar() { throw Unsupported(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw Unsupported(); }

		private static Exception Unsupported()
		{
			return new NotSupportedException("Run the command through a Database.");
		}
	}

	/// <summary>
	/// A named, typed parameter value.
	/// </summary>
	internal class DataParameter : DbParameter
	{
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }
		public override void ResetDbType() { DbType = DbType.String; }
	}

	/// <summary>
	/// The command's parameters, found by name without regard to case.
	/// </summary>
	internal class DataParameterCollection : DbParameterCollection
	{
		private readonly List<DbParameter> items = new List<DbParameter>();

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return items; } }

		/// <summary>
		/// Add performs only a cast, while SqlParameterCollection rejects a null parameter or one
		/// already held by another collection.
		/// </summary>
		public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object value in values) Add(value); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((DbParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
		}
		public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
		public override void Remove(object value) { items.Remove((DbParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(Find(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[Find(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[Find(parameterName)] = value; }

		private int Find(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0) throw new IndexOutOfRangeException("The command has no parameter named " + parameterName + ".");
			return index;
		}
	}
}
