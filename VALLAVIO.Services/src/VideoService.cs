using System;

namespace VALLAVIO.Services
{
	/// <summary>
	/// 	Service class for Video business service.
	///		Encapsulates your data access methods (DataSource Providers access). Use this class to queries 
	///		your data source (or sources) to return and manage data as specific entity types.
	/// </summary>
	[CLSCompliant(true)]
	public class VideoService : VALLAVIO.Services.VideoServiceBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="VideoService"/> class.
		/// </summary>
		public VideoService() : base()
		{
			// Intentionally left blank
		}	
		#endregion Constructors
	}
}
