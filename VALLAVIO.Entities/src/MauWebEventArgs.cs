#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="MauWebEventHandler"/> class.
	/// </summary>
	public delegate void MauWebEventHandler(object sender, MauWebEventArgs e);

    #endregion

} // end namespace
