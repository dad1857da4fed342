#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="NguoiDungEventHandler"/> class.
	/// </summary>
	public delegate void NguoiDungEventHandler(object sender, NguoiDungEventArgs e);

    #endregion

} // end namespace
