using System;

namespace VALLAVIO.Entities.Validation
{
	/// <summary>
	/// Rules that many columns use.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// The property must not be null.
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetValue(target, e) != null)
				return true;
			e.Description = e.FriendlyName + " must not be null.";
			return false;
		}

		/// <summary>
		/// The string property must be null or at most <see cref="MaxLengthRuleArgs.MaxLength"/> long.
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			string value = (string)GetValue(target, e);
			int maxLength = ((MaxLengthRuleArgs)e).MaxLength;
			if (value == null || value.Length <= maxLength)
				return true;
			e.Description = string.Format("{0} must be at most {1} characters long.", e.FriendlyName, maxLength);
			return false;
		}

		static object GetValue(object target, ValidationRuleArgs e)
		{
			return target.GetType().GetProperty(e.PropertyName).GetValue(target, null);
		}

		/// <summary>
		/// The arguments of <see cref="StringMaxLength"/>.
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			public MaxLengthRuleArgs(string propertyName, string friendlyName, int maxLength)
				: base(propertyName, friendlyName)
			{
				this.MaxLength = maxLength;
			}

			public int MaxLength { get; private set; }
		}
	}
}
