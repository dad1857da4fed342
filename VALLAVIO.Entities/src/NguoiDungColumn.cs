#region Using Directives

using System;
using System.Data;
using VALLAVIO.Entities.Validation;

#endregion

namespace VALLAVIO.Entities
{
	#region NguoiDungColumn Enum

	/// <summary>
	/// Enumerate the NguoiDung table columns.
	/// </summary>
	[Serializable]
	public enum NguoiDungColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// HoTen : 
		///</summary>
		[EnumTextValue("HoTen")]
		[ColumnEnum("HoTen", typeof(string), DbType.String, false, false, false, 100)]
		HoTen,
		/// <summary>
		/// TenTruyCap : 
		///</summary>
		[EnumTextValue("TenTruyCap")]
		[ColumnEnum("TenTruyCap", typeof(string), DbType.AnsiString, false, false, false, 50)]
		TenTruyCap,
		/// <summary>
		/// MatKhau : 
		///</summary>
		[EnumTextValue("MatKhau")]
		[ColumnEnum("MatKhau", typeof(string), DbType.AnsiString, false, false, false, 100)]
		MatKhau,
		/// <summary>
		/// MaTruyCap : 
		///</summary>
		[EnumTextValue("MaTruyCap")]
		[ColumnEnum("MaTruyCap", typeof(string), DbType.AnsiString, false, false, false, 100)]
		MaTruyCap,
		/// <summary>
		/// NgayCapNhat : 
		///</summary>
		[EnumTextValue("NgayCapNhat")]
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		NgayCapNhat
	}//End enum

	#endregion NguoiDungColumn Enum

} // end namespace
