#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region GioiThieuColumn Enum

	/// <summary>
	/// Enumerate the GioiThieu table columns.
	/// </summary>
	[Serializable]
	public enum GioiThieuColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1
	}//End enum



	#endregion GioiThieuColumn Enum

} // end namespace
