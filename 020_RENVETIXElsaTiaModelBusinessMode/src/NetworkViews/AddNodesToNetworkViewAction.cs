/*
 * Adds nodes to an existing network view, one node for each node description. Rule checking
 * compares each described entity with the entities already in the view and reports either an error
 * or only a warning, as FailIfNodeAlreadyInNetworkView chooses. Execution builds each node from
 * the description's entity, position, extent, order and show flags, and keeps only the nodes that
 * the view's node collection accepts. It then resets the view's layout and records the
 * modification. The setters clear cached validation results, so the rules are checked again after
 * the view, the descriptions or the flag change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class AddNodesToNetworkViewAction : ProjectBusinessAction<IEnumerable<NetworkViewNode>, NoExecuteParameters>
    {
        #region Properties & Fields

        /// <summary>
        /// The target view. The constructor and the setter both reject null, so the rule and
        /// execute methods use it without null checks.
        /// </summary>
        private NetworkView _NetworkView;

        public NetworkView NetworkView
        {
            get
            {
                return _NetworkView;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Validation results are cleared only when a different view is assigned, because
                // the already-in-view checks depend on which view's entities are compared.
                var isModified = _NetworkView != value;
                _NetworkView = value;

                if (isModified)
                {
                    ClearValidationResults();
                }
            }
        }



        /// <summary>
        /// Starts empty rather than null, so InternalCheckRules and InternalExecute can enumerate
        /// it before any descriptions are set; with no descriptions the action adds nothing and
        /// returns an empty list.
        /// </summary>
        private IReadOnlyCollection<NetworkViewNodeDescription> _NodeDescriptions = Array.Empty<NetworkViewNodeDescription>();

        public IReadOnlyCollection<NetworkViewNodeDescription> NodeDescriptions
        {
            private get
            {
                return _NodeDescriptions;
            }
            set
            {
                // Unlike the other setters, this one clears validation results on every
                // assignment, even when the same collection is assigned again.
                _NodeDescriptions = value;
                ClearValidationResults();
            }
        }




        /// <summary>
        /// Chooses the severity for entities already in the view: true turns each one into a
        /// validation error, false into a warning only.
        /// </summary>
        private bool _FailIfNodeAlreadyInNetworkView;

        public bool FailIfNodeAlreadyInNetworkView
        {
            get
            {
                return _FailIfNodeAlreadyInNetworkView;
            }
            set
            {
                var isModified = (_FailIfNodeAlreadyInNetworkView != value);
                _FailIfNodeAlreadyInNetworkView = value;

                if (isModified)
                {
                    ClearValidationResults();
                }
            }
        }

        #endregion



        #region Construction & Cleanup

        public AddNodesToNetworkViewAction(ProjectSession projectSession, NetworkView networkView) : base(projectSession)
        {
            Common.Contract.RequiresNotNull(networkView, nameof(networkView));
            NetworkView = networkView;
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


        



        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Null descriptions are skipped here. For example, with the flag false and one of
            // three described entities already in the view, one warning is added and no error.
            foreach (var nodeDescription in NodeDescriptions)
            {
                if (nodeDescription != null && NetworkViewContainsNode(nodeDescription))
                {
                    if (FailIfNodeAlreadyInNetworkView)
                    {
                        ValidationErrors.Add(new ItemAlreadyInGroupError<Entity>(nodeDescription.Entity, NodeAlreadyInNetworkViewText));
                    }
                    else
                    {
                        ValidationWarnings.Add(new ItemAlreadyInGroupWarning<Entity>(nodeDescription.Entity, NodeAlreadyInNetworkViewText));
                    }
                }
            }
        }

        /// <summary>
        /// The same message text is used for both the error and the warning case.
        /// </summary>
        protected UiString NodeAlreadyInNetworkViewText => UiStrings.AddNodesToNetworkViewAction__The_entity_is_already_in_the_network〳Period〵.UiString();

        protected bool NetworkViewContainsNode(NetworkViewNodeDescription nodeDescription)
        {
            // Membership is decided by entity, not by node: a description counts as present when
            // its entity is among the view's entities, whatever its position or order.
            return NetworkView.Entities().Contains(nodeDescription.Entity);
        }

        #endregion


        #region Business Action

        protected override IEnumerable<NetworkViewNode> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // For an ad hoc network with a work unit, the work unit's requested sanity check is
            // set to none before any node is added.
            if (NetworkView.IsAdHocNetwork && executeParameters.WorkUnit != null)
            {
                executeParameters.WorkUnit.RequestedSanityCheck = Core.WorkUnit.SanityCheck.None;
            }

            var newNodes = new List<NetworkViewNode>();

            foreach (var nodeDescription in NodeDescriptions)
            {
                var newNode = new NetworkViewNode(nodeDescription.Entity, nodeDescription.Position, nodeDescription.Extent, nodeDescription.Order);
                // Show flags are copied after construction; the description's ShowGrounding maps
                // to the node's ShowGroundedness.
                UpdateShowProperties(newNode, nodeDescription);

                // Only nodes that the collection reports as added go into the result, so the
                // returned list can be shorter than NodeDescriptions.
                if (AddNodeToNetworkView(newNode))
                {
                    newNodes.Add(newNode);
                }
            }

            // The layout is reset to Default and the modification is recorded for the current user
            // even when no node was added.
            NetworkView.LastUsedLayout = LayoutType.Default;

            NetworkView.RecordModification(CurrentUser);

            return newNodes;
        }

        protected bool AddNodeToNetworkView(NetworkViewNode node)
        {
            var added = NetworkView.Nodes.Add(node);
            return added;
        }

        protected void UpdateShowProperties(NetworkViewNode node, NetworkViewNodeDescription nodeDescription)
        {
            node.ShowComment = nodeDescription.ShowComment;
            node.ShowPreview = nodeDescription.ShowPreview;
            node.ShowDensity = nodeDescription.ShowDensity;
            node.ShowGroundedness = nodeDescription.ShowGrounding;
        }

        #endregion
    }
}
