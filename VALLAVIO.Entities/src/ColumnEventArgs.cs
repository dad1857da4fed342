/*
 * Carries event data naming a table column and an optional value. The generic base keeps both as
 * read-only properties, set once in its constructor. Each subclass fixes the column enum type for
 * its table and hands both arguments unchanged to the base.
 */
using System;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Provides data for the column events: the column and, when given, its value.
	/// </summary>
	public class ColumnEventArgs<TColumn> : EventArgs
	{
		/// <summary>
		/// Neither argument is checked; both are stored as given, and Value may be null.
		/// </summary>
		public ColumnEventArgs(TColumn column, object value)
		{
			this.Column = column;
			this.Value = value;
		}

		/// <summary>
		/// The setter is private, so an event's column cannot be changed after the args are built.
		/// </summary>
		public TColumn Column { get; private set; }

		/// <summary>
		/// Typed as object whatever the column, so handlers must cast it themselves; it is null
		/// when the caller gave no value.
		/// </summary>
		public object Value { get; private set; }
	}

	// The event args that the handlers in the <Name>EventArgs.cs files name.

	public class LoaiDichVuEventArgs : ColumnEventArgs<LoaiDichVuColumn>
	{
		/// <summary>
		/// Value defaults to null, so new LoaiDichVuEventArgs(column) gives an event with only the
		/// column set.
		/// </summary>
		public LoaiDichVuEventArgs(LoaiDichVuColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiHoTroEventArgs : ColumnEventArgs<LoaiHoTroColumn>
	{
		public LoaiHoTroEventArgs(LoaiHoTroColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiKhoaHocEventArgs : ColumnEventArgs<LoaiKhoaHocColumn>
	{
		public LoaiKhoaHocEventArgs(LoaiKhoaHocColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiMauWebEventArgs : ColumnEventArgs<LoaiMauWebColumn>
	{
		public LoaiMauWebEventArgs(LoaiMauWebColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiQuangCaoEventArgs : ColumnEventArgs<LoaiQuangCaoColumn>
	{
		public LoaiQuangCaoEventArgs(LoaiQuangCaoColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiTepTinEventArgs : ColumnEventArgs<LoaiTepTinColumn>
	{
		public LoaiTepTinEventArgs(LoaiTepTinColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class LoaiTinTucEventArgs : ColumnEventArgs<LoaiTinTucColumn>
	{
		public LoaiTinTucEventArgs(LoaiTinTucColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class MauWebEventArgs : ColumnEventArgs<MauWebColumn>
	{
		public MauWebEventArgs(MauWebColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class NguoiDungEventArgs : ColumnEventArgs<NguoiDungColumn>
	{
		public NguoiDungEventArgs(NguoiDungColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class QuangCaoEventArgs : ColumnEventArgs<QuangCaoColumn>
	{
		public QuangCaoEventArgs(QuangCaoColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class QuyTrinhWebEventArgs : ColumnEventArgs<QuyTrinhWebColumn>
	{
		public QuyTrinhWebEventArgs(QuyTrinhWebColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	public class TuyenDungEventArgs : ColumnEventArgs<TuyenDungColumn>
	{
		public TuyenDungEventArgs(TuyenDungColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	/// <summary>
	/// As in the other subclasses, VideoColumn is the only thing this class adds; Column and Value
	/// behave as in the base.
	/// </summary>
	public class VideoEventArgs : ColumnEventArgs<VideoColumn>
	{
		public VideoEventArgs(VideoColumn column, object value = null)
			: base(column, value)
		{
		}
	}
}
