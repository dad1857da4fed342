using System;
using System.ComponentModel;
using System.Data;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the HoTro table.
	/// </summary>
	[Serializable]
	public partial class HoTro : HoTroBase
	{
	}

	/// <summary>
	/// The columns of the HoTro table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class HoTroBase : EntityBase, IEntityId<HoTroKey>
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
			get { return "HoTro"; }
		}

		public override string[] TableColumns
		{
			get { return new string[] { "Id" }; }
		}

		public HoTroKey EntityId
		{
			get { return new HoTroKey(this); }
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the HoTro table.
	/// </summary>
	[Serializable]
	public class HoTroKey : EntityKeyBase
	{
		public HoTroKey()
		{
		}

		public HoTroKey(int id)
		{
			this.Id = id;
		}

		public HoTroKey(HoTroBase entity)
			: base(entity)
		{
		}
	}

	/// <summary>
	/// Enumerate the HoTro table columns.
	/// </summary>
	[Serializable]
	public enum HoTroColumn
	{
		/// <summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		Id = 1
	}
}
