#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region BaoGiaColumn Enum

	/// <summary>
	/// Enumerate the BaoGia table columns.
	/// </summary>
	[Serializable]
	public enum BaoGiaColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiBaoGia : 
		///</summary>
		[EnumTextValue("IdLoaiBaoGia")]
		[ColumnEnum("IdLoaiBaoGia", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiBaoGia,
		/// <summary>
		/// TenBaoGia : 
		///</summary>
		[EnumTextValue("TenBaoGia")]
		[ColumnEnum("TenBaoGia", typeof(string), DbType.String, false, false, false)]
		TenBaoGia,
		/// <summary>
		/// DuongDan : 
		///</summary>
		[EnumTextValue("DuongDan")]
		[ColumnEnum("DuongDan", typeof(string), DbType.AnsiString, false, false, false)]
		DuongDan,
		/// <summary>
		/// IdLoaiTepTin : 
		///</summary>
		[EnumTextValue("IdLoaiTepTin")]
		[ColumnEnum("IdLoaiTepTin", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiTepTin,
		/// <summary>
		/// NgayCapNhat : 
		///</summary>
		[EnumTextValue("NgayCapNhat")]
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		NgayCapNhat,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion BaoGiaColumn Enum

} // end namespace
