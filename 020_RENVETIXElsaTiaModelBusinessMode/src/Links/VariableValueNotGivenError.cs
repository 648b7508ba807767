/*
 * Link-rule validation error reporting that no variable value was provided; it keeps the variable
 * tag involved and uses an NlsNeutral default message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class VariableValueNotGivenError : LinkRuleValidationError {
        public Tag Variable { get; }

        public VariableValueNotGivenError(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, Tag variable, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, invalidItem, linkRuleParameters) {
            // Unlike the category error, a null tag is rejected, so Variable is never null.
            Contract.RequiresNotNull(variable, nameof(variable));

            Variable = variable;
        }

        public override UiString DefaultErrorText {
            get { return "No variable value provided.".NlsNeutral().UiString(); }
        }
    }
}
