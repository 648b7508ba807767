using RENVETIX.ElsaTia.Common;
using System.Linq.Expressions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// This class represents an error that occurs when two entities are already linked according to the <see cref="LinkRule"/> that raised the error.
    /// </summary>
    public class EntitiesAlreadyLinkedError : LinkRuleValidationError
    {
        /// <summary>
        /// Reported for both items, because neither end alone causes the conflict.
        /// </summary>
        public EntitiesAlreadyLinkedError(LinkRule linkRule, LinkableItem source, LinkableItem target,
            LinkRule.Parameters linkRuleParameters)
            : base(linkRule, source, target, InvalidItem.Both, linkRuleParameters)
        {
        }

        /// <summary>
        /// Gets the default error text for this error.
        /// </summary>
        public override UiString DefaultErrorText => "The entities are already linked.".NlsNeutral().UiString();
    }
}
