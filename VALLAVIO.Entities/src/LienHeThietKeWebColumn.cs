#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LienHeThietKeWebColumn Enum

	/// <summary>
	/// Enumerate the LienHeThietKeWeb table columns.
	/// </summary>
	[Serializable]
	public enum LienHeThietKeWebColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// HoTen : 
		///</summary>
		[EnumTextValue("HoTen")]
		[ColumnEnum("HoTen", typeof(string), DbType.String, false, false, false)]
		HoTen,
		/// <summary>
		/// DienThoai : 
		///</summary>
		[EnumTextValue("DienThoai")]
		[ColumnEnum("DienThoai", typeof(string), DbType.AnsiString, false, false, false)]
		DienThoai,
		/// <summary>
		/// ThuDienTu : 
		///</summary>
		[EnumTextValue("ThuDienTu")]
		[ColumnEnum("ThuDienTu", typeof(string), DbType.AnsiString, false, false, false)]
		ThuDienTu,
		/// <summary>
		/// IdLoaiThietKeWeb : 
		///</summary>
		[EnumTextValue("IdLoaiThietKeWeb")]
		[ColumnEnum("IdLoaiThietKeWeb", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiThietKeWeb,
		/// <summary>
		/// NoiDung : 
		///</summary>
		[EnumTextValue("NoiDung")]
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, false)]
		NoiDung,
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



	#endregion LienHeThietKeWebColumn Enum

} // end namespace
