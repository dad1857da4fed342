#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiHoTroColumn Enum

	/// <summary>
	/// Enumerate the LoaiHoTro table columns.
	/// </summary>
	[Serializable]
	public enum LoaiHoTroColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiHoTro : 
		///</summary>
		[EnumTextValue("TenLoaiHoTro")]
		[ColumnEnum("TenLoaiHoTro", typeof(string), DbType.String, false, false, false, 50)]
		TenLoaiHoTro,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiHoTroColumn Enum

} // end namespace
