using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a tag and another tag (merging).
    /// </summary>
    internal sealed class TagTagLinkRule : TagTargetLinkRule<Tag>
    {
        /// <summary>
        /// Linking a tag to a tag is treated as a merge, not as a relation.
        /// </summary>
        protected override RelationCategory RelationCategory => RelationCategory.Merging;

        /// <summary>
        /// Merging has no default relation type, so null is returned.
        /// </summary>
        internal override RelationType GetDefaultRelationType(Project project)
        {
            return null;
        }

        /// <inheritdoc />
        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.TagTagLinkRule__get_UndoTitle);
    }
}
