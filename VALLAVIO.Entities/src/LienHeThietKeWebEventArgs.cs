using System;

namespace VALLAVIO.Entities
{
	#region LienHeThietKeWebEventArgs class
	/// <summary>
	/// Provides data for the column events.
	/// </summary>
	public class LienHeThietKeWebEventArgs : EventArgs
	{
		#region Private Members
		
		/// <summary>
		/// Both fields are set only by the constructors and have no setters, so the event data
		/// cannot change after creation.
		/// </summary>
		private LienHeThietKeWebColumn column;
		private object value;

		#endregion
		
		/// <summary>
		/// With this overload Value stays null, so handlers cannot tell a column cleared to null
		/// from one raised without a value.
		/// </summary>
		public LienHeThietKeWebEventArgs(LienHeThietKeWebColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Value is stored as given, with no type check against the column, so handlers must cast
		/// it to that column's type.
		/// </summary>
		public LienHeThietKeWebEventArgs(LienHeThietKeWebColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#region Public Properties
		
		/// <summary>
		/// GET - Enum used to identify the column that triggered the event.
		/// </summary>
		public LienHeThietKeWebColumn Column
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
