// Stands in for the Enterprise Library Security Application Block: the rule-based authorization
// provider, with the rules named in the "securityConfiguration" configuration section.
using System;
using System.Configuration;
using System.Security.Principal;

namespace Microsoft.Practices.EnterpriseLibrary.Security
{
	/// <summary>
	/// Decides whether a principal may use a named rule.
	/// </summary>
	public interface IAuthorizationProvider
	{
		/// <summary>Returns true when <paramref name="principal"/> passes the rule <paramref name="ruleName"/>.</summary>
		bool Authorize(IPrincipal principal, string ruleName);
	}

	/// <summary>
	/// Hands out the authorization provider.
	/// </summary>
	public static class AuthorizationFactory
	{
		private static readonly IAuthorizationProvider provider = new RuleAuthorizationProvider();

		/// <summary>Gets the provider of the configured rules.</summary>
		public static IAuthorizationProvider GetAuthorizationProvider()
		{
			return provider;
		}
	}

	/// <summary>
	/// Authorizes by the configured rules: a rule lists the roles it allows ("*" anyone,
	/// "?" anonymous users); a rule that is not configured refuses no one.
	/// </summary>
	public class RuleAuthorizationProvider : IAuthorizationProvider
	{
		/// <summary>Returns true when the rule allows <paramref name="principal"/> or no such rule is configured.</summary>
		public bool Authorize(IPrincipal principal, string ruleName)
		{
			SecuritySection section = (SecuritySection)ConfigurationManager.GetSection("securityConfiguration");
			AuthorizationRuleElement rule = section == null ? null : section.Rules[ruleName];
			if (rule == null) return true;

			bool anonymous = principal == null || !principal.Identity.IsAuthenticated;
			foreach (string role in rule.Roles.Split(','))
			{
				string r = role.Trim();
				if (r == "*" || (r == "?" ? anonymous : r.Length > 0 && !anonymous && principal.IsInRole(r)))
					return true;
			}
			return false;
		}
	}

	#region Configuration

	/// <summary>
	/// The "securityConfiguration" section: &lt;rules&gt; with one &lt;add name="Entity.Operation" roles="..."/&gt; per rule.
	/// </summary>
	public class SecuritySection : ConfigurationSection
	{
		/// <summary>The configured rules.</summary>
		[ConfigurationProperty("rules")]
		public AuthorizationRuleCollection Rules
		{
			get { return (AuthorizationRuleCollection)base["rules"]; }
		}
	}

	/// <summary>
	/// The rules, by name.
	/// </summary>
	public class AuthorizationRuleCollection : ConfigurationElementCollection
	{
		/// <summary>Gets the rule of that name, or null.</summary>
		public new AuthorizationRuleElement this[string name]
		{
			get { return (AuthorizationRuleElement)BaseGet(name); }
		}

		/// <summary>Creates an empty rule.</summary>
		protected override ConfigurationElement CreateNewElement()
		{
			return new AuthorizationRuleElement();
		}

		/// <summary>Gets the rule's name.</summary>
		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((AuthorizationRuleElement)element).Name;
		}
	}

	/// <summary>
	/// One rule: its name and the comma-separated roles it allows (none when empty).
	/// </summary>
	public class AuthorizationRuleElement : ConfigurationElement
	{
		/// <summary>The rule name.</summary>
		[ConfigurationProperty("name", IsRequired = true, IsKey = true)]
		public string Name
		{
			get { return (string)base["name"]; }
		}

		/// <summary>The allowed roles.</summary>
		[ConfigurationProperty("roles", DefaultValue = "")]
		public string Roles
		{
			get { return (string)base["roles"]; }
		}
	}

	#endregion
}
