/*
 * Link rule for coding a quotation with a category tag, a case it always rejects. It reports
 * linking as not basically supported, adds a CannotCodeWithCategoryError during the entity checks,
 * and refuses to create a link.
 */
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    internal sealed class CodeCategoryQuotationLinkRule : CodeQuotationLinkRule {
        public override bool IsLinkingBasicallySupported {
            get {
                return false;
            }
        }

        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] {CodeTypeLinkKindKey.Category}; }
        }

        protected override void CheckEntities(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Tag existingSourceEntity, Quotation existingTargetEntity, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters) {
            // The error is added unconditionally and before the base checks, so validation through
            // this rule never passes and the source is marked invalid; the base checks may still
            // add more errors.
            client.AddValidationError(new CannotCodeWithCategoryError(this, sourceItem, targetItem, InvalidItem.Source, existingSourceEntity, parameters));

            base.CheckEntities(client, sourceItem, targetItem, existingSourceEntity, existingTargetEntity, project, relationType, ignoreRelationType, parameters);
        }

        /// <summary>
        /// Throws on every call, so no category-to-quotation link is created even if a caller skips
        /// validation.
        /// </summary>
        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            throw new NotSupportedException();
        }
    }
}
