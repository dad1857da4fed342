/*
 * Offers the designer's SelectMethod as the only entry of a design-time action list, passing each
 * read and write straight to the designer, which keeps the value.
 */
#region

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.Design;

#endregion

namespace VALLAVIO.Web.Data
{
	internal class KhachHangDeCuDataSourceActionList : DesignerActionList
	{
		private KhachHangDeCuDataSourceDesigner _designer;


		public KhachHangDeCuDataSourceActionList(KhachHangDeCuDataSourceDesigner designer) : base(designer.Component)
		{
			this._designer = designer;
		}


		public KhachHangDeCuSelectMethod SelectMethod
		{
			get
			{
				return this._designer.SelectMethod;
			}
			set
			{
				this._designer.SelectMethod = value;
			}
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// The item finds its property by the name "SelectMethod", so renaming that property
			// leaves the entry unbound.
			return new DesignerActionItemCollection
					{
						new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods")
					};
		}
	}
}
