/*
 * Wraps a core layout and, after it runs, moves each node's first label beside its node and writes
 * a matching alignment to the node's EntityNodeViewModel. A temporary layer-index map is
 * registered before the core layout, so that layout can record each node's layer. Labels then go
 * before the node along the flow, or after it for nodes in the highest layer, and are centred
 * across the flow. ApplyLayout must set OriginalNodeDP before the helper methods run, because they
 * use it to map layout nodes back to graph nodes whose Tag holds the view model.
 */
using System.Linq;
using System.Windows;
using yWorks.Algorithms;
using yWorks.Algorithms.Geometry;
using yWorks.Algorithms.Util;
using yWorks.Graph;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;

public class LabelStage : LayoutStageBase
{
    /// <summary>
    /// Gap, in layout units, between a node's edge and its label.
    /// </summary>
    private const double TEXT_OFFSET = 10;

    /// <summary>
    /// Assigned at the start of each ApplyLayout and stays null until then.
    /// </summary>
    private IDataProvider OriginalNodeDP;

    /// <summary>
    /// Without an orientation argument, LayoutOrientation keeps its default value. Every
    /// orientation other than LeftToRight is treated as vertical.
    /// </summary>
    public LabelStage(ILayoutAlgorithm coreLayout) : base(null)
    {
        CoreLayout = coreLayout;
    }

    public LabelStage(ILayoutAlgorithm coreLayout, LayoutOrientation layoutOrientation) : base(null)
    {
        CoreLayout = coreLayout;
        LayoutOrientation = layoutOrientation;
    }

    internal LayoutOrientation LayoutOrientation { get; set; }

    private INode GetINode(Node node)
    {
        return (INode)OriginalNodeDP.Get(node);
    }

    private RENVETIX.ElsaTia.Model.CoreModel.INamedObject GetNamedObject(Node node)
    {
        // Uses "as", so a Tag of another type yields null here, while GetViewModel casts and
        // throws on a wrong type.
        return GetINode(node).Tag as RENVETIX.ElsaTia.Model.CoreModel.INamedObject;
    }

    private ViewModel.EntityNodeViewModel GetViewModel(Node node)
    {
        return (ViewModel.EntityNodeViewModel)GetINode(node).Tag;
    }

    public override void ApplyLayout(LayoutGraph graph)
    {
        OriginalNodeDP = graph.GetDataProvider(LayoutGraphAdapter.OriginalNodeDpKey);
        // The hashed map is registered under the hierarchic layer-index key, so the core layout
        // can fill in each node's layer; it is read back after ApplyLayoutCore.
        var layerDp = Maps.CreateHashedNodeMap();
        graph.AddDataProvider(HierarchicLayout.LayerIndexDpKey, layerDp);
        ApplyLayoutCore(graph);
        // Example: nodes in layers 0, 1 and 2 give maxLayer 2, and only layer-2 labels are placed
        // after their node. An empty graph makes Max throw InvalidOperationException.
        var maxLayer = graph.Nodes.Select(n => layerDp.GetInt(n)).Max();
        foreach (var node in graph.Nodes)
        {
            // Fetched for every node, even one without a label, so every node's Tag must be an
            // EntityNodeViewModel.
            var vm = GetViewModel(node);

            var nodeBounds = graph.GetLayout(node);
            // Only the first label is repositioned; any further labels keep the core layout's
            // placement.
            var labelLayout = graph.GetLabelLayout(node).FirstOrDefault();
            if (labelLayout != null)
            {
                var layer = layerDp.GetInt(node);
                var isLastLayer = layer == maxLayer;
                var newLabelBounds = GetRect(nodeBounds, labelLayout, isLastLayer);
                // Converts the absolute rectangle into the label model's own parameter, relative
                // to the node bounds.
                labelLayout.ModelParameter = labelLayout.LabelModel.CreateModelParameter(newLabelBounds, nodeBounds);
                vm.LabelAlignment = GetLabelAlignment(isLastLayer);
            }
        }
        // Removing the temporary map keeps it from being seen by later stages or the next run.
        graph.RemoveDataProvider(HierarchicLayout.LayerIndexDpKey);
    }

    private HorizontalAlignment GetLabelAlignment(bool isLastLayer)
    {
        HorizontalAlignment result;
        // In a horizontal layout, a label left of its node is right-aligned toward the node, and a
        // last-layer label to its right is left-aligned.
        if (IsHorizontalLayout)
        {
            if (isLastLayer)
                result = HorizontalAlignment.Left;
            else
                result = HorizontalAlignment.Right;
        }
        else
        {
            result = HorizontalAlignment.Center;
        }

        return result;
    }

    /// <summary>
    /// Centres the label across the flow and offsets it along the flow by TEXT_OFFSET plus the
    /// label size, or for the last layer by the node size plus TEXT_OFFSET. Example: node X=100,
    /// width 20, label width 40. Earlier layers give x = 100 - 10 - 40 = 50, so the right edge is
    /// at 90. The last layer gives x = 100 + 20 + 10 = 130.
    /// </summary>
    private YOrientedRectangle GetRect(INodeLayout nodeBounds,
        INodeLabelLayout labelLayout, bool isLastLayer)
    {
        double x, y;

        if (IsHorizontalLayout)
        {
            y = nodeBounds.Y + (nodeBounds.Height / 2) - labelLayout.BoundingBox.Height / 2;
            if (isLastLayer)
                x = nodeBounds.X + nodeBounds.Width + TEXT_OFFSET;
            else
                x = nodeBounds.X - TEXT_OFFSET - labelLayout.BoundingBox.Width;
        }
        else
        {
            x = nodeBounds.X + (nodeBounds.Width / 2) - labelLayout.BoundingBox.Width / 2;
            if (isLastLayer)
                y = nodeBounds.Y + nodeBounds.Height + TEXT_OFFSET;
            else
                y = nodeBounds.Y - TEXT_OFFSET - labelLayout.BoundingBox.Height;
        }

        return new YOrientedRectangle(new YRectangle(x, y,
            labelLayout.BoundingBox.Width, labelLayout.BoundingBox.Height));
    }

    /// <summary>
    /// RightToLeft, TopToBottom and BottomToTop all take the vertical branches.
    /// </summary>
    private bool IsHorizontalLayout => LayoutOrientation == LayoutOrientation.LeftToRight;
}
