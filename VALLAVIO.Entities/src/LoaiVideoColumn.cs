#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiVideoColumn Enum

	/// <summary>
	/// Enumerate the LoaiVideo table columns.
	/// </summary>
	[Serializable]
	public enum LoaiVideoColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiVideo : 
		///</summary>
		[EnumTextValue("TenLoaiVideo")]
		[ColumnEnum("TenLoaiVideo", typeof(string), DbType.String, false, false, false, 100)]
		TenLoaiVideo,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiVideoColumn Enum

} // end namespace
