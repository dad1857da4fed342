#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiThietKeWebEventHandler"/> class.
	/// </summary>
	public delegate void LoaiThietKeWebEventHandler(object sender, LoaiThietKeWebEventArgs e);

    #endregion

} // end namespace
