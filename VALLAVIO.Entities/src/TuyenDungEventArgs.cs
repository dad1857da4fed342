#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="TuyenDungEventHandler"/> class.
	/// </summary>
	public delegate void TuyenDungEventHandler(object sender, TuyenDungEventArgs e);

    #endregion

} // end namespace
