using System;
using System.Data;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Describes the column that a column enum member stands for.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ColumnEnumAttribute : Attribute
	{
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}

		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.Name = name;
			this.SystemType = systemType;
			this.DbType = dbType;
			this.IsPrimaryKey = isPrimaryKey;
			this.IsIdentity = isIdentity;
			this.AllowDbNull = allowDbNull;
			this.Length = length;
		}

		public string Name { get; private set; }
		public Type SystemType { get; private set; }
		public DbType DbType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public bool IsIdentity { get; private set; }
		public bool AllowDbNull { get; private set; }

		/// <summary>
		/// The maximum length, or -1 when the column has none.
		/// </summary>
		public int Length { get; private set; }
	}

	/// <summary>
	/// The text of an enum member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumTextValueAttribute : Attribute
	{
		public EnumTextValueAttribute(string text)
		{
			this.Text = text;
		}

		public string Text { get; private set; }
	}
}
