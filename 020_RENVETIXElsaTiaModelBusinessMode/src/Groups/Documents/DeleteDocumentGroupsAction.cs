/*
 * Deletes document groups but keeps any selected group that a surviving smart group's term or a
 * query-tool tag's term still contains. The constructor records in SmartGroups the smart groups
 * that will remain. InternalCheckRules reports these references as validation errors only when
 * every selected group is referenced. InternalExecute computes NotDeletedGroups first. For each
 * remaining group, it empties the group if it is normal, detaches it from network views and global
 * filters, and removes it from the project.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class DeleteDocumentGroupsAction : DeleteGroupsAction<DocumentGroup>
    {
        /// <summary>
        /// Smart groups that stay in the project, meaning all smart document groups minus the smart
        /// groups selected for deletion. ComputeNotDeletedGroups may append to it.
        /// </summary>
        private IEnumerable<DocumentGroup> SmartGroups;
        public DeleteDocumentGroupsAction(ProjectSession projectSession, IEnumerable<DocumentGroup> groups) : base(projectSession, groups)
        {
            var smartGroupsToDelete = groups.Where(g => g.IsSmart).ToList();
            // Example: the project has smart groups A and B, and the selection contains A.
            // SmartGroups then holds only B.
            var allSmartGroups = CurrentProject.DocumentGroups.Where(t => t.IsSmart).ToList();
            //Retrieve those actually still valid
            SmartGroups = allSmartGroups.Except(smartGroupsToDelete);
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Set when at least one selected group has no reference. In that case no errors are
            // raised and execution goes ahead, skipping the referenced groups. Example: G1 is used
            // by the surviving smart group B and G2 is unused. There are no errors, G2 is deleted
            // and G1 is kept.
            bool someGroupNotChecked = false;
            var groupsUsedBySmartGroup = new Dictionary<DocumentGroup, List<string>>();
            var groupsUsedInSmartTagScope = new List<DocumentGroup>();
            foreach (DocumentGroup group in Groups)
            {
                bool isInvalid = false;
                var smartGroups = SmartGroupNamesUsingGroup(group);
                if (smartGroups.Any())
                {
                    groupsUsedBySmartGroup[group] = smartGroups;
                    isInvalid = true;
                }

                if (GroupUsedInSmartTagScope(group))
                {
                    groupsUsedInSmartTagScope.Add(group);
                    isInvalid = true;
                }
                if (!isInvalid)
                {
                    someGroupNotChecked = true;
                }
            }

            // Errors are added only when every selected group is blocked by a smart group or a tag
            // scope.
            if (someGroupNotChecked) return;

            foreach (var item in groupsUsedBySmartGroup)
            {
                ValidationErrors.Add(new GroupUsedInQueryError(item.Key.Name, item.Value));
            }

            foreach (var item in groupsUsedInSmartTagScope)
            {
                ValidationErrors.Add(new GroupUsedInScopeError(item.Name));
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            bool someGroupDeleted = false;
            // This must run before the loop, because the loop excludes NotDeletedGroups.
            ComputeNotDeletedGroups();
            foreach (DocumentGroup group in Groups.Except(NotDeletedGroups.OfType<DocumentGroup>()).ToList())
            {
                // Only normal groups have their explicit entries removed, through
                // RemoveDocumentsFromDocumentGroupAction in the same work unit, before the group
                // leaves the project.
                if (!group.IsSmart)
                {
                    var docs = group.ExplicitEntries;
                    var removeDocsAction = new RemoveDocumentsFromDocumentGroupAction(Session, group)
                                           {Items = docs.ToArray() };
                    removeDocsAction.Execute(executeParameters.WorkUnit);
                }

                var entityDeleteHelper = new EntityDeleteHelper(Session);
                entityDeleteHelper.RemoveFromNetworkView(@group, executeParameters.WorkUnit);
                entityDeleteHelper.RemoveGlobalFilters(@group, executeParameters.WorkUnit);

                CurrentProject.DocumentGroups.Remove(@group);
                someGroupDeleted = true;
            }

            // The project modification is recorded once, and only if at least one group was
            // removed. The method returns true even when nothing was deleted.
            if (someGroupDeleted)
                CurrentProject.RecordModification(CurrentUser);
            return true;
        }

        /// <summary>
        /// Collects the names of the surviving smart groups whose term contains the group. The list
        /// is empty when none do.
        /// </summary>
        protected List<string> SmartGroupNamesUsingGroup(Group group)
        {
            var smartGroupNames = new List<string>();
            foreach (var smartGroup in SmartGroups)
            {
                if (smartGroup.GetTerm().Contains(group))
                    smartGroupNames.Add(smartGroup.Name);
            }

            return smartGroupNames;
        }

        private bool GroupUsedInSmartTagScope(DocumentGroup group)
        {
            // The query-tool tags are fetched again on every call, so InternalCheckRules fetches
            // them once per selected group.
            var queryToolTags = CreateQueryToolTagAction.GetQueryToolTags(Session).ToList();
            foreach (var tag in queryToolTags)
            {
                if (tag.GetTerm().Contains(group))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds to NotDeletedGroups every selected group that a query-tool tag's term or a smart
        /// group in SmartGroups contains. The Contains checks keep a group from being added twice.
        /// </summary>
        private void ComputeNotDeletedGroups()
        {
            // A smart group that stays in the project keeps the groups its query uses.
            KeepSmartGroupsInUse(smart => SmartGroupNamesUsingGroup(smart).Any() || GroupUsedInSmartTagScope(smart),
                smart => SmartGroups = SmartGroups.Concat(new[] { smart }).ToList());

            var qtTags = CreateQueryToolTagAction.GetQueryToolTags(Session).ToList();
            // For each tag, the selected groups that its term contains are gathered. A group
            // contained by several tags appears several times here.
            var groupsInSmartTagScope = qtTags.SelectMany(t => Groups.Where(g => t.GetTerm().Contains(g))).ToList();
            foreach (var item in groupsInSmartTagScope)
            {
                if (!NotDeletedGroups.Contains(item))
                    NotDeletedGroups.Add(item);
            }

            if (!(SmartGroups is null))
            {
                // This runs after the KeepSmartGroupsInUse call above, so any smart groups that
                // call appended to SmartGroups are included in the scan.
                var groupsInSmartGroups = SmartGroups.SelectMany(sg => Groups.Where(g => sg.GetTerm().Contains(g))).ToList();
                foreach (var item in groupsInSmartGroups)
                {
                    if (!NotDeletedGroups.Contains(item))
                        NotDeletedGroups.Add(item);
                }
            }
        }
    }
}
