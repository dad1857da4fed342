#region Using directives

using System;
using System.ComponentModel;
using VALLAVIO.Data;
using VALLAVIO.Entities;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// The base of <see cref="KhoaHocService"/>: the operations of <see cref="ServiceBase{Entity, EntityKey}"/> on the KhoaHoc table, and its get by LoaiKhoaHoc.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class KhoaHocServiceBase : ServiceBase<KhoaHoc, KhoaHocKey>
	{
		/// <summary>
		/// Gets a page of the courses of the LoaiKhoaHoc; totalCount is their total.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<KhoaHoc> GetByIdLoaiKhoaHoc(int _idLoaiKhoaHoc, int start, int pageLength, out int totalCount)
		{
			security.IsAuthorized("GetByIdLoaiKhoaHoc");
			int count = -1;
			TList<KhoaHoc> list = Run((p, tm) => ((KhoaHocProviderBase)p).GetByIdLoaiKhoaHoc(tm, _idLoaiKhoaHoc, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
