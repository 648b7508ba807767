/*
 * Removes tags from a tag group's explicit entries. Both the membership test and the removal act
 * on ExplicitEntries only, and the base action rejects groups that have a query.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class RemoveTagsFromTagGroupAction : RemoveItemsFromGroupAction<TagGroup, Tag>
    {
        public RemoveTagsFromTagGroupAction(ProjectSession projectSession, TagGroup group)
            : base(projectSession, group)
        {
        }

        protected override UiString ItemNotInGroupText => global::RENVETIX.ElsaTia.I18N.UiStrings.RemoveTagsFromTagGroupAction__The_code_is_not_in_the_code_group〳Period〵.UiString();

        protected override bool GroupContainsItem(Tag item)
        {
            return Group.ExplicitEntries.Contains(item);
        }

        protected override bool RemoveItemFromGroup(Tag item)
        {
            return Group.ExplicitEntries.Remove(item);
        }
    }
}
