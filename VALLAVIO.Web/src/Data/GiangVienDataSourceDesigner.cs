using System.ComponentModel.Design;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for GiangVienDataSource.
	/// </summary>
	public class GiangVienDataSourceDesigner : ProviderDataSourceDesigner<VALLAVIO.Entities.GiangVien, VALLAVIO.Entities.GiangVienKey>
	{
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public GiangVienSelectMethod SelectMethod
		{
			get { return ((GiangVienDataSource)DataSource).SelectMethod; }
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
				actionLists.Add(new GiangVienDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}

	/// <summary>
	/// Smart-tag list of the GiangVienDataSource designer.
	/// </summary>
	internal class GiangVienDataSourceActionList : DesignerActionList
	{
		private GiangVienDataSourceDesigner _designer;

		public GiangVienDataSourceActionList(GiangVienDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		}

		public GiangVienSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			return new DesignerActionItemCollection
			{
				new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods")
			};
		}
	}
}
