using System;
using System.ComponentModel;
using System.Data;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the KhachHangDeCu table.
	/// </summary>
	[Serializable]
	public partial class KhachHangDeCu : KhachHangDeCuBase
	{
	}

	/// <summary>
	/// The columns of the KhachHangDeCu table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class KhachHangDeCuBase : EntityBase, IEntityId<KhachHangDeCuKey>
	{
		int id;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}
		#endregion

		public override string TableName
		{
			get { return "KhachHangDeCu"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id" }; }
		}

		public KhachHangDeCuKey EntityId
		{
			get { return new KhachHangDeCuKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the KhachHangDeCu table.
	/// </summary>
	[Serializable]
	public class KhachHangDeCuKey : EntityKeyBase
	{
		public KhachHangDeCuKey()
		{
		}

		public KhachHangDeCuKey(int id)
		{
			this.Id = id;
		}

		public KhachHangDeCuKey(KhachHangDeCuBase entity)
			: base(entity)
		{
		}
	}

	/// <summary>
	/// Enumerate the KhachHangDeCu table columns.
	/// </summary>
	[Serializable]
	public enum KhachHangDeCuColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1
	}
}
