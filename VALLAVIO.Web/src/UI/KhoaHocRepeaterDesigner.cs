using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
namespace VALLAVIO.Web.UI
{
	/// <summary>
	/// Provides design-time support for the <see cref="KhoaHocRepeater"/>.
	/// </summary>
	public class KhoaHocRepeaterDesigner :System.Web.UI.Design.ControlDesigner
	{
	
		/// <summary>
		/// Initializes the serializer and sets templates for editing 
		/// ( if any exist )
		/// </summary>
		public override void Initialize(IComponent component)
		{
			// Checked before the base call so that GetDesignTimeHtml's cast to KhoaHocRepeater
			// cannot fail later.
			if(! (component is KhoaHocRepeater) )
			{
				throw new ArgumentException("Component is not a KhoaHocRepeater.");
			}

			base.Initialize(component);

			// Enable template editing.
			SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
		}

		public override string GetDesignTimeHtml()
		{
			KhoaHocRepeater objRep = (KhoaHocRepeater)this.Component;
			// Binding at design time builds the children from the templates so the editor can draw
			// them; with no data source only header and footer appear.
			objRep.DataBind();
			return base.GetDesignTimeHtml();
		}					
	} // end class
} // end namespace
