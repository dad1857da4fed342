using System.ComponentModel.Design;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for KhoaHocDataSource.
	/// </summary>
	public class KhoaHocDataSourceDesigner : ProviderDataSourceDesigner<VALLAVIO.Entities.KhoaHoc, VALLAVIO.Entities.KhoaHocKey>
	{
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public KhoaHocSelectMethod SelectMethod
		{
			get { return ((KhoaHocDataSource)DataSource).SelectMethod; }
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
				actionLists.Add(new KhoaHocDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
