#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region KhoaHocColumn Enum

	/// <summary>
	/// Enumerate the KhoaHoc table columns.
	/// </summary>
	[Serializable]
	public enum KhoaHocColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiKhoaHoc : 
		///</summary>
		[EnumTextValue("IdLoaiKhoaHoc")]
		[ColumnEnum("IdLoaiKhoaHoc", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiKhoaHoc,
		/// <summary>
		/// TenKhoaHoc : 
		///</summary>
		[EnumTextValue("TenKhoaHoc")]
		[ColumnEnum("TenKhoaHoc", typeof(string), DbType.String, false, false, false, 100)]
		TenKhoaHoc,
		/// <summary>
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true, 200)]
		AnhDaiDien,
		/// <summary>
		/// TomTat : 
		///</summary>
		[EnumTextValue("TomTat")]
		[ColumnEnum("TomTat", typeof(string), DbType.String, false, false, false, 500)]
		TomTat,
		/// <summary>
		/// GioiThieu : 
		///</summary>
		[EnumTextValue("GioiThieu")]
		[ColumnEnum("GioiThieu", typeof(string), DbType.String, false, false, true)]
		GioiThieu,
		/// <summary>
		/// MucTieu : 
		///</summary>
		[EnumTextValue("MucTieu")]
		[ColumnEnum("MucTieu", typeof(string), DbType.String, false, false, true)]
		MucTieu,
		/// <summary>
		/// KyNang : 
		///</summary>
		[EnumTextValue("KyNang")]
		[ColumnEnum("KyNang", typeof(string), DbType.String, false, false, true)]
		KyNang,
		/// <summary>
		/// QuyTrinh : 
		///</summary>
		[EnumTextValue("QuyTrinh")]
		[ColumnEnum("QuyTrinh", typeof(string), DbType.String, false, false, true)]
		QuyTrinh,
		/// <summary>
		/// HocPhi : 
		///</summary>
		[EnumTextValue("HocPhi")]
		[ColumnEnum("HocPhi", typeof(string), DbType.String, false, false, true)]
		HocPhi,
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



	#endregion KhoaHocColumn Enum

} // end namespace
