#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region QuangCaoColumn Enum

	/// <summary>
	/// Enumerate the QuangCao table columns.
	/// </summary>
	[Serializable]
	public enum QuangCaoColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// IdLoaiQuangCao : 
		///</summary>
		[EnumTextValue("IdLoaiQuangCao")]
		[ColumnEnum("IdLoaiQuangCao", typeof(int), DbType.Int32, false, false, false)]
		IdLoaiQuangCao,
		/// <summary>
		/// TenQuangCao : 
		///</summary>
		[EnumTextValue("TenQuangCao")]
		[ColumnEnum("TenQuangCao", typeof(string), DbType.String, false, false, false, 50)]
		TenQuangCao,
		/// <summary>
		/// DienGiai : 
		///</summary>
		[EnumTextValue("DienGiai")]
		[ColumnEnum("DienGiai", typeof(string), DbType.String, false, false, true, 200)]
		DienGiai,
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



	#endregion QuangCaoColumn Enum

} // end namespace
