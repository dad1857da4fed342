// Stands in for the Enterprise Library Exception Handling Application Block: ExceptionPolicy
// with the policies named in the "exceptionHandling" configuration section.
using System;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
	/// <summary>
	/// What the caller does once a policy has handled an exception.
	/// </summary>
	public enum PostHandlingAction
	{
		/// <summary>The exception is swallowed.</summary>
		None,
		/// <summary>The caller rethrows the exception.</summary>
		NotifyRethrow
	}

	/// <summary>
	/// Handles exceptions by the policies named in configuration.
	/// </summary>
	public static class ExceptionPolicy
	{
		/// <summary>
		/// Handles <paramref name="exceptionToHandle"/> by the named policy: logs it when the policy
		/// names a log category and returns true when the caller should rethrow it.
		/// </summary>
		/// <exception cref="ConfigurationErrorsException">No policy of that name is configured.</exception>
		public static bool HandleException(Exception exceptionToHandle, string policyName)
		{
			if (exceptionToHandle == null) throw new ArgumentNullException("exceptionToHandle");
			ExceptionHandlingSection section = (ExceptionHandlingSection)ConfigurationManager.GetSection("exceptionHandling");
			ExceptionPolicyElement policy = section == null ? null : section.ExceptionPolicies[policyName];
			if (policy == null)
				throw new ConfigurationErrorsException("The exception policy '" + policyName + "' is not configured.");

			if (!string.IsNullOrEmpty(policy.LogCategory))
				Logger.Write(policyName + ": " + exceptionToHandle, policy.LogCategory);
			return policy.PostHandlingAction == PostHandlingAction.NotifyRethrow;
		}
	}

	#region Configuration

	/// <summary>
	/// The "exceptionHandling" section: &lt;exceptionPolicies&gt; with one &lt;add&gt; per policy.
	/// </summary>
	public class ExceptionHandlingSection : ConfigurationSection
	{
		/// <summary>The configured policies.</summary>
		[ConfigurationProperty("exceptionPolicies")]
		public ExceptionPolicyCollection ExceptionPolicies
		{
			get { return (ExceptionPolicyCollection)base["exceptionPolicies"]; }
		}
	}

	/// <summary>
	/// The policies, by name.
	/// </summary>
	public class ExceptionPolicyCollection : ConfigurationElementCollection
	{
		/// <summary>Gets the policy of that name, or null.</summary>
		public new ExceptionPolicyElement this[string name]
		{
			get { return (ExceptionPolicyElement)BaseGet(name); }
		}

		/// <summary>Creates an empty policy.</summary>
		protected override ConfigurationElement CreateNewElement()
		{
			return new ExceptionPolicyElement();
		}

		/// <summary>Gets the policy's name.</summary>
		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((ExceptionPolicyElement)element).Name;
		}
	}

	/// <summary>
	/// One policy: name, post-handling action (default NotifyRethrow) and log category (none by default).
	/// </summary>
	public class ExceptionPolicyElement : ConfigurationElement
	{
		/// <summary>The policy name.</summary>
		[ConfigurationProperty("name", IsRequired = true, IsKey = true)]
		public string Name
		{
			get { return (string)base["name"]; }
		}

		/// <summary>What the caller does after handling.</summary>
		[ConfigurationProperty("postHandlingAction", DefaultValue = PostHandlingAction.NotifyRethrow)]
		public PostHandlingAction PostHandlingAction
		{
			get { return (PostHandlingAction)base["postHandlingAction"]; }
		}

		/// <summary>The category the exception is logged under; empty for none.</summary>
		[ConfigurationProperty("logCategory", DefaultValue = "")]
		public string LogCategory
		{
			get { return (string)base["logCategory"]; }
		}
	}

	#endregion
}
