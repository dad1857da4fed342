#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiKhoaHocEventHandler"/> class.
	/// </summary>
	public delegate void LoaiKhoaHocEventHandler(object sender, LoaiKhoaHocEventArgs e);

    #endregion

} // end namespace
