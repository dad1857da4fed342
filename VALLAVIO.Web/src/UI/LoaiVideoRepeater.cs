using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VALLAVIO.Web.UI
{
	/// <summary>
	/// Repeater Control for LoaiVideo
	/// </summary>
	[ToolboxData("<{0}:LoaiVideoRepeater runat=\"server\"></{0}:LoaiVideoRepeater>")]
	[Designer(typeof (LoaiVideoRepeaterDesigner))]
	[ParseChildren(true)]
	public class LoaiVideoRepeater : CompositeDataBoundControl, INamingContainer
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
		/// Creates an instance of <see cref="LoaiVideoRepeater"/> class.
		/// </summary>
		public LoaiVideoRepeater ()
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
			get { 
				EnsureChildControls (); 
				return base.Controls; 
			}
		}

		/// <summary>
		/// Gets or Sets the Header Template 
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(LoaiVideoItem))]
		public ITemplate HeaderTemplate 
		{ 
			get{ return m_headerTemplate; }
			set { m_headerTemplate = value; }
		}
		
		/// <summary>
		/// Gets or Sets the Item Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(LoaiVideoItem))]
		public ITemplate ItemTemplate 
		{ 
			get{ return m_itemTemplate; }
			set { m_itemTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Seperator Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(LoaiVideoItem))]
		public ITemplate SeperatorTemplate 
		{ 
			get{ return m_seperatorTemplate; }
			set { m_seperatorTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Alternating Item Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(LoaiVideoItem))]
		public ITemplate AlternatingItemTemplate 
		{ 
			get{ return m_altenateItemTemplate; }
			set { m_altenateItemTemplate = value; }
		}

		/// <summary>
		/// Gets or Sets the Footer Template
		/// </summary>
		[Browsable(false),PersistenceMode(PersistenceMode.InnerDefaultProperty),TemplateContainer(typeof(LoaiVideoItem))]
		public ITemplate FooterTemplate 
		{ 
			get{ return m_footerTemplate; }
			set { m_footerTemplate = value; }
		}
		
		#endregion Public Properties

		#region Override Methods
		
		/// <summary>
		/// Renders the opening tag for the <see cref="LoaiVideoRepeater"/>. 
		/// </summary>
		/// <param name="writer">The <see cref="System.Web.UI.HtmlTextWriter"/> for rendering.</param>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			// Do nothing
		}

		/// <summary>
		/// Renders the closing tag for the <see cref="LoaiVideoRepeater"/>. 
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
			int numRows = 0;

			if (dataBinding)
			{
				// render the header
				if (m_headerTemplate != null)
				{
					Control header = new Control ();
					m_headerTemplate.InstantiateIn (header);
					Controls.Add (header);
				}
				
				VALLAVIO.Entities.LoaiVideo entity;
				LoaiVideoItem item;
				if (dataSource != null)
				{
					foreach (object current in dataSource)
					{
						entity = current as VALLAVIO.Entities.LoaiVideo;
						item = new LoaiVideoItem(entity);
					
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

	} // end class
} // end namespace
