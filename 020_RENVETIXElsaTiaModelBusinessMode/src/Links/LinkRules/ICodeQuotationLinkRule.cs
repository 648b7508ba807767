namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    using CoreModel;

    /// <summary>
    /// Represents a constituent of a composite link rule that determines whether two entities can
    /// be associated by means of an explicit relation of an arbitrary relation type.
    /// </summary>
    public interface ICodeQuotationLinkRule
    {
        /// <summary>
        /// The direction is fixed: the tag is always the source and the quotation the target.
        /// </summary>
        bool AreEntitiesLinked(
            Tag sourceEntity, Quotation targetEntity, LinkRule.Parameters parameters);
    }
}
