#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LienHeKhoaHocColumn Enum

	/// <summary>
	/// Enumerate the LienHeKhoaHoc table columns.
	/// </summary>
	[Serializable]
	public enum LienHeKhoaHocColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdKhoaHoc : 
		///</summary>
		[EnumTextValue("IdKhoaHoc")]
		[ColumnEnum("IdKhoaHoc", typeof(int), DbType.Int32, false, false, false)]
		IdKhoaHoc
	}//End enum



	#endregion LienHeKhoaHocColumn Enum

} // end namespace
