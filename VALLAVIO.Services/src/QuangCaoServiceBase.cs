#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="QuangCaoService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the QuangCao table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class QuangCaoServiceBase : ServiceBase<QuangCao, QuangCaoKey>
	{
	}
}
