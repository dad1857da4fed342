using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the KhoaHoc table; its code is in <see cref="KhoaHocBase"/>.
	/// </summary>
	[Serializable]
	public partial class KhoaHoc : KhoaHocBase
	{
	}

	/// <summary>
	/// The interfaces that <see cref="KhoaHocBase"/> implements.
	/// </summary>
	public interface IKhoaHoc : IComponent, IEditableObject, ICloneable, ICloneableEx
	{
	}

	/// <summary>
	/// The primary key of the KhoaHoc table.
	/// </summary>
	[Serializable]
	public class KhoaHocKey : EntityKeyBase
	{
		public KhoaHocKey()
		{
		}

		public KhoaHocKey(int id)
		{
			this.Id = id;
		}

		public KhoaHocKey(KhoaHocBase entity)
			: base(entity)
		{
		}
	}
}
