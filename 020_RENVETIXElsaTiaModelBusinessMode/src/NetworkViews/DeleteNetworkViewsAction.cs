/*
 * Deletes a set of network views. For each view it detaches and clears all nodes, removes the view
 * from every network view group that lists it explicitly, lets the delete helper remove it using
 * the work unit and clears its folder. Only after that are all the views removed from the project
 * in one call. Execution returns false without changes when the session or its project is missing,
 * and true otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class DeleteNetworkViewsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region Properties & Fields

        private NetworkView[] _NetworkViews;
        public IEnumerable<NetworkView> NetworkViews
        {
            get
            {
                return _NetworkViews;
            }
            set
            {
                // A null collection, an empty one or one containing nulls is rejected here, and
                // the constructor assigns through this setter.
                Common.Contract.RequiresNotNull(value, nameof(value));
                Common.Contract.CollectionMustContainValues(value, nameof(value));
                Common.Contract.CollectionMayNotContainNulls(value, nameof(value));

                _NetworkViews = value.ToArray();

                ClearValidationResults();
            }
        }

        #endregion

        public DeleteNetworkViewsAction(ProjectSession projectSession, IEnumerable<NetworkView> networkViews) : base(projectSession)
        {
            NetworkViews = networkViews;
        }

        protected override TransactionRequirementEnum TransactionRequirement => 
            TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // A missing session or project returns false before any view is touched.
            if (Session is null || Session.Project is null)
            {
                return false;
            }

            EntityDeleteHelper helper = new EntityDeleteHelper(Session);

            foreach (var networkView in NetworkViews.ToArray())
            {
                // Nulls are skipped and the nodes are copied to an array before detaching, so
                // clearing their relations does not disturb the collection being enumerated; Clear
                // then empties it.
                foreach (var node in networkView.Nodes.ExceptNulls().ToArray())
                {
                    node.Entity = null;
                    node.NetworkView = null;
                }
                networkView.Nodes.Clear();

                // removes the view from all network view groups that contain it
                foreach (var group in Session.Project.NetworkViewGroups)
                {
                    // Only explicit entries are checked and removed.
                    if (group.ExplicitEntries.Contains(networkView))
                    {
                        group.ExplicitEntries.Remove(networkView);
                    }
                }

                helper.RemoveFromNetworkView(networkView, executeParameters.WorkUnit);
                networkView.Folder = null;
                
            }

            // Project-level removal comes after the per-view cleanup, so each view is already
            // empty, ungrouped and without a folder when it is removed.
            Session.Project.RemoveNetworkViews(NetworkViews);

            return true;
        }
    }
}
