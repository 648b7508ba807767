/*
 * Reports that a link needed a relation type and none was given. It flags neither source nor
 * target, through InvalidItem.None, and keeps the RelationCategory passed in.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    public class ExplicitRelationTypeNotGivenError : LinkRuleValidationError
    {
        public ExplicitRelationTypeNotGivenError(LinkRule linkRule, LinkableItem source, LinkableItem target, RelationCategory requiredCategory,
            LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, InvalidItem.None, linkRuleParameters)
        {
            RequiredCategory = requiredCategory;
        }

        /// <summary>
        /// Gets the default error text for this error.
        /// </summary>
        public override UiString DefaultErrorText => UiStrings.ExplicitRelationTypeNotGivenError__No_relation_provided〳Period〵.UiString();

        /// <summary>
        /// Set only by the constructor, from the category supplied by the rule that raised the
        /// error.
        /// </summary>
        public RelationCategory RequiredCategory { get; }
    }
}
