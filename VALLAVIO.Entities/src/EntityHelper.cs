using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Helpers for entities.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// A deep copy of a serializable object graph.
		/// </summary>
		public static T Clone<T>(T item)
		{
			if (item == null)
				return item;
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// A map for the copies of one graph, keyed by reference: entities compare by value.
		/// </summary>
		internal static IDictionary NewCopyMap()
		{
			return new Hashtable(new ReferenceComparer());
		}

		sealed class ReferenceComparer : IEqualityComparer
		{
			bool IEqualityComparer.Equals(object x, object y)
			{
				return x == y;
			}

			public int GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
	}

	/// <summary>
	/// Value conversions.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value to the type; null and DBNull give null.
		/// </summary>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null || value is DBNull)
				return null;
			return Convert.ChangeType(value, Nullable.GetUnderlyingType(conversionType) ?? conversionType);
		}
	}

	/// <summary>
	/// Thrown when an operation meets an entity that is not valid.
	/// </summary>
	public class EntityNotValidException : Exception
	{
		public EntityNotValidException(object entity, string operation)
			: this(entity, operation, null)
		{
		}

		public EntityNotValidException(object entity, string operation, string message)
			: base(operation + ": the entity is not valid. " + message)
		{
			this.Entity = entity;
			this.Operation = operation;
		}

		public object Entity { get; private set; }

		public string Operation { get; private set; }
	}
}
