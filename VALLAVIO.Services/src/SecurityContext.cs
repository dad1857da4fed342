#region Using directives

using System.Security;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Security;

#endregion

namespace VALLAVIO.Services
{
	/// <summary>
	/// Checks the operations of a service on <typeparamref name="Entity"/> against the configured
	/// authorization rules, named "<c>EntityName.Operation</c>".
	/// </summary>
	public class SecurityContext<Entity>
	{
		/// <summary>
		/// Throws when the rule of <paramref name="operation"/> refuses the current principal;
		/// an operation without a rule is allowed.
		/// </summary>
		/// <exception cref="SecurityException">The operation is refused.</exception>
		public void IsAuthorized(string operation)
		{
			string rule = typeof(Entity).Name + "." + operation;
			if (!AuthorizationFactory.GetAuthorizationProvider().Authorize(Thread.CurrentPrincipal, rule))
				throw new SecurityException("The current principal is not authorized for '" + rule + "'.");
		}
	}
}
