/*
 * Renames a memo group under a uniqueness rule that compares the new name only against the
 * project's other memo groups. Excluding the group itself keeps its current name from conflicting
 * with itself.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
    public class RenameMemoGroupAction: RenameEntityAction<MemoGroup>
    {
        public RenameMemoGroupAction(ProjectSession projectSession, MemoGroup group) : base(projectSession, group)
        {
        }

        protected override EntityNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(()=> CurrentProject.MemoGroups.Where(grp=> grp != Entity));
        }
    }
}
