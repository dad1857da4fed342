using System;

namespace VALLAVIO.Services.Exceptions
{
	/// <summary>
	/// Thrown when the data provider exposes no provider for a service's entity.
	/// </summary>
	public class ProviderNotFoundException : InvalidOperationException
	{
		/// <summary>
		/// Initializes a new instance for the provider property <paramref name="providerName"/>.
		/// </summary>
		public ProviderNotFoundException(string providerName)
			: base("No entity provider found at " + providerName + ".")
		{
		}
	}
}
