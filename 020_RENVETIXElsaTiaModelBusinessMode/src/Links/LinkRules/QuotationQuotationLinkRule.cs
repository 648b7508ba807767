/*
 * Link rule that joins a Quotation source to a Quotation target as a content relation, building
 * the link through Link.CreateQuotationQuotationLink.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
  public sealed class QuotationQuotationLinkRule : QuotationTargetLinkRule<Quotation>
  {
    protected override RelationCategory RelationCategory => RelationCategory.ContentRelation;

    internal override RelationType GetDefaultRelationType(Project project)
    {
      // No default relation type is offered for this pairing, so callers get null.
      return null;
    }

    protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Quotation sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, LinkRule.Parameters parameters)
    {
      // The linkable items and parameters go unused; only the two entities, relation type, author
      // and owner reach the factory.
      return Link.CreateQuotationQuotationLink(project, sourceEntity, targetEntity, relationType, author, owner);
    }

    public override UiString UndoTitle => UiStrings.Global__Create_Hyperlink.UiString();
  }
}
