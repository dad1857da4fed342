#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiTinTucEventHandler"/> class.
	/// </summary>
	public delegate void LoaiTinTucEventHandler(object sender, LoaiTinTucEventArgs e);

    #endregion

} // end namespace
