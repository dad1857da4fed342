#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="KhachHangDeCuService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the KhachHangDeCu table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class KhachHangDeCuServiceBase : ServiceBase<KhachHangDeCu, KhachHangDeCuKey>
	{
	}
}
