using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LienHeKhoaHoc table.
	/// </summary>
	[Serializable]
	public partial class LienHeKhoaHoc : LienHeKhoaHocBase
	{
	}

	/// <summary>
	/// The columns of the LienHeKhoaHoc table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LienHeKhoaHocBase : EntityBase, IEntityId<LienHeKhoaHocKey>
	{
		int id;
		int idKhoaHoc;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		[DataObjectField(false, false, false)]
		public virtual int IdKhoaHoc
		{
			get { return this.idKhoaHoc; }
			set { this.SetColumn(ref this.idKhoaHoc, value, "IdKhoaHoc"); }
		}
		#endregion

		public override string TableName
		{
			get { return "LienHeKhoaHoc"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id", "IdKhoaHoc" }; }
		}

		public LienHeKhoaHocKey EntityId
		{
			get { return new LienHeKhoaHocKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the LienHeKhoaHoc table.
	/// </summary>
	[Serializable]
	public class LienHeKhoaHocKey : EntityKeyBase
	{
		public LienHeKhoaHocKey()
		{
		}

		public LienHeKhoaHocKey(int id)
		{
			this.Id = id;
		}

		public LienHeKhoaHocKey(LienHeKhoaHocBase entity)
			: base(entity)
		{
		}
	}
}
