/*
 * Deletes tag groups that nothing else still refers to. A group counts as in use when a remaining
 * smart group's term contains it, when a smart tag uses it, or when a query tool uses it. A group
 * in use is skipped and recorded in NotDeletedGroups. SmartGroups, the project's smart tag groups
 * that are not themselves being deleted, is built in the constructor and can grow during
 * execution.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class DeleteTagGroupsAction : DeleteGroupsAction<TagGroup>
    {
        private IEnumerable<TagGroup> SmartGroups;

        public DeleteTagGroupsAction(ProjectSession projectSession, IEnumerable<TagGroup> groups)
            : base(projectSession, groups)
        {
            // Both lists are built once here. Except then removes the smart groups being deleted,
            // so a group's usage by another group that is also being deleted does not count.
            var groupsAsList = groups.Where(g => g.IsSmart).ToList();
            var projectSmartTagGroups = CurrentProject.TagGroups.Where(t => t.IsSmart).ToList();

            SmartGroups = projectSmartTagGroups.Except(groupsAsList);
        }

        /// <summary>
        /// Errors are reported only when every requested group is in use. Example: deleting G1,
        /// used by smart group S, together with unused G2 gives no errors; execution removes G2 and
        /// skips G1. Deleting G1 alone gives a GroupUsedInQueryError that names S.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            bool btoBeDeletedGroupsFound = false;

            List<TagGroup> UsedInQueryTools = new List<TagGroup>();
            Dictionary<TagGroup, List<string>> UsedInSmartTags = new Dictionary<TagGroup, List<string>>();
            Dictionary<TagGroup, List<string>> UsedInSmartGroups = new Dictionary<TagGroup, List<string>>();

            foreach (var group in Groups)
            {
                // check smart group usage
                bool usageFound = false;
                var usages = SmartGroupNamesUsingGroup(group);
                if (usages.Count > 0)
                {
                    UsedInSmartGroups[@group] = usages;
                    usageFound = true;
                }
                var usedInSmartTags = SmartTagsUsing(group);
                if (usedInSmartTags.Any())
                {
                    UsedInSmartTags[@group] = usedInSmartTags.Select(t => t.Name).ToList();
                    usageFound = true;
                }
                if (QueryToolsUsingGroup(group))
                {
                    UsedInQueryTools.Add(@group);
                    usageFound = true;
                }

                if (!usageFound)
                    btoBeDeletedGroupsFound = true;
            }

            // if at least one group may be deleted, the used groups are skipped without errors.
            if (btoBeDeletedGroupsFound)
                return;


            foreach (var usage in UsedInSmartGroups)
                ValidationErrors.Add(new GroupUsedInQueryError(usage.Key.Name, usage.Value));
            foreach (var usage in UsedInSmartTags)
                ValidationErrors.Add(new GroupUsedInSmartCodeError(usage.Key.Name, usage.Value));
            foreach (var gr in UsedInQueryTools)
                this.ValidationErrors.Add(new GroupUsedInQueryEditorError(gr));
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            bool deleted = false;
            // A smart group that stays in the project keeps the groups its query uses.
            KeepSmartGroupsInUse(smart => SmartGroupNamesUsingGroup(smart).Any() || SmartTagsUsing(smart).Any() || QueryToolsUsingGroup(smart),
                smart => SmartGroups = SmartGroups.Concat(new[] { smart }).ToList());

            foreach (var tagGroup in Groups)
            {
                // Usage is recomputed against the current SmartGroups rather than taken from
                // InternalCheckRules.
                if (SmartGroupNamesUsingGroup(tagGroup).Any() || SmartTagsUsing(tagGroup).Any() || QueryToolsUsingGroup(tagGroup))
                {
                    NotDeletedGroups.Add(tagGroup);
                    continue;
                }

                // remove all tags from group
                if (!tagGroup.IsSmart)
                {
                    // A normal group's explicit entries are copied into an array and removed with
                    // RemoveTagsFromTagGroupAction in the same work unit before the group is
                    // dropped.
                    var tags = tagGroup.ExplicitEntries;
                    var action = new RemoveTagsFromTagGroupAction(Session, tagGroup)
                    {
                        Items = tags.ToArray(),
                    };
                    action.Execute(executeParameters.WorkUnit);
                }

                // remove from network view etc
                var helper = new EntityDeleteHelper(Session);
                helper.RemoveFromNetworkView(tagGroup, executeParameters.WorkUnit);
                helper.RemoveGlobalFilters(tagGroup, executeParameters.WorkUnit);


                // remove group
                CurrentProject.TagGroups.Remove(tagGroup);
                deleted = true;
            }


            // The project modification is recorded only when at least one group was removed. The
            // method returns true even when every group was skipped.
            if (deleted)
                CurrentProject.RecordModification(CurrentUser);
            return true;
        }

        /// <summary>
        /// Lists the names of the smart groups in SmartGroups whose term contains the given group;
        /// the list is empty when none do.
        /// </summary>
        protected List<string> SmartGroupNamesUsingGroup(Group group)
        {
            var result = new List<string>();

            foreach (var sg in SmartGroups)
            {
                if (sg.GetTerm().Contains(group))
                    result.Add(sg.Name);
            }

            return result;
        }

    }
}
