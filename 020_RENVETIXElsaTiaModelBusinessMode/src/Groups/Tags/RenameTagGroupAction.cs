/*
 * Renames a tag group. Uniqueness is checked against every other tag group, excluded by reference,
 * so keeping the current name never conflicts with the group itself.
 */
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class RenameTagGroupAction : RenameEntityAction<TagGroup>
    {
        public RenameTagGroupAction(ProjectSession projectSession, TagGroup group)
            : base(projectSession, group)
        {
        }

        protected override EntityNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.TagGroups.Where(grp => !ReferenceEquals(grp, Entity)));
        }
    }
}
