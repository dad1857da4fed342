#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="GiangVienService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the GiangVien table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GiangVienServiceBase : ServiceBase<GiangVien, GiangVienKey>
	{
	}
}
