#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region MauWebColumn Enum

	/// <summary>
	/// Enumerate the MauWeb table columns.
	/// </summary>
	[Serializable]
	public enum MauWebColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiMauWeb : 
		///</summary>
		[EnumTextValue("IdLoaiMauWeb")]
		[ColumnEnum("IdLoaiMauWeb", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiMauWeb,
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
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true, 200)]
		AnhDaiDien,
		/// <summary>
		/// DiemSo : 
		///</summary>
		[EnumTextValue("DiemSo")]
		[ColumnEnum("DiemSo", typeof(int), DbType.Int32, false, false, false)]
		DiemSo,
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



	#endregion MauWebColumn Enum

} // end namespace
