#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiTepTinEventHandler"/> class.
	/// </summary>
	public delegate void LoaiTepTinEventHandler(object sender, LoaiTepTinEventArgs e);

    #endregion

} // end namespace
