#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiTepTinColumn Enum

	/// <summary>
	/// Enumerate the LoaiTepTin table columns.
	/// </summary>
	[Serializable]
	public enum LoaiTepTinColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// LoaiTepTin : 
		///</summary>
		[EnumTextValue("LoaiTepTin")]
		[ColumnEnum("LoaiTepTin", typeof(string), DbType.String, false, false, false, 50)]
		LoaiTepTin,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai,
		/// <summary>
		/// AnhDaiDien : 
		///</summary>
		[EnumTextValue("AnhDaiDien")]
		[ColumnEnum("AnhDaiDien", typeof(string), DbType.AnsiString, false, false, true, 50)]
		AnhDaiDien
	}//End enum



	#endregion LoaiTepTinColumn Enum

} // end namespace
