using System;

namespace VALLAVIO.Entities {
	#region TinTucEventArgs
	/// <summary>
	/// TinTuc Row event args.
	/// </summary>
	public class TinTucEventArgs : EventArgs {

		#region Declarations

		private TinTucColumn column;
		private object value;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="TinTucEventArgs"/> instance.
		/// </summary>
		/// <param name="column">TinTucColumn</param>
		public TinTucEventArgs(TinTucColumn column) {
			// Value stays null; use the two-argument overload to pass the new value.
			this.column = column;
		}

		/// <summary>
		/// Creates a new <see cref="TinTucEventArgs"/> instance.
		/// </summary>
		/// <param name="column">TinTucColumn</param>
		/// <param name="value">Value</param>
		public TinTucEventArgs(TinTucColumn column, object value) {
			this.column = column;
			this.value = value;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Set only by the constructors and has no setter, so every handler of one event sees the
		/// same column.
		/// </summary>
		public TinTucColumn Column {
			get { return this.column;}
		}

		/// <summary>
		/// Null both when the one-argument constructor was used and when null was passed as the new
		/// value, so handlers cannot tell the two cases apart.
		/// </summary>
		public object Value {
			get { return this.value;}
		}

		#endregion

	}
	#endregion
	#region LoaiVideoEventArgs
	/// <summary>
	/// Row event args for LoaiVideo, shaped like TinTucEventArgs: the changed column plus an
	/// optional value, both fixed once constructed.
	/// </summary>
	public class LoaiVideoEventArgs : EventArgs {

		#region Declarations

		private LoaiVideoColumn column;
		private object value;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="LoaiVideoEventArgs"/> instance.
		/// </summary>
		/// <param name="column">LoaiVideoColumn</param>
		public LoaiVideoEventArgs(LoaiVideoColumn column) {
			this.column = column;
		}

		/// <summary>
		/// Creates a new <see cref="LoaiVideoEventArgs"/> instance.
		/// </summary>
		/// <param name="column">LoaiVideoColumn</param>
		/// <param name="value">Value</param>
		public LoaiVideoEventArgs(LoaiVideoColumn column, object value) {
			this.column = column;
			this.value = value;
		}

		#endregion

		#region Public Properties

		public LoaiVideoColumn Column {
			get { return this.column;}
		}

		public object Value {
			get { return this.value;}
		}

		#endregion

	}
	#endregion
	#region LoaiThietKeWebEventArgs
	/// <summary>
	/// Row event args for LoaiThietKeWeb, with the same fixed column and optional value as
	/// TinTucEventArgs.
	/// </summary>
	public class LoaiThietKeWebEventArgs : EventArgs {

		#region Declarations

		private LoaiThietKeWebColumn column;
		private object value;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="LoaiThietKeWebEventArgs"/> instance.
		/// </summary>
		/// <param name="column">LoaiThietKeWebColumn</param>
		public LoaiThietKeWebEventArgs(LoaiThietKeWebColumn column) {
			this.column = column;
		}

		/// <summary>
		/// Creates a new <see cref="LoaiThietKeWebEventArgs"/> instance.
		/// </summary>
		/// <param name="column">LoaiThietKeWebColumn</param>
		/// <param name="value">Value</param>
		public LoaiThietKeWebEventArgs(LoaiThietKeWebColumn column, object value) {
			this.column = column;
			this.value = value;
		}

		#endregion

		#region Public Properties

		public LoaiThietKeWebColumn Column {
			get { return this.column;}
		}

		public object Value {
			get { return this.value;}
		}

		#endregion

	}
	#endregion
	#region GioiThieuEventArgs
	/// <summary>
	/// Row event args for GioiThieu; same shape and null rule for Value as TinTucEventArgs.
	/// </summary>
	public class GioiThieuEventArgs : EventArgs {

		#region Declarations

		private GioiThieuColumn column;
		private object value;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="GioiThieuEventArgs"/> instance.
		/// </summary>
		/// <param name="column">GioiThieuColumn</param>
		public GioiThieuEventArgs(GioiThieuColumn column) {
			this.column = column;
		}

		/// <summary>
		/// Creates a new <see cref="GioiThieuEventArgs"/> instance.
		/// </summary>
		/// <param name="column">GioiThieuColumn</param>
		/// <param name="value">Value</param>
		public GioiThieuEventArgs(GioiThieuColumn column, object value) {
			this.column = column;
			this.value = value;
		}

		#endregion

		#region Public Properties

		public GioiThieuColumn Column {
			get { return this.column;}
		}

		public object Value {
			get { return this.value;}
		}

		#endregion

	}
	#endregion
}
