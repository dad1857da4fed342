#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Data;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="MauWebService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the MauWeb table, and its get by LoaiMauWeb.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class MauWebServiceBase : ServiceBase<MauWeb, MauWebKey>
	{
		/// <summary>
		/// Gets a page of the web templates of the LoaiMauWeb; totalCount is their total.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<MauWeb> GetByIdLoaiMauWeb(int _idLoaiMauWeb, int start, int pageLength, out int totalCount)
		{
			security.IsAuthorized("GetByIdLoaiMauWeb");
			int count = -1;
			TList<MauWeb> list = Run((p, tm) => ((MauWebProviderBase)p).GetByIdLoaiMauWeb(tm, _idLoaiMauWeb, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
