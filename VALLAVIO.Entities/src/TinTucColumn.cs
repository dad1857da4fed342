#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region TinTucColumn Enum

	/// <summary>
	/// Enumerate the TinTuc table columns.
	/// </summary>
	[Serializable]
	public enum TinTucColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiTinTuc : 
		///</summary>
		[EnumTextValue("IdLoaiTinTuc")]
		[ColumnEnum("IdLoaiTinTuc", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiTinTuc,
		/// <summary>
		/// IdNguoiDung : 
		///</summary>
		[EnumTextValue("IdNguoiDung")]
		[ColumnEnum("IdNguoiDung", typeof(int), DbType.Int32, false, false, false)]
		IdNguoiDung,
		/// <summary>
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true, 200)]
		AnhDaiDien,
		/// <summary>
		/// TieuDe : 
		///</summary>
		[EnumTextValue("TieuDe")]
		[ColumnEnum("TieuDe", typeof(string), DbType.String, false, false, false, 100)]
		TieuDe,
		/// <summary>
		/// TomTat : 
		///</summary>
		[EnumTextValue("TomTat")]
		[ColumnEnum("TomTat", typeof(string), DbType.String, false, false, false, 500)]
		TomTat,
		/// <summary>
		/// NoiDung : 
		///</summary>
		[EnumTextValue("NoiDung")]
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, false)]
		NoiDung,
		/// <summary>
		/// LuotXem : 
		///</summary>
		[EnumTextValue("LuotXem")]
		[ColumnEnum("LuotXem", typeof(int), DbType.Int32, false, false, false)]
		LuotXem,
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



	#endregion TinTucColumn Enum

} // end namespace
