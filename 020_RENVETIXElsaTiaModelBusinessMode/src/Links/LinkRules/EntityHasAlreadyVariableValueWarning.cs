/*
 * Warns that a target already holds a value of the variable being linked;
 * CodeVariableQuotationLinkRule adds one such warning per existing value. It marks both items as
 * involved.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    public class EntityHasAlreadyVariableValueWarning : LinkRuleValidationWarning
    {
        public EntityHasAlreadyVariableValueWarning(LinkRule linkRule, LinkableItem source, LinkableItem target,
            VariableValueHolder value, LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, InvalidItem.Both, linkRuleParameters)
        {
            // Holds the value already on the target, not the one being linked.
            Value = value;
        }

        /// <summary>
        /// Gets the default error text for this error.
        /// </summary>
        public override UiString DefaultErrorText =>  UiStrings.EntityHasAlreadyVariableValueWarning__The_entity_has_already_been_given_a_variable_value〳Period〵.UiString();

        public VariableValueHolder Value { get; }
    }
}
