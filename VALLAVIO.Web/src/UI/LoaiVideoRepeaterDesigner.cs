using System;
using System.Web.UI;
using System.Web.UI.Design;

namespace VALLAVIO.Web.UI
{
    /// <summary>
    /// Design-time support for LoaiVideoRepeater
    /// </summary>
    public class LoaiVideoRepeaterDesigner : ControlDesigner
    {
        public LoaiVideoRepeaterDesigner()
            : base()
        {}

        /// <summary>
        /// Initializes the designer and sets the control designer mode.
        /// </summary>
        /// <param name="component">The control being designed.</param>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            // Verify that the component we're designing has the correct type.
            if (!(component is LoaiVideoRepeater))
                throw new ArgumentException("Component is not a LoaiVideoRepeater.");
    
            // Inizialize the designer interface.
            base.Initialize(component);
    
            // Enable the template editing mode (that is, we're displaying a template to edit).
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }
    
        /// <summary>
        /// Returns the HTML markup that will be used by Visual Studio .NET to draw
        /// this control at design time.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            // Initialize throws for any component that is not a LoaiVideoRepeater, so this cast
            // always succeeds once the designer is initialized.
            LoaiVideoRepeater loaiVideoRepeater = (LoaiVideoRepeater)Component;
            // Binds data before the base call renders the control, so the preview shows the bound
            // output instead of the unbound control.
            loaiVideoRepeater.DataBind();
            return base.GetDesignTimeHtml();
        }
    }
}
