/*
 * Holds one row of the QuangCao table and, optionally, the LoaiQuangCao row that its
 * IdLoaiQuangCao refers to. Each column setter passes the field, the value and the column name to
 * SetColumn. The related row is a plain auto-property kept out of XML, and the key class holds the
 * Id used by EntityId.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// An entity of the QuangCao table.
	/// </summary>
	[Serializable]
	public partial class QuangCao : QuangCaoBase
	{
	}

	/// <summary>
	/// The columns of the QuangCao table; the shared code is in <see cref="EntityBase"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	public abstract class QuangCaoBase : EntityBase, IEntityId<QuangCaoKey>
	{
		int id;
		int idLoaiQuangCao;
		string tenQuangCao = String.Empty;
		/// <summary>
		/// dienGiai and anhDaiDien start as null because both columns are nullable; tenQuangCao
		/// starts as String.Empty.
		/// </summary>
		string dienGiai;
		string anhDaiDien;
		bool trangThai;

		#region Columns
		[DataObjectField(true, true, false)]
		public override int Id
		{
			get { return this.id; }
			set { this.SetColumn(ref this.id, value, "Id"); }
		}

		/// <summary>
		/// This id is independent of IdLoaiQuangCaoSource: changing either one leaves the other as
		/// it was.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual int IdLoaiQuangCao
		{
			get { return this.idLoaiQuangCao; }
			set { this.SetColumn(ref this.idLoaiQuangCao, value, "IdLoaiQuangCao"); }
		}

		/// <summary>
		/// Declared non-nullable with a length of 50; DienGiai and AnhDaiDien below allow 200.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		public virtual string TenQuangCao
		{
			get { return this.tenQuangCao; }
			set { this.SetColumn(ref this.tenQuangCao, value, "TenQuangCao"); }
		}

		[DataObjectField(false, false, true, 200)]
		public virtual string DienGiai
		{
			get { return this.dienGiai; }
			set { this.SetColumn(ref this.dienGiai, value, "DienGiai"); }
		}

		[DataObjectField(false, false, true, 200)]
		public virtual string AnhDaiDien
		{
			get { return this.anhDaiDien; }
			set { this.SetColumn(ref this.anhDaiDien, value, "AnhDaiDien"); }
		}

		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return this.trangThai; }
			set { this.SetColumn(ref this.trangThai, value, "TrangThai"); }
		}
		#endregion

		/// <summary>
		/// The LoaiQuangCao row of IdLoaiQuangCao, set by a deep load.
		/// </summary>
		[Bindable(true)]
		[XmlIgnore()]
		[Browsable(false)]
		public virtual LoaiQuangCao IdLoaiQuangCaoSource { get; set; }

		public override string TableName
		{
			get { return "QuangCao"; }
		}

		public override string[] TableColumns
		{
			// Returns a new six-column array on each read, without IdLoaiQuangCaoSource.
			get { return new string[] { "Id", "IdLoaiQuangCao", "TenQuangCao", "DienGiai", "AnhDaiDien", "TrangThai" }; }
		}

		public QuangCaoKey EntityId
		{
			get { return new QuangCaoKey(this); }
			// Copies only value.Id; a null key throws.
			set { this.Id = value.Id; }
		}
	}

	/// <summary>
	/// The primary key of the QuangCao table.
	/// </summary>
	[Serializable]
	public class QuangCaoKey : EntityKeyBase
	{
		public QuangCaoKey()
		{
		}

		/// <summary>
		/// Builds a key straight from an Id, with no entity needed.
		/// </summary>
		public QuangCaoKey(int id)
		{
			this.Id = id;
		}

		public QuangCaoKey(QuangCaoBase entity)
			: base(entity)
		{
		}
	}
}
