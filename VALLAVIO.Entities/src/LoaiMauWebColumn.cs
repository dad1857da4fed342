#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiMauWebColumn Enum

	/// <summary>
	/// Enumerate the LoaiMauWeb table columns.
	/// </summary>
	[Serializable]
	public enum LoaiMauWebColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiMauWeb : 
		///</summary>
		[EnumTextValue("TenLoaiMauWeb")]
		[ColumnEnum("TenLoaiMauWeb", typeof(string), DbType.String, false, false, false, 50)]
		TenLoaiMauWeb,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiMauWebColumn Enum

} // end namespace
