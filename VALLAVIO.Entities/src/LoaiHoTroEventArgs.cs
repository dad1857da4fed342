#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiHoTroEventHandler"/> class.
	/// </summary>
	public delegate void LoaiHoTroEventHandler(object sender, LoaiHoTroEventArgs e);

    #endregion

} // end namespace
