#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="QuangCaoEventHandler"/> class.
	/// </summary>
	public delegate void QuangCaoEventHandler(object sender, QuangCaoEventArgs e);

    #endregion

} // end namespace
