/*
 * Validation error for linking an item to itself; the constructor always marks both sides invalid,
 * and the message is an NlsNeutral string rather than a UiStrings entry.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    public class CannotLinkToItselfError : LinkRuleValidationError {
        public CannotLinkToItselfError(LinkRule linkRule, LinkableItem source, LinkableItem target, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, InvalidItem.Both, linkRuleParameters) {
        }

        public override UiString DefaultErrorText {
            get { return "Cannot be linked to itself.".NlsNeutral().UiString(); }
        }
    }
}
