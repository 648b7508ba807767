/*
 * Validation error for a link rule that refuses a category tag as the coding source. It keeps the
 * offending category so the error can point at it, and it supplies a localized default message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    public class CannotCodeWithCategoryError : LinkRuleValidationError {
        public Tag Category { get; }

        public CannotCodeWithCategoryError(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, Tag category, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, invalidItem, linkRuleParameters) {
            // A null category is accepted and stored as given. Only a non-null tag whose effective
            // type is not Category is rejected, so Category is either null or a category.
            if (category != null && category.EffectiveType != EffectiveType.Category)
                throw new System.ArgumentOutOfRangeException(nameof(category));

            Category = category;
        }

        public override UiString DefaultErrorText {
            get { return UiStrings.CannotCodeWithCategoryError__Cannot_code_with_a_category〳Period〵_Please_choose_one_of.UiString(); }
        }
    }
}
