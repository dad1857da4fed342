using System;

namespace VALLAVIO.Entities
{
	#region LoaiBaoGiaEventArgs class
	/// <summary>
	/// Provides data for the column events.
	/// </summary>
	public class LoaiBaoGiaEventArgs : EventArgs
	{
		#region Private Members
		
		/// <summary>
		/// Column is always set, since every constructor takes it; only value may be left unset.
		/// </summary>
		private LoaiBaoGiaColumn column;
		private object value;

		#endregion
		
		public LoaiBaoGiaEventArgs(LoaiBaoGiaColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Value holds the new field value as object; it is null both when omitted and when the
		/// field became null.
		/// </summary>
		public LoaiBaoGiaEventArgs(LoaiBaoGiaColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#region Public Properties
		
		/// <summary>
		/// GET - Enum used to identify the column that triggered the event.
		/// </summary>
		public LoaiBaoGiaColumn Column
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
