using System.ComponentModel.Design;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for KhachHangDeCuDataSource.
	/// </summary>
	public class KhachHangDeCuDataSourceDesigner : ProviderDataSourceDesigner<VALLAVIO.Entities.KhachHangDeCu, VALLAVIO.Entities.KhachHangDeCuKey>
	{
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public KhachHangDeCuSelectMethod SelectMethod
		{
			get { return ((KhachHangDeCuDataSource)DataSource).SelectMethod; }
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
				actionLists.Add(new KhachHangDeCuDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
