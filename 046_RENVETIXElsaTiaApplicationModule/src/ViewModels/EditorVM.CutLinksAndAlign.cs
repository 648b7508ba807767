/*
 * Picks the dialog wording for cutting links and aligns or evenly spaces the selected graph nodes.
 * CutLinks checks which kind all the links share, runs a work unit through UiService with the
 * matching strings, then reapplies the last-used routing. Align_Execute sends the command's
 * Alignment parameter to one of eight methods. Each one keeps only the nodes that have a
 * network-view node view model, works out a shared edge, centre or spacing, and writes the new
 * position to the view model, to the graph and, for ad-hoc networks, to the model node. After the
 * loop, each method resets the last-used layout, reapplies routing and saves the model bounds of
 * the moved view models.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public partial class EditorVM : ViewModel
{
    public void CutLinks(IEnumerable<LinkVM> linkViewModels)
    {
        // These generic unlink strings stay in use when the links are mixed and none of the checks
        // below matches.
        var title = UiStrings.Global__Unlink.UiString();
        var description = UiStrings.Global__Cutting_Link.UiString();
        var body = UiStrings.Global__Cutting_Link.UiString();

        // The checks run in order and the first match wins. The input is enumerated once per
        // check, so it may be walked up to four times. For an empty sequence every check returns
        // true, so the coding strings are chosen.
        if (AreAllCodingLinks(linkViewModels))
        {
            title = UiStrings.Global__Remove_Coding.UiString();
            description = UiStrings.Global__Remove_Coding.UiString();
            body = UiStrings.ObjectExplorerCommands__Coding_Removed.UiString();
        }
        else if (AreAllGroupMembershipLinks(linkViewModels))
        {
            title = UiStrings.Global__Remove_from_Group.UiString();
            description = UiStrings.Global__Remove_from_Group.UiString();
            body = UiStrings.Global__Removed_from_Group.UiString();
        }
        else if (AreAllFolderEntryReparentLinks(linkViewModels))
        {
            title = UiStrings.EditorInputManager__Remove_from_Folder.UiString();
            description = UiStrings.EditorInputManager__Remove_from_Folder.UiString();
            body = UiStrings.TEMP__Removed_from_Folder.UiString();
        }
        else if (AreAllReparentLinks(linkViewModels))
        {
            title = UiStrings.Global__Move_Code.UiString();
            description = UiStrings.Global__Move_Code.UiString();
            body = UiStrings.Global__Code_Moved.UiString();
        }

        // The chosen strings go into the title, description and body slots. The other text slots
        // get UiString.Null.
        UiService.ExecuteWork(false, title, description, UiString.Null, body, UiString.Null, UiString.Null, _ =>
                {
                    return WorkUnit.WorkOutcome.Successful;
                }
        );

        // Runs after ExecuteWork returns.
        ApplyLastUsedRouting();
    }

    /// <summary>
    /// Returns false at the first link whose relation category is not CODING. A link with no
    /// RelationTypeVM gives a null category, which also counts as not CODING.
    /// </summary>
    private bool AreAllCodingLinks(IEnumerable<LinkVM> linkViewModels)
    {
        foreach (var linkViewModel in linkViewModels)
        {
            if (linkViewModel.RelationTypeVM?.Category != RENVETIX.ElsaTia.Model.CoreModel.RelationCategory.CODING)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The answer comes from each link's source and the strategy it reports for that link. All of
    /// them must report RemoveItem.
    /// </summary>
    private bool AreAllGroupMembershipLinks(IEnumerable<LinkVM> linkViewModels)
    {
        foreach (var linkViewModel in linkViewModels)
        {
            if (linkViewModel.Source.GetCutLinkStrategy(linkViewModel) != CutLinkStrategy.RemoveItem)
            {
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Returns true only when every link's source reports Reparent for that link. This test
    /// includes folder sources, so it overlaps AreAllFolderEntryReparentLinks.
    /// </summary>
    private bool AreAllReparentLinks(IEnumerable<LinkVM> linkViewModels)
    {
        foreach (var linkViewModel in linkViewModels)
        {
            if (linkViewModel.Source.GetCutLinkStrategy(linkViewModel) != CutLinkStrategy.Reparent)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Both conditions must hold for each link: the source is a FolderVM and it reports Reparent
    /// for that link.
    /// </summary>
    private bool AreAllFolderEntryReparentLinks(IEnumerable<LinkVM> linkViewModels)
    {
        foreach (var linkViewModel in linkViewModels)
        {
            if (linkViewModel.Source is not FolderVM)
            {
                return false;
            }

            if (linkViewModel.Source.GetCutLinkStrategy(linkViewModel) != CutLinkStrategy.Reparent)
            {
                return false;
            }
        }

        return true;
    }

    private void Align_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // Aligning needs at least two selected nodes. Distributing divides by the number of gaps
        // between the nodes that have a view model.
        e.CanExecute = NodeSelection.Count > 1;
    }

    private void Align_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // Copies the selection into a list so that the align method works on a fixed set of nodes.
        var selectedNodes = NodeSelection.ToList();

        // A parameter that is not an Alignment, or an Alignment value not listed below, leaves the
        // nodes unchanged.
        if (e.Parameter is Alignment param)
        {
            switch (param)
            {
                case Alignment.HorizontalAlignLeft:
                    AligneNodesHorizontalLeft(selectedNodes);
                    break;
                case Alignment.HorizontalAlignRight:
                    AligneNodesHorizontalRight(selectedNodes);
                    break;
                case Alignment.HorizontalAlignCenter:
                    AligneNodesHorizontalCenter(selectedNodes);
                    break;
                case Alignment.HorizontalAlignDistribute:
                    AligneNodesHorizontalDistribute(selectedNodes);
                    break;
                case Alignment.VerticalAlignTop:
                    AligneNodesVerticalTop(selectedNodes);
                    break;
                case Alignment.VerticalAlignBottom:
                    AligneNodesVerticalBottom(selectedNodes);
                    break;
                case Alignment.VerticalAlignCenter:
                    AligneNodesVerticalCenter(selectedNodes);
                    break;
                case Alignment.VerticalAlignDistribute:
                    AligneNodesVerticalDistribute(selectedNodes);
                    break;
                default:
                    break;
            }
        }
    }

    private void AligneNodesHorizontalLeft(List<INode> nodes)
    {
        // Pairs each graph node with its view model. Nodes without one are neither measured nor
        // moved.
        List<(INode node, NodeVM nodeVM)> nds = [];
        double? xMin = null;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // xMin ends as the smallest left edge. For example, nodes at X 10 and X 40 both
                // move to X 10 and keep their own Y.
                xMin = (xMin == null ? node.Layout.X : Math.Min(xMin.Value, node.Layout.X));
            }
        }

        foreach (var (node, nodeVM) in nds)
        {
            var y = node.Layout.Y;
            // Y is read from the layout before this node is updated, so each node stays at its
            // current height.
            var p = new Point(xMin ?? node.Layout.X, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            // In an ad-hoc network the same point is also written, in model form, to the
            // underlying network-view node.
            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        // These three calls run once, after all nodes have been placed. SaveModelBounds gets only
        // the view models that were moved.
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesHorizontalRight(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        double? xMax = null;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // xMax ends as the largest right edge (X + Width).
                xMax = (xMax == null ? node.Layout.X + node.Layout.Width : Math.Max(xMax.Value, node.Layout.X + node.Layout.Width));
            }
        }

        foreach (var (node, nodeVM) in nds)
        {
            var y = node.Layout.Y;
            // Subtracting its own width lines up each node's right edge with xMax. For example, a
            // node at X 0 W 50 and one at X 100 W 30 give xMax 130, so they move to X 80 and X
            // 100.
            var x = (xMax ?? node.Layout.X) - node.Layout.Width;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesHorizontalCenter(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        var midpoints = new List<double>();

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // The midpoint is the node's horizontal centre, X + Width / 2.
                midpoints.Add(node.Layout.X + node.Layout.Width / 2);
            }
        }

        double? minMidpoint = null;
        double? maxMidpoint = null;
        foreach (var midpoint in midpoints)
        {
            minMidpoint = (minMidpoint == null ? midpoint : Math.Min(minMidpoint.Value, midpoint));
            maxMidpoint = (maxMidpoint == null ? midpoint : Math.Max(maxMidpoint.Value, midpoint));
        }

        // Half the spread between the outermost centres. Added to the smallest centre, it gives
        // the middle of that range.
        var distance = Math.Abs(maxMidpoint.GetValueOrDefault() - minMidpoint.GetValueOrDefault()) / 2;

        var xCenter = minMidpoint.GetValueOrDefault() + distance;

        // Finds the node whose centre is closest to that middle. The strict < keeps the earlier
        // node on a tie. For example, centres 10, 30 and 100 give a middle of 55 and distances 45,
        // 25 and 45, so the node centred at 30 wins.
        var isFirstNode = true;
        var min = 0d;
        (INode node, NodeVM nodeVM) nearest = default;
        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            if (isFirstNode)
            {
                nearest = (n, nodeVM);
                min = Math.Abs(n.Layout.X + n.Layout.Width / 2 - xCenter);
                isFirstNode = false;
                continue;
            }
            // The distance variable is reused here for each node's distance to the middle.
            distance = Math.Abs(n.Layout.X + n.Layout.Width / 2 - xCenter);
            if (distance < min)
            {
                min = distance;
                nearest = (n, nodeVM);
            }
        }

        // The nearest node's own centre becomes the axis. That node stays where it is and the
        // others move their centres onto it.
        xCenter = nearest.node.Layout.X + nearest.node.Layout.Width / 2;

        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            var y = n.Layout.Y;
            // Each node's left edge is set so that its centre lands on xCenter.
            var x = xCenter - n.Layout.Width / 2;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesHorizontalDistribute(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        double? xMin = null;
        double? xMax = null;
        // Despite its name, maxWidth is the sum of all widths, not the largest one.
        double maxWidth = 0;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                xMax = (xMax == null ? node.Layout.X + node.Layout.Width : Math.Max(xMax.Value, node.Layout.X + node.Layout.Width));
                xMin = (xMin == null ? node.Layout.X : Math.Min(xMin.Value, node.Layout.X));
                maxWidth += node.Layout.Width;
            }
        }

        // The free space is the overall span minus the total width, shared across the gaps between
        // nodes. For example, nodes at X 0 W 20, X 50 W 20 and X 200 W 40 span 240 with a total
        // width of 80, so each gap is 80. When the widths add up to more than the span, the gap is
        // negative and the nodes overlap.
        var baseDistance = ((xMax.GetValueOrDefault() - xMin.GetValueOrDefault()) - maxWidth) / (nds.Count - 1);
        var x = xMin.GetValueOrDefault();

        // Nodes are placed from left to right by their current X. The leftmost starts at xMin, so
        // the input order does not matter. The sorted list also replaces nds for SaveModelBounds.
        nds = nds.OrderBy(nd => nd.node.Layout.X).ToList();
        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            var y = n.Layout.Y;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }

            // The next node starts after this node's width plus one gap. With the example above,
            // the X values are 0, 100 and 200, and the last right edge stays at 240.
            x += n.Layout.Width + baseDistance;
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesVerticalTop(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        double? yMin = null;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // yMin ends as the smallest top edge. Each node keeps its own X.
                yMin = (yMin == null ? node.Layout.Y : Math.Min(yMin.Value, node.Layout.Y));
            }
        }

        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            var x = n.Layout.X;
            var p = new Point(x, yMin ?? n.Layout.Y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesVerticalBottom(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        double? yMax = null;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // yMax ends as the largest bottom edge (Y + Height).
                yMax = (yMax == null ? node.Layout.Y + node.Layout.Height : Math.Max(yMax.Value, node.Layout.Y + node.Layout.Height));
            }
        }

        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            var x = n.Layout.X;
            // Each node's bottom edge is moved to yMax. For example, a node at Y 0 H 40 and one at
            // Y 60 H 20 give yMax 80, so they move to Y 40 and Y 60.
            var y = (yMax ?? n.Layout.Y) - n.Layout.Height;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesVerticalCenter(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        var midpoints = new List<double>();

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                // The midpoint is the node's vertical centre, Y + Height / 2.
                midpoints.Add(node.Layout.Y + node.Layout.Height / 2);
            }
        }

        double? minMidpoint = null;
        double? maxMidpoint = null;

        foreach (var midpoint in midpoints)
        {
            minMidpoint = (minMidpoint == null ? midpoint : Math.Min(minMidpoint.Value, midpoint));
            maxMidpoint = (maxMidpoint == null ? midpoint : Math.Max(maxMidpoint.Value, midpoint));
        }

        // Half the spread between the highest and lowest centres. Added to the smallest centre, it
        // gives the middle of that range.
        var distance = Math.Abs(maxMidpoint.GetValueOrDefault() - minMidpoint.GetValueOrDefault()) / 2;

        var yCenter = minMidpoint.GetValueOrDefault() + distance;

        var isFirstNode = true;
        var min = 0d;
        (INode node, NodeVM nodeVM) nearest = default;
        // Finds the node whose vertical centre is closest to that middle. The first one wins on a
        // tie.
        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            if (isFirstNode)
            {
                nearest = (n, nodeVM);
                min = Math.Abs(n.Layout.Y + n.Layout.Height / 2 - yCenter);
                isFirstNode = false;
                continue;
            }
            distance = Math.Abs(n.Layout.Y + n.Layout.Height / 2 - yCenter);
            if (distance < min)
            {
                min = distance;
                nearest = (n, nodeVM);
            }
        }

        // The nearest node's own centre becomes the axis that the other nodes are centred on.
        yCenter = nearest.node.Layout.Y + nearest.node.Layout.Height / 2;

        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            // Unlike the horizontal version, the nearest node is skipped, so its Position is not
            // reassigned. It is still passed to SaveModelBounds below.
            if (ReferenceEquals(nodeVM, nearest.nodeVM))
            {
                continue;
            }

            var x = n.Layout.X;
            var y = yCenter - n.Layout.Height / 2;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    private void AligneNodesVerticalDistribute(List<INode> nodes)
    {
        var nds = new List<(INode node, NodeVM nodeVM)>();
        double? yMin = null;
        double? yMax = null;
        double maxHeight = 0;

        foreach (var node in nodes)
        {
            var nodeVM = node.GetNetworkViewNodeVM();
            if (nodeVM != null)
            {
                nds.Add((node, nodeVM));
                yMax = (yMax == null ? node.Layout.Y + node.Layout.Height : Math.Max(yMax.Value, node.Layout.Y + node.Layout.Height));
                yMin = (yMin == null ? node.Layout.Y : Math.Min(yMin.Value, node.Layout.Y));
                // Despite its name, maxHeight is the sum of all heights. The gap is the vertical
                // span minus this sum, divided by the number of gaps.
                maxHeight += node.Layout.Height;
            }
        }

        // For example, nodes at Y 0 H 10, Y 30 H 10 and Y 100 H 20 span 120 with a total height of
        // 40, so each gap is 40.
        var baseDistance = ((yMax.GetValueOrDefault() - yMin.GetValueOrDefault()) - maxHeight) / (nds.Count - 1);
        var y = yMin.GetValueOrDefault();

        // Nodes are placed from top to bottom by their current Y, starting at yMin.
        nds = nds.OrderBy(nd => nd.node.Layout.Y).ToList();
        foreach (var node in nds)
        {
            var (n, nodeVM) = node;
            var x = n.Layout.X;
            var p = new Point(x, y);
            nodeVM.Position = p;
            UpdateGraphNodePosition(nodeVM);

            if (NetworkView.IsAdHocNetwork)
            {
                nodeVM.NetworkViewNode.Position = p.ToModel();
            }

            // The next node starts below this node's height plus one gap. With the example above,
            // the Y values are 0, 50 and 100.
            y += n.Layout.Height + baseDistance;
        }
        ResetLastUsedLayout();
        ApplyLastUsedRouting();
        SaveModelBounds(nds.Select(nd => nd.nodeVM).ToList());
    }

    /// <summary>
    /// In Graph animieren
    /// </summary>
    private async void MoveNodes(List<NodeVM> nodes)
    {
        // The animation object is built on a thread-pool thread. Because the method is async void,
        // a caller cannot await it or see its exceptions.
        await Task.Run(() =>
        {
            // Each animation runs for half a second. The object is not kept after it is built.
            var newAnimationDuration = TimeSpan.FromMilliseconds(500);
            var _ = new AlignNodeAnimation(Graph, nodes, newAnimationDuration);
        });
    }
}
