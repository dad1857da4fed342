// Stands in for the Enterprise Library Logging Application Block: Logger.Write, which the
// exception policies use, writes to the System.Diagnostics trace listeners.
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
	/// <summary>
	/// Writes log messages to the configured trace listeners.
	/// </summary>
	public static class Logger
	{
		/// <summary>
		/// Writes <paramref name="message"/> under <paramref name="category"/>.
		/// </summary>
		public static void Write(object message, string category)
		{
			Trace.WriteLine(message, category);
			Trace.Flush();
		}
	}
}
