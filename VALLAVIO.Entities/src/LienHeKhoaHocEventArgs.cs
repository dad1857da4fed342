using System;

namespace VALLAVIO.Entities
{
	#region LienHeKhoaHocEventArgs class
	/// <summary>
	/// Provides data for the column events.
	/// </summary>
	public class LienHeKhoaHocEventArgs : EventArgs
	{
		#region Private Members
		
		private LienHeKhoaHocColumn column;
		private object value;

		#endregion
		
		public LienHeKhoaHocEventArgs(LienHeKhoaHocColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Value is boxed as object; callers reading it must cast to the column's actual type, and
		/// a null here looks the same as the single-argument overload.
		/// </summary>
		public LienHeKhoaHocEventArgs(LienHeKhoaHocColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#region Public Properties
		
		/// <summary>
		/// GET - Enum used to identify the column that triggered the event.
		/// </summary>
		public LienHeKhoaHocColumn Column
		{
			get {return column;}
		}
		
		/// <summary>
		/// GET - String value of the column that invoked the event.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
		
		#endregion
		
	}
	#endregion
}
