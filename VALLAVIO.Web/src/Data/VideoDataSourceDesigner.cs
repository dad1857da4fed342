using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using Microsoft.Win32;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Provides a design-time environment for VideoDataSourceDesigner.
	/// </summary>
	public class VideoDataSourceDesigner : ProviderDataSourceDesigner<VALLAVIO.Entities.Video, VALLAVIO.Entities.VideoKey>
	{
		/// <summary>
		/// Initializes a new instance of the VideoDataSourceDesigner class.
		/// </summary>
		public VideoDataSourceDesigner() : base() {}
				
		/// <summary>
		/// Gets or sets the SelectMethod property.  
		/// </summary>
		public VideoSelectMethod SelectMethod 
		{
			// Reads straight from the live data source, so the designer shows the value that is
			// stored in its ViewState.
			get { return ((VideoDataSource)DataSource).SelectMethod; }
			// Writing through SetPropertyValue rather than the control lets the designer record
			// the change and persist it to markup.
			set { SetPropertyValue("SelectMethod", value); }
		}
		
		/// <summary>
		/// Gets or sets the Designer Action List collection.  
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on every read, with this type's list placed ahead of
				// the inherited ones so Select Method shows first in the smart tag.
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.Add(new VideoDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}

	/// <summary>
	/// Supports the Visual Studio infrastructure for the VideoDataSourceActionList object.
	/// </summary>
	internal class VideoDataSourceActionList : DesignerActionList
	{
		/// <summary>
		/// All property reads and writes go through the designer, which keeps the smart tag and the
		/// property grid in step.
		/// </summary>
		private VideoDataSourceDesigner _designer;

		/// <summary>
		/// Initializes a new instance of the VideoDataSourceActionList class.
		/// </summary>
		/// <param name="designer">The designer instance to initialize the action list with.</param>
		public VideoDataSourceActionList(VideoDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.  
		/// </summary>	
		public VideoSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}
		
		/// <summary>
		/// Returns the collection of DesignerActionItem objects to contained in the list.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
            // The first argument must match the SelectMethod property name exactly, because the
            // action list binds to it by reflection.
            return new DesignerActionItemCollection
            { 
				new DesignerActionPropertyItem("SelectMethod",
					"Select Method", "Methods")};
		}		
	}

}
