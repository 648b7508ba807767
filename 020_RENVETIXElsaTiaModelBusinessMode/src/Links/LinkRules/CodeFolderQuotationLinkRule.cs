/*
 * Link rule for coding a quotation with a folder tag, which it always refuses. Linking is reported
 * as not basically supported, validation adds a CannotCodeWithFolderError, and link creation
 * throws.
 */
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    internal sealed class CodeFolderQuotationLinkRule : CodeQuotationLinkRule {
        public override bool IsLinkingBasicallySupported {
            get {
                return false;
            }
        }

        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] { CodeTypeLinkKindKey.Folder}; }
        }

        public override void CheckRules(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters) {
            // Added at the start of CheckRules, ahead of every base check, so a folder source
            // always yields this error with the source marked invalid.
            client.AddValidationError(new CannotCodeWithFolderError(this, sourceItem, targetItem, InvalidItem.Source, parameters));

            base.CheckRules(client, sourceItem, targetItem, project, relationType, parameters);
        }

        /// <summary>
        /// Throws on every call, so a folder never becomes a coding link.
        /// </summary>
        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            throw new NotSupportedException();
        }
    }
}
