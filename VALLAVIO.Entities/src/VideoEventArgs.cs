#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="VideoEventHandler"/> class.
	/// </summary>
	public delegate void VideoEventHandler(object sender, VideoEventArgs e);

    #endregion

} // end namespace
