#region Using Directives
using System;
using System.Web.UI;

using VALLAVIO.Entities;
using VALLAVIO.Services;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
#endregion
namespace VALLAVIO.Web.Data
{
	#region VideoFilter
	/// <summary>
	/// Represents a filter that can be applied to the Video table.
	/// </summary>
	#region CLSCompliant Attribute
	/// <remarks>
	/// This attribute is related to having a CLSCompliant attribute for '<see cref="VideoFilter"/>' class.
	/// <para>In .NET, unsigned integer is not CLSCompliant.</para>
	/// <para>The CLSCompliant Attribute value for this class has been set to true.</para>
	/// </remarks>
	[CLSCompliant(true)]
	#endregion
	public class VideoFilter : SqlFilter<VideoColumn> {}
	#endregion
	
	#region VideoExpressionBuilder
	/// <summary>
	/// Represents an expression builder that can be created with dynamic criterias for Video table.
	/// </summary>
	#region CLSCompliant Attribute
	/// <remarks>
	/// This attribute is related to having a CLSCompliant attribute for '<see cref="VideoExpressionBuilder"/>' class.
	/// <para>In .NET, unsigned integer is not CLSCompliant.</para>
	/// <para>The CLSCompliant Attribute value for this class has been set to true.</para>
	/// </remarks>
	[CLSCompliant(true)]
	#endregion
	public class VideoExpressionBuilder : SqlExpressionBuilder<VideoColumn> {}
	#endregion	
	
	#region VideoProperty
	/// <summary>
	/// Represents a property by name and direction, that can be
	/// applied to a method call.
	/// </summary>
	#region CLSCompliant Attribute
	/// <remarks>
	/// This attribute is related to having a CLSCompliant attribute for '<see cref="VideoProperty"/>' class.
	/// <para>In .NET, unsigned integer is not CLSCompliant.</para>
	/// <para>The CLSCompliant Attribute value for this class has been set to true.</para>
	/// </remarks>
	[CLSCompliant(true)]
	#endregion
	public class VideoProperty : ChildEntityProperty<VideoChildEntityTypes> {}
	#endregion
}
