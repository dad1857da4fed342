using System;

namespace VALLAVIO.Entities
{
	/// <summary>
	/// Summary description for TrackingPolicy.
	/// </summary>
	[Flags]
	public enum TrackingPolicy
	{
		///<summary>
		/// Indicates that unchanged entites should be tracked.
		///</summary>
		TrackingUnchanged = 0x1,

		/// <summary>
		/// Indicates that changed entites should be tracked.
		/// </summary>
		TrackingChanged = 0x2
	}
}
