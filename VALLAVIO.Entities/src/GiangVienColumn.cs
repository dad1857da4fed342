#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region GiangVienColumn Enum

	/// <summary>
	/// Enumerate the GiangVien table columns.
	/// </summary>
	[Serializable]
	public enum GiangVienColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// NhomKyNang : 
		///</summary>
		[EnumTextValue("NhomKyNang")]
		[ColumnEnum("NhomKyNang", typeof(string), DbType.AnsiString, false, false, false)]
		NhomKyNang,
		/// <summary>
		/// TenGiangVien : 
		///</summary>
		[EnumTextValue("TenGiangVien")]
		[ColumnEnum("TenGiangVien", typeof(string), DbType.String, false, false, false)]
		TenGiangVien,
		/// <summary>
		/// TomTat : 
		///</summary>
		[EnumTextValue("TomTat")]
		[ColumnEnum("TomTat", typeof(string), DbType.String, false, false, false)]
		TomTat,
		/// <summary>
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true)]
		AnhDaiDien,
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



	#endregion GiangVienColumn Enum

} // end namespace
