using RENVETIX.ElsaTia.Common;
using System.Linq.Expressions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// This class represents an error that indicates that two entities cannot be linked.
    /// </summary>
    public class EntitiesNotLinkableError : LinkRuleValidationError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntitiesNotLinkableError"/> class.
        /// </summary>
        /// <param name="linkRule">The <see cref="LinkRule"/> that raised this validation error.</param>
        /// <param name="source">The data specifying a source entity.</param>
        /// <param name="target">The data specifying a target entity.</param>
        /// <param name="linkRuleParameters">The parameters applying to link rule operations.</param>
        public EntitiesNotLinkableError(LinkRule linkRule, LinkableItem source, LinkableItem target,
            LinkRule.Parameters linkRuleParameters) 
            : base(linkRule, source, target, InvalidItem.Both, linkRuleParameters)
        {
        }

        /// <summary>
        /// Gets the default error text for this error.
        /// </summary>
        public override UiString DefaultErrorText => "The entities cannot be linked.".NlsNeutral().UiString();
    }
}
