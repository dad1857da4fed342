#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="LoaiThietKeWebService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the LoaiThietKeWeb table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class LoaiThietKeWebServiceBase : ServiceBase<LoaiThietKeWeb, LoaiThietKeWebKey>
	{
	}
}
