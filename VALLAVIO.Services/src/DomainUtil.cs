#region Using directives

using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using VALLAVIO.Entities;

#endregion

[assembly: CLSCompliant(true)]

namespace VALLAVIO.Services
{
	/// <summary>
	/// Helpers of the service layer.
	/// </summary>
	public static class DomainUtil
	{
		/// <summary>
		/// Handles <paramref name="exception"/> by the named exception policy; returns true when
		/// the caller should rethrow it.
		/// </summary>
		public static bool HandleException(Exception exception, string exceptionPolicyName)
		{
			return ExceptionPolicy.HandleException(exception, exceptionPolicyName);
		}

		/// <summary>
		/// Gets the errors of the invalid entities of <paramref name="list"/>, one a line.
		/// </summary>
		public static string GetErrorsFromList<T>(TList<T> list) where T : IEntity
		{
			StringBuilder errors = new StringBuilder();
			foreach (T entity in list)
			{
				if (!entity.IsValid) errors.AppendLine(entity.Error);
			}
			return errors.ToString();
		}
	}
}
