using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALLAVIO.Data;
using VALLAVIO.Entities;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// A select parameter that filters a data source's Find.
	/// </summary>
	internal interface ISqlFilter
	{
		void AddTo(SqlFilterParameterCollection filters, object value);
	}

	/// <summary>
	/// A filter of a data source's Find on one column, declared among its select parameters:
	/// <c>&lt;data:VideoFilter Column="TieuDe" Operator="LIKE" DefaultValue="%a%" /&gt;</c>;
	/// the value comes from the control <c>ControlID</c> names, or else from <c>DefaultValue</c>; a null value filters nothing.
	/// </summary>
	public class SqlFilter<T> : ControlParameter, ISqlFilter where T : struct, Enum
	{
		private T _column;

		/// <summary>
		/// Initializes a new instance with the operator <c>=</c>.
		/// </summary>
		public SqlFilter()
		{
			Operator = "=";
		}

		/// <summary>
		/// Gets or sets the column; it names the parameter when no name is given.
		/// </summary>
		public T Column
		{
			get { return _column; }
			set
			{
				_column = value;
				if (String.IsNullOrEmpty(Name)) Name = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the operator: = &lt;&gt; &lt; &lt;= &gt; &gt;= or LIKE.
		/// </summary>
		public string Operator { get; set; }

		/// <summary>
		/// Gets the value of the control when one is named.
		/// </summary>
		protected override object Evaluate(HttpContext context, Control control)
		{
			return String.IsNullOrEmpty(ControlID) ? null : base.Evaluate(context, control);
		}

		void ISqlFilter.AddTo(SqlFilterParameterCollection filters, object value)
		{
			Add(filters, Column, Operator, value);
		}

		/// <summary>
		/// Adds the filter, with the value converted to the column's type.
		/// </summary>
		internal static void Add(SqlFilterParameterCollection filters, T column, string op, object value)
		{
			ColumnEnumAttribute attribute = (ColumnEnumAttribute)Attribute.GetCustomAttribute(typeof(T).GetField(column.ToString()), typeof(ColumnEnumAttribute));
			filters.Add(column, op, EntityUtil.ChangeType(value, attribute.SystemType));
		}
	}
}
