#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiTinTucColumn Enum

	/// <summary>
	/// Enumerate the LoaiTinTuc table columns.
	/// </summary>
	[Serializable]
	public enum LoaiTinTucColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiTinTuc : 
		///</summary>
		[EnumTextValue("TenLoaiTinTuc")]
		[ColumnEnum("TenLoaiTinTuc", typeof(string), DbType.String, false, false, false, 100)]
		TenLoaiTinTuc,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiTinTucColumn Enum

} // end namespace
