#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="LoaiBaoGiaEventHandler"/> class.
	/// </summary>
	public delegate void LoaiBaoGiaEventHandler(object sender, LoaiBaoGiaEventArgs e);

    #endregion

} // end namespace
