#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiThietKeWebColumn Enum

	/// <summary>
	/// Enumerate the LoaiThietKeWeb table columns.
	/// </summary>
	[Serializable]
	public enum LoaiThietKeWebColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiThietKeWeb : 
		///</summary>
		[EnumTextValue("TenLoaiThietKeWeb")]
		[ColumnEnum("TenLoaiThietKeWeb", typeof(string), DbType.String, false, false, false, 100)]
		TenLoaiThietKeWeb,
		/// <summary>
		/// NoiDung : 
		///</summary>
		[EnumTextValue("NoiDung")]
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, true)]
		NoiDung,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiThietKeWebColumn Enum

} // end namespace
