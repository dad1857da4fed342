#region Using Directives

using System.Security.Permissions;

#endregion

namespace VALLAVIO.Entities
{
	#region Event Declarations

	/// <summary>
	/// Represents the method that will handle the events of the <see cref="QuyTrinhWebEventHandler"/> class.
	/// </summary>
	public delegate void QuyTrinhWebEventHandler(object sender, QuyTrinhWebEventArgs e);

    #endregion

} // end namespace
