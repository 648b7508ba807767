/*
 * Removes the given nodes from one network view and detaches each removed node from its entity and
 * its view. The node collection is checked and copied to an array on assignment, so later changes
 * to the caller's sequence do not affect the action. After removal the view's layout is reset to
 * Default and the modification is recorded. Execution always returns true.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class DeleteNetworkViewNodesAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region Properties & Fields

        private readonly NetworkView NetworkView;

        private NetworkViewNode[] _NetworkViewNodes;

        public IEnumerable<NetworkViewNode> NetworkViewNodes
        {
            get
            {
                return _NetworkViewNodes;
            }
            set
            {
                // A null collection, an empty one or one containing nulls is rejected here; the
                // constructor assigns through this setter and relies on these checks.
                Common.Contract.RequiresNotNull(value, nameof(value));
                Common.Contract.CollectionMustContainValues(value, nameof(value));
                Common.Contract.CollectionMayNotContainNulls(value, nameof(value));

                // The array copy ensures that both passes in InternalExecute, removal and
                // detaching, see the same nodes.
                _NetworkViewNodes = value.ToArray();

                ClearValidationResults();
            }
        }
        #endregion

        #region Construction & Cleanup

        public DeleteNetworkViewNodesAction(ProjectSession projectSession, NetworkView networkView, IEnumerable<NetworkViewNode> networkViewNodes) : base(projectSession)
        {
            Common.Contract.RequiresNotNull(networkView, nameof(networkView));
            NetworkView = networkView;
            NetworkViewNodes = networkViewNodes;
        }
        #endregion

        #region Rules

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Requires;
            }
        }
        #endregion

        #region Actions

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // For an ad hoc network with a work unit, the requested sanity check is set to none
            // before any node is removed.
            if (NetworkView.IsAdHocNetwork && executeParameters.WorkUnit != null)
            {
                executeParameters.WorkUnit.RequestedSanityCheck = Core.WorkUnit.SanityCheck.None;
            }

            // Step 1: Remove those nodes from the node collection
            NetworkView.Nodes.RemoveRange(NetworkViewNodes);

            // Step 2: Break object and parent relationship from deleted nodes
            // We need to do this because otherwise ATLAS.ti will try to persist the deleted
            // relationships in DeleteEntitiesAction.
            foreach (var node in NetworkViewNodes)
            {
                node.Entity = null;
                node.NetworkView = null;
            }



            // The layout is reset and the modification is recorded on every execution.
            NetworkView.LastUsedLayout = LayoutType.Default;

            NetworkView.RecordModification(CurrentUser);
            return true;
        }
        #endregion
    }
}
