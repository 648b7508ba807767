/*
 * Duplicates each given network view by running other actions within the same work unit. For every
 * view it creates a new view with a unique name and the same routing, and copies the node
 * descriptions into it. It copies comments when the original has any and adds the copy to the
 * original's non-smart network view groups. The duplicates are collected in input order and
 * returned after a check for deleted entities. WorkUnit is stored at the start of execution
 * because the helper methods pass it to each nested action.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class DuplicateNetworkViewAction : ProjectBusinessAction<List<NetworkView>, NoExecuteParameters>
    {
        private List<NetworkView> NetworkViews;
        /// <summary>
        /// Collects one copy per input view, in the order of the input list.
        /// </summary>
        private List<NetworkView> Duplicates;
        /// <summary>
        /// Set at the start of InternalExecute and read by every helper, so the helpers must run
        /// only after that assignment.
        /// </summary>
        private WorkUnit WorkUnit;

        public DuplicateNetworkViewAction(ProjectSession session, List<NetworkView> views) : base(session)
        {
            SanityCheckDiagnostics.CheckNotDeleted(views);
            NetworkViews = views;
            Duplicates = new List<NetworkView>();
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override List<NetworkView> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            WorkUnit = executeParameters.WorkUnit;
            foreach (var view in NetworkViews)
            {
                NetworkView duplicate = CreateDuplicateNetworkView(view);
                CopyNodes(view, duplicate);
                if (view.HasComments)
                {
                    CopyComment(view, duplicate);
                }
                CopyGroups(view, duplicate);

                Duplicates.Add(duplicate);
            }

            SanityCheckDiagnostics.CheckNotDeleted(Duplicates);

            return Duplicates;
        }

        private string CreateNewName(NetworkView view)
        {
            // Uniqueness is checked against all the project's network views, starting from the
            // original's name.
            var rule = new NetworkViewNamingRule(() => CurrentProject.NetworkViews)
            {
                Name = view.Name
            };

            return rule.EnsureNameToBeUnique(true);
        }


        private NetworkView CreateDuplicateNetworkView(NetworkView view)
        {
            // No folder is passed, so the copy is named within the project's network folder scope
            // and gets no Folder; the routing is copied from the original.
            var action = new CreateNetworkViewAction(CreateNewName(view), Session, view.Routing);
            return action.Execute(WorkUnit);
        }

        private void CopyNodes(NetworkView view, NetworkView duplicate)
        {
            List<NetworkViewNodeDescription> nodeList = new List<NetworkViewNodeDescription>();

            //add original nodes to list so it does not get changed
            foreach (var node in view.Nodes)
            {
                // AddNodesToNetworkViewAction rebuilds each node from the description's entity,
                // position, extent, order and show flags.
                nodeList.Add(NetworkViewNodeDescription.FromNode(node));
            }

            var action = new AddNodesToNetworkViewAction(Session, duplicate)
            {
                NodeDescriptions = nodeList
            };

            action.Execute(WorkUnit);
        }

        private void CopyComment(Entity original, Entity duplicate)
        {
            var action = new ManageCodeHelper(Session, WorkUnit);
            action.CopyComment(original, duplicate);
        }

        private void CopyGroups(NetworkView original, NetworkView duplicate)
        {
            foreach (var group in original.Groups())
            {
                // Only non-smart network view groups get the copy added explicitly; other group
                // kinds and smart groups are skipped.
                if (group is NetworkViewGroup networkViewGroup && !networkViewGroup.IsSmart)
                {
                    var action = new AddNetworkViewsToNetworkViewGroupAction(Session, networkViewGroup)
                    {
                        Items = new NetworkView[] { duplicate }
                    };

                    action.Execute(WorkUnit);
                }
            }
        }
    }
}
