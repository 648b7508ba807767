/*
 * Defines the tag-to-document link rule on top of the document-target base rule. It supplies the
 * TagDocument relation category, uses the project's tag-document relation type as the default, and
 * gives a localized undo title.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a document and a tag.
    /// </summary>
    internal sealed class TagDocumentLinkRule : DocumentTargetLinkRule<Tag>
    {
        protected override RelationCategory RelationCategory => RelationCategory.TagDocument;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.TagDocumentRelationType;
        }

        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.TagDocumentLinkRule__get_UndoTitle);
    }
}
