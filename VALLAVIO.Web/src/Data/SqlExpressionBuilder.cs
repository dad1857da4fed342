using System;
using System.CodeDom;
using System.Text.RegularExpressions;
using System.Web.Compilation;
using System.Web.UI;
using VALLAVIO.Data;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Builds a data source's FilterParameters from an expression of <c>Column op value</c> filters joined by <c>;</c>,
	/// e.g. <c>FilterParameters='&lt;%$ VideoExpr: TrangThai = True; TieuDe LIKE %a% %&gt;'</c>.
	/// </summary>
	public class SqlExpressionBuilder<T> : ExpressionBuilder where T : struct, Enum
	{
		private static readonly Regex filter = new Regex(@"^\s*(\w+)\s*(<>|<=|>=|=|<|>|\sLIKE\s)(.*)$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Gets true: a page that is not compiled can use the builder.
		/// </summary>
		public override bool SupportsEvaluate
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the filters of the expression.
		/// </summary>
		public override object EvaluateExpression(object target, BoundPropertyEntry entry, object parsedData, ExpressionBuilderContext context)
		{
			return Parse(entry.Expression);
		}

		/// <summary>
		/// Gets the code that builds the filters of the expression.
		/// </summary>
		public override CodeExpression GetCodeExpression(BoundPropertyEntry entry, object parsedData, ExpressionBuilderContext context)
		{
			return new CodeMethodInvokeExpression(new CodeObjectCreateExpression(GetType()), "Parse", new CodePrimitiveExpression(entry.Expression));
		}

		/// <summary>
		/// Gets the filters of an expression.
		/// </summary>
		/// <exception cref="ArgumentException">A filter is not <c>Column op value</c>.</exception>
		public SqlFilterParameterCollection Parse(string expression)
		{
			SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
			foreach (string part in expression.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Match match = filter.Match(part);
				if (!match.Success) throw new ArgumentException("Not a filter: " + part, "expression");
				T column = (T)Enum.Parse(typeof(T), match.Groups[1].Value, true);
				SqlFilter<T>.Add(filters, column, match.Groups[2].Value.Trim(), match.Groups[3].Value.Trim());
			}
			return filters;
		}
	}
}
