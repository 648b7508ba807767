/*
 * Codes a quotation with a given variable value tag, replacing any value of the same variable the
 * quotation held before. CreateLink deletes every such link within the ownership filter, records
 * the value as last used and creates a new link.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    internal sealed class CodeVariableValueQuotationLinkRule : CodeQuotationLinkRule
    {
        internal override LinkKindKey[] SourceKindKeys => new LinkKindKey[] { CodeTypeLinkKindKey.VariableValue };

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, 
            RelationType relationType, User author, User owner, LinkRule.Parameters parameters)
        {
            Tag variable = sourceEntity.Parent;

            Predicate<Link> icrPredicate = link => true;
            if (parameters.ForeInterCoderReliability)
            {
                icrPredicate = link => link.Owner == parameters.CurrentUser;
            }

            // The source's own earlier link also matches, since its parent is the variable, so
            // relinking the same value deletes it and creates it again.
            var links = targetEntity.IncomingLinks.Where(link => link.Source is Tag tag && tag.Parent == variable && icrPredicate(link)).ToArray();
            if (links.Length != 0)
            {
                var deleteAction = new DeleteLinksAction(parameters.Session, links);
                deleteAction.Execute(parameters.WorkUnit);
            }

            parameters.LastUsedCodes.Add(sourceEntity);

            return Link.CreateCodeQuotationLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }
    }
}
