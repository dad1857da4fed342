#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiDichVuColumn Enum

	/// <summary>
	/// Enumerate the LoaiDichVu table columns.
	/// </summary>
	[Serializable]
	public enum LoaiDichVuColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiDichVu : 
		///</summary>
		[EnumTextValue("TenLoaiDichVu")]
		[ColumnEnum("TenLoaiDichVu", typeof(string), DbType.String, false, false, false, 50)]
		TenLoaiDichVu,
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
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true, 200)]
		AnhDaiDien,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiDichVuColumn Enum

} // end namespace
