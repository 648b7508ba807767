/*
 * Highlights graph items on a GraphControl. Edges are drawn in their own canvas group, placed
 * below the node selection group, with a polyline style whose pen comes from LinkStyleRenderer in
 * highlight mode. Labels get a rounded-rectangle outline in the view model's current node label
 * brush, and all other items use the base behaviour. The constructor creates the edge group that
 * GetCanvasObjectGroup later returns, so highlights depend on construction having completed.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using yWorks.Controls;
using yWorks.Graph;
using yWorks.Graph.Styles;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;
internal class HighlightManager : HighlightIndicatorManager<IModelItem>

{
    private ICanvasObjectGroup EdgeHighlightGroup;
    private readonly SankeyControlViewModel ViewModel;

    public HighlightManager(GraphControl canvas, SankeyControlViewModel viewModel,
        ISelectionModel<IModelItem> selectionModel = null) : base(canvas)
    {
        // With no selection model passed, SelectionModel keeps whatever value the base constructor
        // gave it.
        if (selectionModel != null)
        {
            SelectionModel = selectionModel;
        }

        var manager = canvas.GraphModelManager;
        EdgeHighlightGroup = manager.HighlightIndicatorManager.AddGroup();
        // Ordering the group below NodeSelectionGroup draws edge highlights underneath node
        // selection indicators.
        EdgeHighlightGroup.Below(manager.NodeSelectionGroup);
        ViewModel = viewModel;
    }

    protected override ICanvasObjectGroup GetCanvasObjectGroup(IModelItem item)
    {
        if (item is IEdge)
        {
            return EdgeHighlightGroup;
        }

        return base.GetCanvasObjectGroup(item);
    }

    protected override ICanvasObjectInstaller GetInstaller(IModelItem item)
    {
        if (item is IEdge)
        {
            var highlightinstaller = new EdgeStyleDecorationInstaller();
            // Passing true as the highlight flag makes the renderer use alpha 160 and a thickness
            // of at least 2. The cast requires the canvas to be a GraphControl.
            highlightinstaller.Style = new PolylineEdgeStyle(new LinkStyleRenderer(((GraphControl)Canvas).Selection, true,
                ViewModel));

            highlightinstaller.ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates;
            return highlightinstaller;
        }
        if (item is ILabel)
        {
            var l = item as ILabel;
            System.Diagnostics.Debug.Assert(l.Style != null);
            var hasNodeOwner = l.Owner is INode;
            var highlightInstaller = new LabelStyleDecorationInstaller();
            // Labels owned by a node get a pen of width 0, so no visible outline; labels with any
            // other owner get a 1-unit outline.
            highlightInstaller.DecoratorStyle = new NodeStyleLabelStyleAdapter(new ShapeNodeStyle
                {
                    Shape = ShapeNodeShape.RoundRectangle,
                    Pen = new System.Windows.Media.Pen(ViewModel.CurrentNodeLabelBrush, hasNodeOwner ? 0 : 1),
                    Brush = null
                },
                VoidLabelStyle.Instance);
            // Pads the outline 6 units beyond the label bounds on every side.
            highlightInstaller.Insets = new yWorks.Geometry.InsetsD(6);
            highlightInstaller.ZoomPolicy = StyleDecorationZoomPolicy.Mixed;
            return highlightInstaller;
        }

        return base.GetInstaller(item);
    }
}
