/*
 * Defines the memo-to-tag link rule on top of the tag-target base rule. It supplies the MemoTag
 * relation category, uses the project's memo-tag relation type as the default, and gives a
 * localized undo title.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a memo and a tag.
    /// </summary>
    internal sealed class MemoTagLinkRule :
        TagTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory
            => RelationCategory.MemoTag;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoTagRelationType;
        }

        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.MemoTagLinkRule__get_UndoTitle);
    }
}
