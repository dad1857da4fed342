#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiKhoaHocColumn Enum

	/// <summary>
	/// Enumerate the LoaiKhoaHoc table columns.
	/// </summary>
	[Serializable]
	public enum LoaiKhoaHocColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiKhoaHoc : 
		///</summary>
		[EnumTextValue("TenLoaiKhoaHoc")]
		[ColumnEnum("TenLoaiKhoaHoc", typeof(string), DbType.String, false, false, false, 100)]
		TenLoaiKhoaHoc,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiKhoaHocColumn Enum

} // end namespace
