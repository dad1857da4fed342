#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiMauWebEventHandler"/> class.
	/// </summary>
	public delegate void LoaiMauWebEventHandler(object sender, LoaiMauWebEventArgs e);

    #endregion

} // end namespace
