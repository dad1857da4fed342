#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="HoTroService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the HoTro table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class HoTroServiceBase : ServiceBase<HoTro, HoTroKey>
	{
	}
}
