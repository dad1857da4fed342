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
	public abstract class LienHeKhoaHocBase : EntityBase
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
	}
}
