using System;
using System.Collections.Generic;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Tracks entities by key, so one row is one object while it is tracked.
	/// </summary>
	public static class EntityManager
	{
		static readonly Dictionary<string, WeakReference> entities = new Dictionary<string, WeakReference>();

		/// <summary>
		/// When false, an entity leaves the tracker on its first change.
		/// </summary>
		public static bool TrackChangedEntities { get; set; }

		/// <summary>
		/// The tracked entity for the key, or a new one, tracked under the key when enabled.
		/// </summary>
		public static T LocateOrCreate<T>(string key, bool isTrackingEnabled) where T : class, IEntity, new()
		{
			if (!isTrackingEnabled)
				return new T();
			lock (entities)
			{
				T entity = LocateEntity<T>(key);
				if (entity == null)
				{
					entity = new T();
					entity.EntityTrackingKey = key;
					entity.IsEntityTracked = true;
					entities[key] = new WeakReference(entity);
				}
				return entity;
			}
		}

		/// <summary>
		/// The tracked entity for the key, or null.
		/// </summary>
		public static T LocateEntity<T>(string key) where T : class, IEntity
		{
			WeakReference reference;
			lock (entities)
				return key != null && entities.TryGetValue(key, out reference) ? reference.Target as T : null;
		}

		/// <summary>
		/// Stops tracking the entity under the key.
		/// </summary>
		public static void StopTracking(string key)
		{
			IEntity entity = LocateEntity<IEntity>(key);
			if (entity != null)
				entity.IsEntityTracked = false;
			lock (entities)
				if (key != null)
					entities.Remove(key);
		}
	}

	/// <summary>
	/// Builds the tracking keys.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// The type name and the key values, joined by '|', e.g. KhoaHoc|5.
		/// </summary>
		public static string ConstructKeyFromPkItems(Type type, params object[] pkItems)
		{
			return type.Name + "|" + string.Join("|", pkItems);
		}
	}
}
