#region Using Directives

using System;
using System.Data;

using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region LoaiBaoGiaColumn Enum

	/// <summary>
	/// Enumerate the LoaiBaoGia table columns.
	/// </summary>
	[Serializable]
	public enum LoaiBaoGiaColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// TenLoaiBaoGia : 
		///</summary>
		[EnumTextValue("TenLoaiBaoGia")]
		[ColumnEnum("TenLoaiBaoGia", typeof(string), DbType.String, false, false, false, 100)]
		TenLoaiBaoGia,
		/// <summary>
		/// TrangThai : 
		///</summary>
		[EnumTextValue("TrangThai")]
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		TrangThai
	}//End enum



	#endregion LoaiBaoGiaColumn Enum

} // end namespace
