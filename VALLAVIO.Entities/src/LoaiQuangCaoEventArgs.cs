#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiQuangCaoEventHandler"/> class.
	/// </summary>
	public delegate void LoaiQuangCaoEventHandler(object sender, LoaiQuangCaoEventArgs e);

    #endregion

} // end namespace
