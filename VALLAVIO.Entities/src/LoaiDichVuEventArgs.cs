#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiDichVuEventHandler"/> class.
	/// </summary>
	public delegate void LoaiDichVuEventHandler(object sender, LoaiDichVuEventArgs e);

    #endregion

} // end namespace
