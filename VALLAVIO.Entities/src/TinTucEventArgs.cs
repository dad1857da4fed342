#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="TinTucEventHandler"/> class.
	/// </summary>
	public delegate void TinTucEventHandler(object sender, TinTucEventArgs e);

    #endregion

} // end namespace
