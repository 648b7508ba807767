/*
 * Link rule for coding a quotation with an independent code. Link creation records the code as
 * last used and builds the code-quotation link, with no exclusive-value deletion.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    internal sealed class CodeIndependentQuotationLinkRule : CodeQuotationLinkRule {
        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] { CodeTypeLinkKindKey.Independent}; }
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            // Recorded before the link is created, so the code is already in the list if creation
            // throws.
            parameters.LastUsedCodes.Add(sourceEntity);
            return Link.CreateCodeQuotationLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }
    }
}
