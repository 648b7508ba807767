/*
 * Validation error for coding with a folder; it adds nothing to the base link-rule error except
 * its localized default message, and CodeFolderQuotationLinkRule raises it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    public class CannotCodeWithFolderError : LinkRuleValidationError {
        public CannotCodeWithFolderError(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, invalidItem, linkRuleParameters) {
        }

        public override UiString DefaultErrorText {
            get { return UiStrings.CannotCodeWithFolderError__Cannot_code_with_a_folder〳Period〵.UiString(); }
        }
    }
}
