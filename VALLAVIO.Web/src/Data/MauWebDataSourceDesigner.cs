using System.ComponentModel.Design;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for MauWebDataSource.
	/// </summary>
	public class MauWebDataSourceDesigner : ProviderDataSourceDesigner<VALLAVIO.Entities.MauWeb, VALLAVIO.Entities.MauWebKey>
	{
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public MauWebSelectMethod SelectMethod
		{
			get { return ((MauWebDataSource)DataSource).SelectMethod; }
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>
		/// Gets the Designer Action List collection.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.Add(new MauWebDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
