using System.Configuration;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The netTiersService configuration section: the data providers and the default one.
	/// </summary>
	public class NetTiersProviderSection : ConfigurationSection
	{
		/// <summary>
		/// Gets the configured providers.
		/// </summary>
		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			get { return (ProviderSettingsCollection)base["providers"]; }
		}

		/// <summary>
		/// Gets or sets the name of the default provider.
		/// </summary>
		[ConfigurationProperty("defaultProvider", DefaultValue = "SqlNetTiersProvider")]
		public string DefaultProvider
		{
			get { return (string)base["defaultProvider"]; }
			set { base["defaultProvider"] = value; }
		}
	}
}
