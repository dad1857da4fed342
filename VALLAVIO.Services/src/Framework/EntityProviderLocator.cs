#region Using directives

using System.Reflection;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;
using VALLAVIO.Services.Exceptions;

#endregion

namespace VALLAVIO.Services.Framework
{
	/// <summary>
	/// Finds the provider of an entity's table on a data provider.
	/// </summary>
	public static class EntityProviderLocator
	{
		/// <summary>
		/// Gets the provider that <paramref name="dataProvider"/> exposes as "<c>EntityNameProvider</c>".
		/// </summary>
		/// <exception cref="ProviderNotFoundException">It exposes none.</exception>
		public static EntityProviderBaseCore<Entity, EntityKey> GetProvider<Entity, EntityKey>(NetTiersProvider dataProvider)
			where Entity : EntityBase, IEntityId<EntityKey>, new()
			where EntityKey : IEntityKey, new()
		{
			string name = typeof(Entity).Name + "Provider";
			PropertyInfo property = dataProvider.GetType().GetProperty(name);
			EntityProviderBaseCore<Entity, EntityKey> provider = property == null ? null
				: property.GetValue(dataProvider, null) as EntityProviderBaseCore<Entity, EntityKey>;
			if (provider == null) throw new ProviderNotFoundException(dataProvider.GetType().FullName + "." + name);
			return provider;
		}
	}
}
