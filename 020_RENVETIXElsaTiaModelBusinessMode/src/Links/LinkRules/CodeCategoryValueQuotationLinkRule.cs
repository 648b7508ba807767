/*
 * Link rule that codes a quotation with a category value tag. When the value's parent category has
 * mutually exclusive values, it first deletes links from that category's values to the same
 * quotation, then records the code as last used and creates the code-quotation link.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    internal sealed class CodeCategoryValueQuotationLinkRule : CodeQuotationLinkRule {
        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] { CodeTypeLinkKindKey.CategoryValue}; }
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            var category = sourceEntity.Parent;
            // Example: category C has exclusive values A and B, and the quotation is coded with A;
            // coding it with B deletes the A link first. Any child of C matches, including B
            // itself if it is already linked.
            if (category.MutuallyExclusiveValues) {
                Predicate<Link> icrPredicate = link => true;
                // With the intercoder-reliability flag set, only links owned by the current user
                // are deleted, and other coders' values stay.
                if (parameters.ForeInterCoderReliability)
                    icrPredicate = link => link.Owner == parameters.CurrentUser;

                var linksToDelete =
                    targetEntity.IncomingLinks.Where(
                        link => link.Source is Tag && ((Tag) link.Source).Parent == category && icrPredicate(link)).ToArray();
                if (linksToDelete.Length != 0) {
                    var executeParameters = new DeleteLinksAction(parameters.Session, linksToDelete);
                    executeParameters.Execute(parameters.WorkUnit);
                }
            }

            parameters.LastUsedCodes.Add(sourceEntity);
            return Link.CreateCodeQuotationLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }
    }
}
