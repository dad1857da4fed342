#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region VideoColumn Enum

	/// <summary>
	/// Enumerate the Video table columns.
	/// </summary>
	[Serializable]
	public enum VideoColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiVideo : 
		///</summary>
		[EnumTextValue("IdLoaiVideo")]
		[ColumnEnum("IdLoaiVideo", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiVideo,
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
		/// MaCode : 
		///</summary>
		[EnumTextValue("MaCode")]
		[ColumnEnum("MaCode", typeof(string), DbType.AnsiString, false, false, false, 50)]
		MaCode,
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

	#endregion VideoColumn Enum

} // end namespace
