/*
 * Shows one design-time action entry for choosing the select method, stored on the designer rather
 * than in this list.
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
	internal class KhoaHocDataSourceActionList : DesignerActionList
	{
		private KhoaHocDataSourceDesigner _designer;


		/// <summary>
		/// The base list is tied to the component the designer edits, not to the designer itself.
		/// </summary>
		public KhoaHocDataSourceActionList(KhoaHocDataSourceDesigner designer) : base(designer.Component)
		{
			this._designer = designer;
		}


		public KhoaHocSelectMethod SelectMethod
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
		/// The first argument must match the SelectMethod property name, because the entry is bound
		/// to it by that name.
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
