/*
 * Link rule for semantic links between two code tags. Either side may be an independent, category,
 * category-value or variable code; folders and variable values are not listed. It supplies no
 * default relation type, adds no item checks beyond the base class, and builds the link with
 * Link.CreateCodeCodeLink.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    public sealed class CodeCodeLinkRule : TagTargetLinkRule<Tag> {
        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] { CodeTypeLinkKindKey.Independent, CodeTypeLinkKindKey.Category, 
                CodeTypeLinkKindKey.CategoryValue, CodeTypeLinkKindKey.Variable}; }
        }

        internal override LinkKindKey[] TargetKindKeys {
            get { return new[] { CodeTypeLinkKindKey.Independent, CodeTypeLinkKindKey.Category, 
                CodeTypeLinkKindKey.CategoryValue, CodeTypeLinkKindKey.Variable}; }
        }

        /// <summary>
        /// Classifies every link made by this rule as semantic.
        /// </summary>
        protected override RelationCategory RelationCategory => RelationCategory.Semantic;

        /// <summary>
        /// Returns null for every project, so no default relation type is offered for code-to-code
        /// links.
        /// </summary>
        internal override RelationType GetDefaultRelationType(Project project) {
            return null;
        }

        /// <summary>
        /// Only forwards to the base checks; this override adds no rule of its own.
        /// </summary>
        internal override void CheckItems(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters) {
            base.CheckItems(client, sourceItem, targetItem, project, relationType, ignoreRelationType, parameters);
        }

        /// <summary>
        /// Both entities are already resolved as tags by the base rule, so the link is built from
        /// them directly, with no last-used bookkeeping.
        /// </summary>
        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Tag targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            return Link.CreateCodeCodeLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle
        {
            get { return UiStrings.CodeCodeLinkRule__Link_Code_to_Code.UiString(); }
        }
    }
}
