/*
 * The entity of the LoaiQuangCao table: each column setter passes its value and column name to
 * SetColumn of EntityBase, and TableName and TableColumns give the table's names.
 */
using System;
using System.ComponentModel;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the LoaiQuangCao table.
	/// </summary>
	[Serializable]
	public partial class LoaiQuangCao : LoaiQuangCaoBase
	{
	}

	/// <summary>
	/// The columns of the LoaiQuangCao table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class LoaiQuangCaoBase : EntityBase
	{
		int id;
		/// <summary>
		/// Starts as an empty string, so a new entity's name reads as empty rather than null.
		/// </summary>
		string tenLoaiQuangCao = String.Empty;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		/// <summary>
		/// Not a key, not an identity, not nullable, and at most 50 characters long.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		public virtual string TenLoaiQuangCao
		{
			get { return this.tenLoaiQuangCao; }
			set { this.SetColumn(ref this.tenLoaiQuangCao, value, "TenLoaiQuangCao"); }
		}

		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return this.trangThai; }
			set { this.SetColumn(ref this.trangThai, value, "TrangThai"); }
		}
		#endregion

		public override string TableName
		{
			get { return "LoaiQuangCao"; }
		}

		public override string[] TableColumns
		{
			// Each get builds a new array, so a caller that changes it does not change the entity.
			get { return new string[] { "Id", "TenLoaiQuangCao", "TrangThai" }; }
		}
	}
}
