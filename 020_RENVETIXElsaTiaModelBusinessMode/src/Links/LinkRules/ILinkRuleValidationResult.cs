namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    using CoreModel;

    /// <summary>
    /// Represents a link rule validation result.
    /// </summary>
    public interface ILinkRuleValidationResult
    {
        /// <summary>
        /// Gets the link rule.
        /// </summary>
        LinkRule LinkRule { get; }

        /// <summary>
        /// Gets the source item.
        /// </summary>
        LinkableItem SourceItem { get; }

        /// <summary>
        /// Gets the target item.
        /// </summary>
        LinkableItem TargetItem { get; }

        /// <summary>
        /// Gets the invalid item.
        /// </summary>
        InvalidItem InvalidItem { get; }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        LinkRule.Parameters LinkRuleParameters { get; }
    }
}
