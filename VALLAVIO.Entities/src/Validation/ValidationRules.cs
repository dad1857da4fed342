using System;
using System.Collections.Generic;

namespace VALLAVIO.Entities.Validation
{
	/// <summary>
	/// The rules of one object and the ones its last check broke.
	/// </summary>
	public class ValidationRules
	{
		object target;
		List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>> rules = new List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>>();
		BrokenRulesList brokenRules = new BrokenRulesList();

		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// The rules broken by the last <see cref="ValidateRules"/>.
		/// </summary>
		public BrokenRulesList BrokenRules
		{
			get { return this.brokenRules; }
		}

		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.rules.Add(new KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>(handler, args));
		}

		/// <summary>
		/// Checks every rule; true when none is broken.
		/// </summary>
		public bool ValidateRules()
		{
			this.brokenRules.Clear();
			foreach (KeyValuePair<ValidationRuleHandler, ValidationRuleArgs> rule in this.rules)
				if (!rule.Key(this.target, rule.Value))
					this.brokenRules.Add(new BrokenRule(rule.Value.PropertyName, rule.Value.Description));
			return this.brokenRules.Count == 0;
		}
	}

	/// <summary>
	/// What a rule checks: the property, its display name and, once broken, why.
	/// </summary>
	public class ValidationRuleArgs
	{
		public ValidationRuleArgs(string propertyName, string friendlyName)
		{
			this.PropertyName = propertyName;
			this.FriendlyName = friendlyName;
		}

		public string PropertyName { get; private set; }
		public string FriendlyName { get; private set; }

		/// <summary>
		/// Set by the rule when it is broken.
		/// </summary>
		public string Description { get; set; }
	}

	/// <summary>
	/// A broken rule.
	/// </summary>
	public class BrokenRule
	{
		public BrokenRule(string propertyName, string description)
		{
			this.PropertyName = propertyName;
			this.Description = description;
		}

		public string PropertyName { get; private set; }
		public string Description { get; private set; }
	}

	/// <summary>
	/// The broken rules of an object.
	/// </summary>
	public class BrokenRulesList : List<BrokenRule>
	{
		/// <summary>
		/// The descriptions of the rules of one property (all when null), one a line.
		/// </summary>
		public string ToString(string propertyName)
		{
			List<string> lines = new List<string>();
			foreach (BrokenRule rule in this)
				if (propertyName == null || rule.PropertyName == propertyName)
					lines.Add(rule.Description);
			return string.Join(Environment.NewLine, lines);
		}

		public override string ToString()
		{
			return this.ToString(null);
		}
	}
}
