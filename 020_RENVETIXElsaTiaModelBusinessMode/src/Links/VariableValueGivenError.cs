/*
 * Link-rule validation error reporting that a variable value was provided; it adds only an
 * NlsNeutral default message to the base error.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class VariableValueGivenError : LinkRuleValidationError {
        public VariableValueGivenError(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, invalidItem, linkRuleParameters) {
        }

        public override UiString DefaultErrorText {
            get { return "Variable value provided.".NlsNeutral().UiString(); }
        }
    }
}
