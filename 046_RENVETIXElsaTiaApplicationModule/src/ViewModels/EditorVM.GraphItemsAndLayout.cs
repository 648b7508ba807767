/*
 * Keeps the yWorks graph of the network editor in step with its node and link view models: it
 * creates and removes nodes and edges, restyles edges and their labels, changes the selection, and
 * runs automatic layout and edge routing. Layout and routing describe the graph to
 * NetworkEditorLayout by entity id strings. The results come back by matching those ids: node
 * positions through SetNodeLayout, and edge paths through SyncSegments, which replaces each
 * matched edge with a new one carrying bends. Replaced edges lose their labels, so LayoutCore and
 * Route both finish by calling AddEdgeLabel for each labelled relation edge. Styles come from
 * StyleRepository and CurrentStylePolicy, so UpdateColors refreshes those before it restyles nodes
 * and edges.
 */
using Microsoft.Msagl.Core.Layout;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Utils;

using Point = System.Windows.Point;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        #region Methods
        /// <summary>
        /// Reverses the edge's direction by passing its current target port to SetPorts as the new
        /// source, and the old source as the new target; the edge object, its style and its tag
        /// stay the same.
        /// </summary>
        internal void SwapSourceTargetEdge(LinkVM linkViewModel)
        {
            IEdge edge = this.Graph.GetEdge(linkViewModel);
            var oldsource = edge.SourcePort;
            var oldtarget = edge.TargetPort;
            this.Graph.SetPorts(edge, oldtarget, oldsource);
        }

        /// <summary>
        /// Refreshes the shared edge style for the relation type first. Then, for every graph edge
        /// whose link uses that type, it looks up the style for the link's dim state and applies
        /// it; dimmed links get the low-opacity variant.
        /// </summary>
        internal void UpdateGraphEdges(RelationTypeVM relationTypeViewModel)
        {
            this.StyleRepository.UpdateEdgeStyle(relationTypeViewModel);
            foreach (IEdge edge in this.Graph.Edges)
            {
                if (edge.Tag is LinkVM linkViewModel && linkViewModel.RelationTypeVM == relationTypeViewModel)
                {
                    OpacityLevel opacity = linkViewModel.IsDimmed ? OpacityLevel.Low : OpacityLevel.High;
                    var style = this.StyleRepository.GetEdgeStyle(relationTypeViewModel, opacity);
                    UpdateGraphEdge(edge, style, linkViewModel);
                }
            }
        }

        /// <summary>
        /// A link that has no edge in the graph is ignored.
        /// </summary>
        internal void UpdateGraphEdges(LinkVM linkViewModel)
        {
            IEdge edge = this.Graph.GetEdge(linkViewModel);
            if (edge != null)
            {
                UpdateGraphEdge(edge, linkViewModel);
            }
        }

        /// <summary>
        /// Resolves the style from the link's own relation type and dim state, then applies it
        /// along with a label refresh.
        /// </summary>
        private void UpdateGraphEdge(IEdge edge, LinkVM linkViewModel)
        {
            OpacityLevel opacity = linkViewModel.IsDimmed ? OpacityLevel.Low : OpacityLevel.High;
            var style = this.StyleRepository.GetEdgeStyle(linkViewModel.RelationTypeVM, opacity);
            this.Graph.SetStyle(edge, style);
            UpdateEdgeLabel(edge, linkViewModel);
        }

        /// <summary>
        /// Used when the caller has already resolved the style, as the relation-type loop does.
        /// </summary>
        private void UpdateGraphEdge(IEdge edge, IEdgeStyle style, LinkVM linkViewModel)
        {
            this.Graph.SetStyle(edge, style);
            UpdateEdgeLabel(edge, linkViewModel);
        }

        internal void RemoveGraphEdges(HashSet<LinkVM> removeSet)
        {
            // The query is turned into an array with ToArray before removal, so the graph's edge
            // collection is not changed while it is being enumerated.
            var selectedEdges = from edge in this.Graph.Edges where (edge.Tag as LinkVM).HasBeenChosenForRemoval(removeSet) select edge;
            foreach (var edge in selectedEdges.ToArray())
            {
                this.Graph.Remove(edge);
            }
        }

        /// <summary>
        /// Order matters. The static per-relation colors and the relation type colors are set from
        /// the default style policy before StyleRepository rebuilds its styles. The style policies
        /// then take the repository's new text brush and background, so the node and edge restyling
        /// at the end picks up the updated values.
        /// </summary>
        internal void UpdateColors()
        {
            GroupMembershipRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.GroupMembershipRelationColor.ToRgbColorValue();
            DocumentCodeRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.DocumentCodeRelationColor.ToRgbColorValue();
            MemoCodeRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.MemoCodeRelationColor.ToRgbColorValue();
            DocumentGroupCodeRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.DocumentGroupCodeRelationColor.ToRgbColorValue();
            DocumentQuotationRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.DocumentQuotationRelationColor.ToRgbColorValue();
            MemoQuotationRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.MemoQuotationRelationColor.ToRgbColorValue();
            ParentChildRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.ParentChildRelationColor.ToRgbColorValue();
            FolderCodeRelationViewModel.EdgeColorValue = StyleRepository.DefaultStylePolicy.FolderCodeRelationColor.ToRgbColorValue();

            foreach (var each in this.RelationTypeViewModels)
            {
                each.UpdateColors();
            }

            this.StyleRepository.UpdateStyles();

            foreach (var each in this.StylePolicies)
            {
                each.UpdateColors(this.StyleRepository.TextBrush, this.StyleRepository.Background);
            }

            this.CurrentStylePolicy?.UpdateColors(this.StyleRepository.TextBrush, this.StyleRepository.Background);

            // Edges are reached through each node's outgoing links, so each link is restyled from
            // its source node.
            foreach (var nodeVM in this.NodeViewModels)
            {
                MergeNodeAppearance(nodeVM);
                foreach (var linkVM in nodeVM.OutgoingLinks)
                {
                    UpdateGraphEdges(linkVM);
                }
            }
        }

        /// <summary>
        /// A node without a user-set extent starts as a fixed 100 by 40 box at its position, and
        /// ComputeNodeLayout then resizes it. A node with a user extent keeps the size stored on
        /// its view model.
        /// </summary>
        private void CreateGraphNode(NodeVM nodeViewModel)
        {
            var nodeStyle = this.StyleRepository.NodeControlNodeStyle;
            var nodeLayout = new RectD(nodeViewModel.Position.X, nodeViewModel.Position.Y, nodeViewModel.Extent.Width, nodeViewModel.Extent.Height);
            if (!nodeViewModel.HasUserExtent)
            {
                nodeLayout = new RectD(nodeViewModel.Position.X, nodeViewModel.Position.Y, 100, 40);
            }
            var node = this.Graph.CreateNode(nodeLayout, nodeStyle, nodeViewModel);

            // void style port to avoid duplicate port visualization
            foreach (var port in node.Ports.ToArray())
            {
                this.Graph.SetStyle(port, VoidPortStyle.Instance);
            }

            if (!nodeViewModel.HasUserExtent)
                ComputeNodeLayout(nodeViewModel);
        }

        private void CreateGraphNodes(HashSet<NodeVM> nodeVms)
        {
            // Nodes are created in ascending NetworkViewNode.Order, so that value sets the order
            // in which nodes are added to the graph.
            foreach (NodeVM nodeVm in nodeVms.OrderBy(nvm => nvm.NetworkViewNode.Order))
                CreateGraphNode(nodeVm);
        }

        private void RemoveGraphNodes(HashSet<NodeVM> nodeVms)
        {
            // The matching nodes are copied to an array before removal. Each removed node is also
            // passed to OnNodeDeselected, so deselection handling runs for it.
            var selectedNodes = from node in this.Graph.Nodes where (node.Tag as NodeVM).HasBeenChosenForRemoval(nodeVms) select node;
            foreach (var node in selectedNodes.ToArray())
            {
                this.Graph.Remove(node);
                OnNodeDeselected(node);
            }
        }

        private void AddEdgeLabel(IEdge edge, LinkVM linkViewModel)
        {
            Contract.RequiresNotNull(edge, nameof(edge));
            Contract.RequiresNotNull(linkViewModel, nameof(linkViewModel));

            if (linkViewModel.RelationTypeVM.Model?.Id == KnownIds.NoNameCodeCodeRelationTypeId)
            {
                // Ignore white space code relations as labels do not make sense in this context.
                return;
            }

            // An edge gets at most one label from this method. If it already has any label,
            // nothing is added, so repeated calls after layout or routing do not duplicate labels.
            if (edge.Labels.Count > 0)
                return;

            RelationTypeVM relationViewModel = linkViewModel.RelationTypeVM;
            var labelStyle = linkViewModel.IsDimmed
                ? CurrentStylePolicy.GetLinkLabelStye(OpacityLevel.Low, relationViewModel,
                    StyleRepository.Foreground, StyleRepository.Background)
                : CurrentStylePolicy.GetLinkLabelStye(OpacityLevel.High, relationViewModel,
                    StyleRepository.Foreground, StyleRepository.Background);
            var labelParameter = this.StyleRepository.LabelModelParameter;
            // When link labels are hidden, the label is still created with empty text, so
            // UpdateEdgeLabel can fill in the text later without creating a label.
            string labelText = IsLinkLabelVisible ? relationViewModel.LabelText : string.Empty;
            // The relation type view model is stored as the label's tag.
            this.Graph.AddLabel(edge, labelText, labelParameter, labelStyle, null, relationViewModel);
        }

        private void UpdateEdgeLabel(IEdge edge, LinkVM linkViewModel)
        {
            Contract.RequiresNotNull(edge, nameof(edge));
            Contract.RequiresNotNull(linkViewModel, nameof(linkViewModel));

            // Only the first label is changed. Edges without a label, such as no-name code
            // relation edges, are left as they are.
            var label = edge.Labels.FirstOrDefault();
            if (label == null)
                return;

            string subText = string.Empty;
            if (IsLinkLabelVisible)
            {
                subText = linkViewModel.RelationTypeVM.LabelText;
            }

            this.Graph.SetLabelText(label, subText);
            var style = linkViewModel.IsDimmed
                ? CurrentStylePolicy.GetLinkLabelStye(OpacityLevel.Low, linkViewModel.RelationTypeVM,
                    StyleRepository.Foreground, StyleRepository.Background)
                : CurrentStylePolicy.GetLinkLabelStye(OpacityLevel.High, linkViewModel.RelationTypeVM,
                    StyleRepository.Foreground, StyleRepository.Background);
            this.Graph.SetStyle(label, style);
        }

        /// <summary>
        /// Picks the long, short or symbolic text according to the policy; any other policy value
        /// gives an empty string. A comment adds a trailing tilde: short text "rel" with a comment
        /// becomes "rel ~".
        /// </summary>
        private string GetEdgeLabelText(RelationTypeVM relationViewModel, LabelTextPolicy policy, bool hasComment)
        {
            string result = string.Empty;
            switch (policy)
            {
                case LabelTextPolicy.Long:
                    result = relationViewModel.LabelText;
                    break;
                case LabelTextPolicy.Short:
                    result = relationViewModel.ShortText;
                    break;
                case LabelTextPolicy.Symbolic:
                    result = relationViewModel.SymbolicText;
                    break;
            }

            return hasComment ? $"{result} ~" : result;
        }

        private void InvertSelection(IEnumerable<INode> nodeSelection)
        {
            // The set difference against all graph nodes gives the unselected ones. Selected nodes
            // are cleared and the rest are selected, so the selection becomes its complement: for
            // nodes A, B and C with only A selected, B and C end up selected.
            HashSet<INode> selectedNodes = new HashSet<INode>(nodeSelection);
            HashSet<INode> unSelectedNodes = new HashSet<INode>(this.Graph.Nodes);
            unSelectedNodes.ExceptWith(selectedNodes);
            foreach (var node in selectedNodes)
                Selection.SetSelected(node, false);
            foreach (var node in unSelectedNodes)
                Selection.SetSelected(node, true);
        }

        private void SelectNeighbors(IEnumerable<INode> nodeSelection)
        {
            HashSet<INode> selectedSet = new HashSet<INode>(nodeSelection);
            HashSet<INode> unSelectedSet = new HashSet<INode>(this.Graph.Nodes);
            unSelectedSet.ExceptWith(selectedSet);

            // Outgoing direction: the target of each outgoing link from a selected node is
            // selected, provided that target has a graph node.
            foreach (var selectedNode in selectedSet)
            {
                if (selectedNode.Tag is NodeVM selectedViewModel)
                {
                    foreach (var outNode in selectedViewModel.OutgoingLinks)
                    {
                        if (outNode.Target != null && this.Graph.GetNode(outNode.Target) != null)
                            Selection.SetSelected(this.Graph.GetNode(outNode.Target), true);
                    }
                }
            }

            // Incoming direction: an unselected node is selected when one of its outgoing links
            // points at a node in the original selection. Testing against selectedSet instead of
            // the live selection keeps nodes added by the first loop from pulling in their own
            // predecessors.
            foreach (var unSelected in unSelectedSet)
            {
                if (unSelected.Tag is NodeVM unSelectedViewModel)
                {
                    foreach (var outNode in unSelectedViewModel.OutgoingLinks)
                    {
                        if (outNode.Target != null && this.Graph.GetNode(outNode.Target) != null)
                        {
                            INode targetNode = this.Graph.GetNode(outNode.Target);
                            if (selectedSet.Contains(targetNode))
                            {
                                Selection.SetSelected(unSelected, true);
                            }
                        }
                    }
                }
            }
        }

        private void MergeNodeAppearance()
        {
            foreach (NodeVM each in NodeViewModels)
            {
                MergeNodeAppearance(each);
            }
        }

        private void MergeNodeAppearance(NodeVM nodeVM)
        {
            // Each node gets a clone of the current policy's appearance, with HasIcon taken from
            // the icon setting. The node then refreshes its colors and reloads its icon against
            // that appearance.
            var appearance = (NodeAppearance)this.CurrentStylePolicy.NodeAppearance.Clone();
            appearance.HasIcon = this.IsShowIconEnabled;
            nodeVM.Appearance = appearance;
            nodeVM.UpdateColors();
            nodeVM.LoadIcon();
        }

        private void UpdateEdgeLabels()
        {
            foreach (var edge in this.Graph.Edges)
            {
                if (edge.Tag is LinkVM linkViewModel)
                {
                    UpdateEdgeLabel(edge, linkViewModel);
                }
            }
        }


        /// <summary>
        /// Runs after a layout finishes and saves the node bounds through SaveModelBounds.
        /// </summary>
        internal void LayoutCompleted()
        {
            SaveModelBounds();
        }

        internal NodeVM[] GetSelectedNodeViewModels()
        {
            // Casts each selected node's tag to NodeVM, so every selected node must carry a NodeVM
            // tag or the cast throws.
            return this.Selection.SelectedNodes.Select(each => each.Tag).Cast<NodeVM>().ToArray();
        }

        internal void UpdateGraphNodePosition(NodeVM viewModel)
        {
            var node = this.Graph.GetNode(viewModel);
            if (node == null)
                return;

            // The graph node takes its position and extent straight from the view model, so the
            // view model must be updated before this is called.
            var rect = new RectD(viewModel.Position.X, viewModel.Position.Y, viewModel.Extent.Width, viewModel.Extent.Height);
            this.Graph.SetNodeLayout(node, rect);
            // remove all bends from edges connected to the moved node
            foreach (var edge in this.Graph.EdgesAt(node).ToArray())
            {
                // Bends are copied to an array first because removing them changes edge.Bends.
                foreach (var bend in edge.Bends.ToArray())
                {
                    this.Graph.Remove(bend);
                }
            }
        }

        internal void ApplyZoomFactor(double zoom)
        {
            var mode = TextScalingMode.Scaled;
            if (zoom >= 1 || zoom <= 1)
            {
                mode = TextScalingMode.Scaled;
            }

            foreach (var each in this.NodeViewModels)
            {
                each.TextScaling = mode;
            }
        }

        internal void ApplyTextScalingMode(TextScalingMode mode)
        {
            foreach (var vm in this.NodeViewModels)
            {
                vm.TextScaling = mode;
            }
        }

        internal void ComputeNodeLayout()
        {
            foreach (var vm in this.NodeViewModels)
            {
                ComputeNodeLayout(vm);
            }
        }

        /// <summary>
        /// A node with a user extent is laid out within its current bounds' width and height;
        /// otherwise the view model chooses its own size. In both cases the graph node then takes
        /// viewModel.Bounds.
        /// </summary>
        internal void ComputeNodeLayout(NodeVM viewModel)
        {
            var node = this.Graph.GetNode(viewModel);
            if (node == null)
                return;

            if (viewModel.HasUserExtent)
                viewModel.ComputeNodeLayout(viewModel.Bounds.Width, viewModel.Bounds.Height);
            else
                viewModel.ComputeNodeLayout();

            this.Graph.SetNodeLayout(node, viewModel.Bounds);
        }

        /// <summary>
        /// Copies the view model's current bounds to the graph node without recomputing them; a
        /// view model with no graph node is ignored.
        /// </summary>
        internal void SetNodeLayout(NodeVM viewModel)
        {
            var node = this.Graph.GetNode(viewModel);
            if (node == null)
                return;

            this.Graph.SetNodeLayout(node, viewModel.Bounds);
        }

        /// <summary>
        /// Graphs with fewer than two nodes are left untouched. After the layout the view is fitted
        /// to the window and the zoom is capped at 1: a fit zoom of 1.8 is set back to 1, while 0.6
        /// stays.
        /// </summary>
        internal void Layout(LayoutType layoutType)
        {
            if (layoutType == LayoutType.None || this.Graph.Nodes.Count < 2)
                return;

            LayoutCore(layoutType);

            ApplyFitToWindow();

            if (this.ZoomClient.ZoomFactor > 1)
                this.ZoomClient.SetZoomFactor(1);

            // LastUsedLayout and the saved bounds are updated only when a layout actually ran.
            LastUsedLayout = layoutType;

            this.SaveModelBounds();
        }

        /// <summary>
        /// Repeats the guard in Layout because LayoutCore can be called directly.
        /// </summary>
        internal void LayoutCore(LayoutType layoutType)
        {
            if (layoutType == LayoutType.None || this.Graph.Nodes.Count < 2)
                return;

            // Node sizes are keyed by entity id string. Nodes without an entity are left out, and
            // when an id repeats, only the first node's size is kept.
            var nodeSizes = new Dictionary<string, RENVETIX.ElsaTia.Common.Geometry.Size>();
            foreach (var node in this.Graph.Nodes)
            {
                string nodeId = node.GetEntity()?.Id.ToString();
                if (nodeId is not null && !nodeSizes.ContainsKey(nodeId))
                {
                    nodeSizes.Add(nodeId, new RENVETIX.ElsaTia.Common.Geometry.Size(node.Layout.Width, node.Layout.Height));
                }
            }

            var routingEdges = GetEntityIdEdges();

            LastUsedRouting = layoutType == LayoutType.Orthogonal ? RouteType.Spline : RouteType.Orthogonal;
            NetworkEditorLayout layout = new NetworkEditorLayout();
            // ApplyLayout returns positions keyed by the same id strings, together with the routed
            // edges.
            var (nodePositions, layoutEdges) = layout.ApplyLayout(nodeSizes, routingEdges, layoutType);

            foreach (var position in nodePositions)
            {
                // Keys that do not parse as GUIDs are skipped. For a repeated entity id, only the
                // first graph node found is moved. Only the position changes; width and height are
                // kept from the current layout.
                if (Guid.TryParse(position.Key, out Guid entityID))
                {
                    var node = this.Graph.Nodes.FirstOrDefault(n => n.GetEntity()?.Id == entityID);
                    if (node != null && node.Tag != null && node.Tag is NodeVM)
                    {
                        this.Graph.SetNodeLayout(node, new RectD(position.Value.X, position.Value.Y, node.Layout.Width, node.Layout.Height));
                    }
                }
            }

            // Each routed edge replaces the graph edge between the same pair of entities, with the
            // routed path added as bends.
            if (layoutEdges is not null)
                foreach (var edge in layoutEdges)
                    SyncSegments(edge, this.Graph);

            // Virtual and internal relation types get no label. Other edges get one only if they
            // have none yet.
            foreach (IEdge edge in this.Graph.Edges)
            {
                if (edge.Tag is LinkVM linkViewModel
                    && linkViewModel.RelationTypeVM != null
                    && linkViewModel.RelationTypeVM.IsVirtual() == false
                    && linkViewModel.RelationTypeVM.IsInternal() == false)
                    AddEdgeLabel(edge, linkViewModel);

            }
        }

        /// <summary>
        /// The (source, target) entity ids of the graph's edges, as strings; an edge is included
        /// only when both end nodes have an entity.
        /// </summary>
        private List<(string, string)> GetEntityIdEdges()
        {
            var edges = new List<(string, string)>();
            foreach (var edge in this.Graph.Edges)
            {
                var sourceEntity = edge.GetSourceNode()?.GetEntity();
                var targetEntity = edge.GetTargetNode()?.GetEntity();
                if (sourceEntity is not null && targetEntity is not null)
                    edges.Add((sourceEntity.Id.ToString(), targetEntity.Id.ToString()));
            }
            return edges;
        }

        internal static void SyncSegments(Edge edge, yWorks.Graph.IGraph diagram)
        {
            // The source and target user data must be GUID strings, because Guid.Parse throws
            // otherwise. The first graph edge whose end entities match both ids is chosen, so when
            // several edges join the same pair, only that first one is replaced in a call.
            var originalEdge = diagram.Edges.FirstOrDefault((e) => (e.GetSourceNode()?.GetEntity()?.Id == Guid.Parse(edge.Source.UserData.ToString()) && e.GetTargetNode()?.GetEntity()?.Id == Guid.Parse(edge.Target.UserData.ToString())));
            if (originalEdge == null)
                return;
            var sourceNode = originalEdge.GetSourceNode();
            if (sourceNode == null)
                return;
            var targetNode = originalEdge.GetTargetNode();
            if (targetNode == null)
                return;
            LinkVM userTag = originalEdge.Tag as LinkVM;
            if (userTag == null)
                return;
            var edgeStyle = originalEdge.Style;
            // The edge is removed and recreated with the same ends, style and LinkVM tag instead
            // of being edited. This drops its old bends and labels, which LayoutCore and Route add
            // back afterwards.
            diagram.Remove(originalEdge);
            var newedge = diagram.CreateEdge(sourceNode, targetNode, edgeStyle, userTag);
            var points = NetworkEditorLayout.GetPathPointsForICurve(edge.Curve);
            // Path points from the routed curve become bends in order; a null or empty path leaves
            // the new edge without bends.
            if (points != null && points.Count() > 0)
                points.ToList().ForEach((bend) => diagram.AddBend(newedge, new Point(bend.X, bend.Y)));
        }

        /// <summary>
        /// We recompute the positions of the current nodes only.
        /// </summary>
        private void Route(RouteType routingType)
        {
            // With no edges there is nothing to route, and LastUsedRouting stays unchanged.
            if (this.Graph.Edges.Count == 0)
                return;
            LastUsedRouting = routingType;
            if (routingType == RouteType.Orthogonal)
            {
                // Orthogonal routing leaves the nodes where they are. It sends each node's size
                // and center, keyed by entity id, so only the edge paths change.
                Dictionary<string, (RENVETIX.ElsaTia.Common.Geometry.Size rect, RENVETIX.ElsaTia.Common.Geometry.Point point)> nodeSizesPositions =
                    new Dictionary<string, (RENVETIX.ElsaTia.Common.Geometry.Size, RENVETIX.ElsaTia.Common.Geometry.Point)>();

                foreach (var node in this.Graph.Nodes)
                {
                    string nodeId = node.GetEntity()?.Id.ToString();
                    if (nodeId is not null && !nodeSizesPositions.ContainsKey(nodeId))
                        nodeSizesPositions.Add(nodeId, (new RENVETIX.ElsaTia.Common.Geometry.Size(node.Layout.Width, node.Layout.Height),
                            new RENVETIX.ElsaTia.Common.Geometry.Point(node.Layout.GetCenter().X, node.Layout.GetCenter().Y)));
                }

                List<(string, string)> edges = GetEntityIdEdges();
                Microsoft.Msagl.Core.Layout.EdgeCollection routingGraphEdges = null;
                // The routing runs in a non-cancelable work unit captioned with the routing text.
                // It stores its result in routingGraphEdges, which is synced to the graph only
                // when it is not null.
                this.UiService.ExecuteWorkTransactionless(isCancelable: false, UiStrings.NetworkViewEditor__Routing.UiString(), (awu) =>
                {
                    NetworkEditorLayout layout = new NetworkEditorLayout();
                    routingGraphEdges = layout.ApplyRouting(nodeSizesPositions, edges, RouteType.Orthogonal);
                    return WorkUnit.WorkOutcome.Committed;
                });
                if (routingGraphEdges is not null)
                    foreach (var edge in routingGraphEdges)
                        SyncSegments(edge, this.Graph);
            }
            else
            {
                // Any other routing type recreates every edge with the same ends, style and tag
                // but no bends. ToArray is needed because edges are removed and added inside the
                // loop.
                foreach (var edge in this.Graph.Edges.ToArray())
                {
                    var sourceNode = edge.GetSourceNode();
                    var targetNode = edge.GetTargetNode();
                    LinkVM userTag = edge.Tag as LinkVM;
                    var edgeStyle = edge.Style;
                    this.Graph.Remove(edge);
                    this.Graph.CreateEdge(sourceNode, targetNode, edgeStyle, userTag);
                }
            }

            // Labels are added back here because recreated edges have none; edges that kept their
            // labels are skipped inside AddEdgeLabel.
            foreach (IEdge edge in this.Graph.Edges)
            {
                if (edge.Tag is LinkVM linkViewModel
                    && linkViewModel.RelationTypeVM != null
                    && linkViewModel.RelationTypeVM.IsVirtual() == false
                    && linkViewModel.RelationTypeVM.IsInternal() == false)
                    AddEdgeLabel(edge, linkViewModel);
            }
        }
        #endregion
    }
}
