/*
 * Repair rule for the link objects that tie a tag to a tag group. Each link is checked at both
 * ends: a TagId with no stored Tag is registered in the missing-tag list, and a TagGroupId with no
 * stored TagGroup in the missing-tag-group list, so one link can be registered twice. Each fix
 * clears the stored Id in the repair transaction, then sets the replacement through SetTag or
 * SetTagGroup.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
	class TagGroupAssociationRule : RepairDataInconsistencyRule
	{
        public override void Examine(RepairDataContext context)
        {
            foreach (TagGroupTag tagGroupTag in context.GetItems<TagGroupTag>())
            {
                if(!context.IsValidObjectId<Tag>(tagGroupTag.TagId))
                {
                    context.MissingTagAssociations.RegisterMissingObject(tagGroupTag.TagId, tagGroupTag, FixTagAssociation);
                }
                // This end is checked independently of the tag end, not as an alternative to it.
                if (!context.IsValidObjectId<TagGroup>(tagGroupTag.TagGroupId))
                {
                    context.MissingTagGroupAssociations.RegisterMissingObject(tagGroupTag.TagGroupId, tagGroupTag, FixTagGroupAssociation);
                }
            }
        }

        void FixTagAssociation(Core.ProjectLibraryObject obj, Tag tag, RepairDataContext context)
        {
            TagGroupTag tagGroupTag = (TagGroupTag)obj;
            TagGroupTag.Properties.TagIdProperty.SetValue( tagGroupTag, context.Transaction, Guid.Empty);
            tagGroupTag.SetTag(tag);
        }

        void FixTagGroupAssociation(Core.ProjectLibraryObject obj, TagGroup group, RepairDataContext context)
        {
            TagGroupTag tagGroupTag = (TagGroupTag)obj;
            TagGroupTag.Properties.TagGroupIdProperty.SetValue( tagGroupTag, context.Transaction, Guid.Empty);
            tagGroupTag.SetTagGroup(group);
        }
    }
}
