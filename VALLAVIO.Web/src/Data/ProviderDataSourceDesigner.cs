using System.ComponentModel;
using System.Web.UI.Design;
using VALLAVIO.Entities;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for a <see cref="ProviderDataSource{Entity, EntityKey}"/>.
	/// </summary>
	public class ProviderDataSourceDesigner<Entity, EntityKey> : DataSourceDesigner
		where Entity : EntityBase, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		/// <summary>
		/// Gets the data source being designed.
		/// </summary>
		public ProviderDataSource<Entity, EntityKey> DataSource
		{
			get { return (ProviderDataSource<Entity, EntityKey>)Component; }
		}

		/// <summary>
		/// Sets a property of the data source through its descriptor, so that the designer persists it.
		/// </summary>
		public void SetPropertyValue(string name, object value)
		{
			TypeDescriptor.GetProperties(DataSource)[name].SetValue(DataSource, value);
			OnDataSourceChanged(System.EventArgs.Empty);
		}
	}
}
