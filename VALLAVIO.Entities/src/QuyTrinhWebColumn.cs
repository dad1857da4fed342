#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region QuyTrinhWebColumn Enum

	/// <summary>
	/// Enumerate the QuyTrinhWeb table columns.
	/// </summary>
	[Serializable]
	public enum QuyTrinhWebColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenBuoc : 
		///</summary>
		[EnumTextValue("TenBuoc")]
		[ColumnEnum("TenBuoc", typeof(string), DbType.String, false, false, false, 50)]
		TenBuoc,
		/// <summary>
		/// NoiDung : 
		///</summary>
		[EnumTextValue("NoiDung")]
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, false)]
		NoiDung
	}//End enum



	#endregion QuyTrinhWebColumn Enum

} // end namespace
