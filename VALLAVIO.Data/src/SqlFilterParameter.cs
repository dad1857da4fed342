using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using VALLAVIO.Entities;

namespace VALLAVIO.Data
{
	/// <summary>
	/// Filters that a provider's Find turns into its query.
	/// </summary>
	public interface IFilterParameterCollection
	{
		/// <summary>
		/// Gets the filters as SQL parameters.
		/// </summary>
		SqlFilterParameterCollection GetParameters();
	}

	/// <summary>
	/// One filter of a Find: <c>column operator value</c>, the value passed as a parameter.
	/// </summary>
	public class SqlFilterParameter
	{
		private static readonly string[] operators = { "=", "<>", "<", "<=", ">", ">=", "LIKE" };
		private readonly ColumnEnumAttribute _column;
		private readonly object _value;

		/// <summary>
		/// Creates the filter; <paramref name="index"/> makes its parameter name, <c>@Param</c> and the index.
		/// </summary>
		/// <exception cref="ArgumentException">The operator is not one of = &lt;&gt; &lt; &lt;= &gt; &gt;= LIKE.</exception>
		public SqlFilterParameter(Enum column, string op, object value, int index)
		{
			if (Array.IndexOf(operators, (op ?? "").ToUpperInvariant()) < 0)
				throw new ArgumentException("Unsupported operator: " + op, "op");
			_column = SqlUtil.GetColumn(column);
			Operator = op;
			_value = value;
			Name = "@Param" + index;
		}

		/// <summary>
		/// Gets the parameter name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the column name.
		/// </summary>
		public string ColumnName
		{
			get { return _column.Name; }
		}

		/// <summary>
		/// Gets the comparison operator.
		/// </summary>
		public string Operator { get; private set; }

		/// <summary>
		/// Gets the column's database type.
		/// </summary>
		public DbType DbType
		{
			get { return _column.DbType; }
		}

		/// <summary>
		/// Gets the value, DBNull for null.
		/// </summary>
		public object GetValue()
		{
			return _value ?? DBNull.Value;
		}
	}

	/// <summary>
	/// The filters of a Find, joined with AND.
	/// </summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>, IFilterParameterCollection
	{
		/// <summary>
		/// Adds the filter <c>column op value</c>.
		/// </summary>
		public void Add(Enum column, string op, object value)
		{
			Add(new SqlFilterParameter(column, op, value, Count));
		}

		/// <summary>
		/// Returns this collection.
		/// </summary>
		public SqlFilterParameterCollection GetParameters()
		{
			return this;
		}
	}

	/// <summary>
	/// Sort columns whose <c>ToString()</c> is the ORDER BY text.
	/// </summary>
	public interface ISortColumnCollection
	{
	}

	/// <summary>
	/// Builds the ORDER BY text from an entity's column enum.
	/// </summary>
	public class SqlSortBuilder<EntityColumn> : ISortColumnCollection where EntityColumn : struct, Enum
	{
		private readonly List<string> _columns = new List<string>();

		/// <summary>
		/// Appends the column, ascending unless <paramref name="descending"/>.
		/// </summary>
		public SqlSortBuilder<EntityColumn> Append(EntityColumn column, bool descending = false)
		{
			_columns.Add(SqlUtil.GetColumn(column).Name + (descending ? " DESC" : " ASC"));
			return this;
		}

		/// <summary>
		/// Returns the ORDER BY text, e.g. <c>TenKhoaHoc ASC, Id DESC</c>.
		/// </summary>
		public override string ToString()
		{
			return String.Join(", ", _columns);
		}
	}

	/// <summary>
	/// SQL helpers shared by the providers.
	/// </summary>
	public static class SqlUtil
	{
		/// <summary>
		/// The row-number column of a paged query, written <c>[#PageIndex]</c>.
		/// </summary>
		public const string PAGE_INDEX = "#PageIndex";

		internal static ColumnEnumAttribute GetColumn(Enum column)
		{
			FieldInfo field = column.GetType().GetField(column.ToString());
			ColumnEnumAttribute attribute = field == null ? null : (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
			if (attribute == null)
				throw new ArgumentException("Not a column: " + column, "column");
			return attribute;
		}

		internal static bool IsColumn(Type columnEnum, string name)
		{
			foreach (FieldInfo field in columnEnum.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				ColumnEnumAttribute attribute = (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
				if (attribute != null && String.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}
	}
}
