/*
 * Adds tags to a tag group as explicit entries. One extra rule applies: a smart tag whose query
 * term refers to the target group cannot be added. That rule is checked both during validation,
 * where it becomes a GroupInSmartTagError, and again during the add itself.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class AddTagsToTagGroupAction : AddItemsToGroupAction<TagGroup, Tag>
    {
        public AddTagsToTagGroupAction(ProjectSession projectSession, TagGroup group)
            : base(projectSession, group, false)
        {
        }

        /// <summary>
        /// Starts without a group. CreateNormalTagGroupAction and DuplicateTagGroupAction create it
        /// this way through CreateAddItemsAction.
        /// </summary>
        internal AddTagsToTagGroupAction(ProjectSession projectSession)
            : base(projectSession, null, true)
        {
        }

        protected override UiString ItemAlreadyInGroupText
            => global::RENVETIX.ElsaTia.I18N.UiStrings.Global__The_code_is_already_in_the_code_group〳Period〵.UiString();

        protected override bool GroupContainsItem(Tag item)
        {
            return Group.ExplicitEntries.Contains(item);
        }

        /// <summary>
        /// Returns false without adding when a smart tag's term contains the group, so the tag is
        /// not counted as added. Otherwise the method returns whatever ExplicitEntries.Add reports.
        /// </summary>
        protected override bool AddItemToGroup(Tag item)
        {
            if (item.IsSmart && item.GetTerm().Contains(Group))
                return false; // prevent cycle
            return Group.ExplicitEntries.Add(item);
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // The group may be null when the internal constructor was used, so the check is
            // skipped. Each null tag is ignored, and each offending smart tag adds its own error.
            if (Group != null)
            {
                foreach (Tag tag in Items)
                {
                    if (tag != null && tag.IsSmart && tag.GetTerm().Contains(Group))
                    {
                        this.ValidationErrors.Add(new GroupInSmartTagError(tag, Group));
                    }
                }
            }
        }
    }

    public class GroupInSmartTagError : ValidationError
    {
        Tag Tag;
        TagGroup Group;

        public GroupInSmartTagError(Tag tag, TagGroup group)
        {
            this.Tag = tag;
            this.Group = group;
        }

        /// <summary>
        /// The tag name and group name fill format arguments 0 and 1 of the localized text.
        /// </summary>
        public override UiString DefaultErrorText => (UiString)string.Format(
            global::RENVETIX.ElsaTia.I18N.UiStrings.AddTagsToTagGroupAction_GroupInSmartTagError__The_group_〳QuotOpen〵〳1〵〳QuotClose〵_is_a_query_element_stored_in,
            Tag.Name, Group.Name);
    }
}
