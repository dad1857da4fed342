#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiVideoEventHandler"/> class.
	/// </summary>
	public delegate void LoaiVideoEventHandler(object sender, LoaiVideoEventArgs e);

    #endregion

} // end namespace
