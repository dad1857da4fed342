using System;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// A child type to deep load.
	/// </summary>
	public interface IChildEntityProperty
	{
		/// <summary>
		/// Gets the type that the provider's deep load takes.
		/// </summary>
		Type EntityType { get; }
	}

	/// <summary>
	/// A child type to deep load, named by a member of the table's child entity types <typeparamref name="T"/>.
	/// </summary>
	public class ChildEntityProperty<T> : IChildEntityProperty where T : struct, Enum
	{
		/// <summary>
		/// Gets or sets the child.
		/// </summary>
		public T Name { get; set; }

		/// <summary>
		/// Gets the entity type that the member names.
		/// </summary>
		public Type EntityType
		{
			get { return typeof(T).Assembly.GetType(typeof(T).Namespace + "." + Name); }
		}
	}
}
