/*
 * Applies a batch of layout changes to network-view nodes. It sets per-node display flags,
 * positions and extents, plus the view-wide routing and last-used layout. It then records the
 * current user's modification and marks the view dirty. The arrays are parallel to Nodes by index.
 * For ad hoc networks, the work unit's requested sanity check is turned off.
 */
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class NetworkNodesChangeLayoutAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Parallel arrays: index i of each applies to Nodes[i]. Nodes must be at least as long as
        /// ChangedSizes and NodeShowSettings, and ChangedPositions at least as long as
        /// ChangedSizes.
        /// </summary>
        private readonly Size[] ChangedSizes;
        private readonly Point[] ChangedPositions;
        private readonly NetworkViewNode[] Nodes;
        private readonly NetworkView NetworkView;
        private readonly RouteType Routing;
        private readonly LayoutType LastUsedLayout;
        private readonly (bool showComment, bool showPreview, bool showGrounding, bool showDensity)[] NodeShowSettings;

        public NetworkNodesChangeLayoutAction(ProjectSession session, NetworkViewNode[] nodes, NetworkView view, Size[] changedSizes, Point[] changedPositions, RouteType routing, LayoutType lastUsedLayout, (bool showComment, bool showPreview, bool showGrounding, bool showDensity)[] nodeSettings) : base(session)
        {
            Nodes = nodes;
            NetworkView = view;
            ChangedPositions = changedPositions;
            ChangedSizes = changedSizes;
            Routing = routing;
            LastUsedLayout = lastUsedLayout;
            NodeShowSettings = nodeSettings;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The sanity check is turned off only when the view is ad hoc and a work unit is
            // present; otherwise the work unit's setting stays as it was.
            if (NetworkView.IsAdHocNetwork && executeParameters.WorkUnit != null)
                executeParameters.WorkUnit.RequestedSanityCheck = SanityCheck.None;
            UpdateNetworkViewNodeSettings();
            UpdateNetworkViewNodes();
            NetworkView.RecordModification(Session.CurrentUser);
            NetworkView.BeDirty();
            return true;
        }

        private void UpdateNetworkViewNodes()
        {
            // ChangedSizes sets the count. With two sizes, only Nodes[0] and Nodes[1] move, and
            // any further positions are ignored.
            for (int pos = 0; pos < ChangedSizes.Length; ++pos)
            {
                Nodes[pos].Position = ChangedPositions[pos];
                Nodes[pos].Extent = ChangedSizes[pos];
            }

            NetworkView.Routing = Routing;
            NetworkView.LastUsedLayout = LastUsedLayout;
        }

        private void UpdateNetworkViewNodeSettings()
        {
            // The loop count comes from NodeShowSettings alone, independent of the size array. The
            // showGrounding element sets ShowGroundedness.
            for (int pos = 0; pos < NodeShowSettings.Length; ++pos)
            {
                Nodes[pos].ShowComment = NodeShowSettings[pos].showComment;
                Nodes[pos].ShowPreview = NodeShowSettings[pos].showPreview;
                Nodes[pos].ShowGroundedness = NodeShowSettings[pos].showGrounding;
                Nodes[pos].ShowDensity = NodeShowSettings[pos].showDensity;
            }
        }
    }
}
