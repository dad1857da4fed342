using System;

namespace VALLAVIO.Entities.Validation
{
    /// <summary>
    /// Delegate used to call an external validation method using from within a validation attribute.
    /// </summary>
    public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);

}
