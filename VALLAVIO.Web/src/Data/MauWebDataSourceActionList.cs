/*
 * Lists a single design-time action, SelectMethod, whose getter and setter go straight through to
 * the designer, so the list holds no state.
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
	internal class MauWebDataSourceActionList : DesignerActionList
	{
		private MauWebDataSourceDesigner _designer;


		public MauWebDataSourceActionList(MauWebDataSourceDesigner designer) : base(designer.Component)
		{
			this._designer = designer;
		}


		public MauWebSelectMethod SelectMethod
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

		/// <summary>
		/// "SelectMethod" must stay equal to the property name above, since the entry reads and
		/// writes that property by name.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			return new DesignerActionItemCollection
					{
						new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods")
					};
		}
	}
}
