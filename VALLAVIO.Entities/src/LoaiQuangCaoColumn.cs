#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiQuangCaoColumn Enum

	/// <summary>
	/// Enumerate the LoaiQuangCao table columns.
	/// </summary>
	[Serializable]
	public enum LoaiQuangCaoColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiQuangCao : 
		///</summary>
		[EnumTextValue("TenLoaiQuangCao")]
		[ColumnEnum("TenLoaiQuangCao", typeof(string), DbType.String, false, false, false, 50)]
		TenLoaiQuangCao,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiQuangCaoColumn Enum

} // end namespace
