/*
 * Defines the tag-to-memo link rule on top of the memo-target base rule. It supplies the TagMemo
 * relation category, uses the project's tag-memo relation type as the default, and gives a
 * localized undo title.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a tag and a memo.
    /// </summary>
    internal sealed class TagMemoLinkRule : MemoTargetLinkRule<Tag>
    {
        protected override RelationCategory RelationCategory => RelationCategory.TagMemo;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.TagMemoRelationType;
        }

        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.TagMemoLinkRule__get_UndoTitle);
    }
}
