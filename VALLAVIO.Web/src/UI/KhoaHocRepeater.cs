using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VALLAVIO.Web.UI
{
	/// <summary>
	/// Repeater Control for KhoaHoc
	/// </summary>
	[ToolboxData("<{0}:KhoaHocRepeater runat=\"server\"></{0}:KhoaHocRepeater>")]
	[Designer(typeof (KhoaHocRepeaterDesigner))]
	[ParseChildren(true)]
	public class KhoaHocRepeater : CompositeDataBoundControl, INamingContainer
	{
		#region Declarations

		private ITemplate m_headerTemplate;
		private ITemplate m_itemTemplate;
		private ITemplate m_seperatorTemplate;
		private ITemplate m_altenateItemTemplate;
		private ITemplate m_footerTemplate;
		
		#endregion Declarations
		
		#region Constructors
		
		/// <summary>
		/// Creates an instance of <see cref="KhoaHocRepeater"/> class.
		/// </summary>
		public KhoaHocRepeater ()
		{
		}
		
		#endregion Constructors

		#region Public Properties
		
		/// <summary>
		/// Gets a ControlCollection object that represents child controls for a 
		/// specified server control in the UI hierarchy.
		/// </summary>
		public override ControlCollection Controls 
		{
			// Ensuring children first means any access to Controls triggers template creation.
			get { 
				EnsureChildControls (); 
				return base.Controls; 
			}
		}

		/// <summary>
		/// Gets or Sets the Header Template 
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(KhoaHocItem))]
		public ITemplate HeaderTemplate 
		{ 
			get{ return m_headerTemplate; }
			set { m_headerTemplate = value; }
		}
		
		/// <summary>
		/// Gets or Sets the Item Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(KhoaHocItem))]
		public ITemplate ItemTemplate 
		{ 
			get{ return m_itemTemplate; }
			set { m_itemTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Seperator Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(KhoaHocItem))]
		public ITemplate SeperatorTemplate 
		{ 
			get{ return m_seperatorTemplate; }
			set { m_seperatorTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Alternating Item Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(KhoaHocItem))]
		public ITemplate AlternatingItemTemplate 
		{ 
			get{ return m_altenateItemTemplate; }
			set { m_altenateItemTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Footer Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(KhoaHocItem))]
		public ITemplate FooterTemplate 
		{ 
			get{ return m_footerTemplate; }
			set { m_footerTemplate = value; }
		}
		
		#endregion Public Properties

		#region Override Methods
		
		/// <summary>
		/// Renders the opening tag for the <see cref="KhoaHocRepeater"/>. 
		/// </summary>
		/// <param name="writer">The <see cref="System.Web.UI.HtmlTextWriter"/> for rendering.</param>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			// Do nothing
		}

		/// <summary>
		/// Renders the closing tag for the <see cref="KhoaHocRepeater"/>. 
		/// </summary>
		/// <param name="writer">The <see cref="System.Web.UI.HtmlTextWriter"/> for rendering.</param>
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			// Do nothing
		}

		/// <summary>
		/// Perform the layout of the content. It creates all the content
		/// trees.
		/// </summary>
		/// <param name="dataSource">The container data source.</param>
		/// <param name="dataBinding">Indicates whether you're involved in the process of binding.</param>
		protected override int CreateChildControls(IEnumerable dataSource, bool
			dataBinding)
		{
			// Counts the items created; even rows use ItemTemplate, odd rows
			// AlternatingItemTemplate.
			int numRows = 0;

			// Templates are instantiated only while binding; on a postback rebuild without binding
			// nothing is recreated.
			if (dataBinding)
			{
				// render the header
				if (m_headerTemplate != null)
				{
					Control header = new Control ();
					m_headerTemplate.InstantiateIn (header);
					Controls.Add (header);
				}
				
				VALLAVIO.Entities.KhoaHoc entity;
				KhoaHocItem item;
				if (dataSource != null)
				{
					// Loop through container and render each item (if any)
					foreach (object current in dataSource)
					{
						// A source element that is not a KhoaHoc yields a null entity, and the
						// item's properties then throw when bound.
						entity = current as VALLAVIO.Entities.KhoaHoc;
						item = new KhoaHocItem(entity);
					
						// Add templates to containers
						if (m_itemTemplate != null && numRows % 2 == 0) 
						{
							m_itemTemplate.InstantiateIn (item);
							if (m_seperatorTemplate != null) 
								m_seperatorTemplate.InstantiateIn (item);
						}
						else if (m_altenateItemTemplate != null)
						{
							m_altenateItemTemplate.InstantiateIn (item);
							if (m_seperatorTemplate != null) 
								m_seperatorTemplate.InstantiateIn (item);
						}
						else if (m_itemTemplate != null) 
						{
							m_itemTemplate.InstantiateIn (item);
							if (m_seperatorTemplate != null) 
								m_seperatorTemplate.InstantiateIn (item);
						}

						// The item is added before DataBind so its binding expressions run with
						// the item as their container.
						Controls.Add (item);
						item.DataBind ();
						numRows++;
					} // end foreach									
				}// end if
				
				// render footer
				if (m_footerTemplate != null)
				{
					Control footer = new Control ();
					m_footerTemplate.InstantiateIn (footer) ;
					Controls.Add (footer);
				}
			} //end if

			// return number of row rendered
			return numRows;
		}

		/// <summary>
		/// This method is called, right before methods are
		/// rendered to the page. It does data (because at
		/// design time, nothing exists yet) binding for the 
		/// actual rendering at runtime, and it creates the 
		/// child controls.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// Always databind
			DataBind();
			base.OnPreRender(e);
		}
		#endregion 	

		#region Designer Renderer Helper

		/// <summary>
		/// Not called by the designer shown here, which renders through DataBind and the base HTML
		/// instead.
		/// </summary>
		internal string RenderAtDesignTime ()
		{
			return "Designer currently not implemented" ;
		}
		
		#endregion Designer Renderer Helper

	} // end class
} // end namespace
