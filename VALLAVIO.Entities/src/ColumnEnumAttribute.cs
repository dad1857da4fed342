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

		/// <summary>
		/// Keeps the name and the types; the key, identity, null and length arguments document the column in the enums.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.Name = name;
			this.SystemType = systemType;
			this.DbType = dbType;
		}

		public string Name { get; private set; }
		public Type SystemType { get; private set; }
		public DbType DbType { get; private set; }
	}

	/// <summary>
	/// The text of an enum member, as the column enums write it; nothing reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumTextValueAttribute : Attribute
	{
		public EnumTextValueAttribute(string text)
		{
		}
	}
}
