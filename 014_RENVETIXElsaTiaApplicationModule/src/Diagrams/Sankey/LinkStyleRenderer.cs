/*
 * Builds the pen for each Sankey link edge. Thickness comes from the link, and colour from the
 * view model's LinkColoringMode: gray, source node colour, target node colour, or a
 * source-to-target gradient. Alpha is 160 when the edge, either end node, or highlight mode is
 * involved, 40 when the selection holds only unrelated items, and 140 when nothing is selected.
 * HighlightManager creates an instance with highlight set, and the view model is needed for the
 * colouring mode and orientation.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using System;
using System.Windows.Media;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;
internal class LinkStyleRenderer : PolylineEdgeStyleRenderer
{
    private readonly yWorks.Controls.IGraphSelection Selection;
    private readonly bool Highlight;
    private readonly SankeyControlViewModel DiagramViewModel;

    private LinkStyleRenderer(yWorks.Controls.IGraphSelection selection, bool highlight)
    {
        Selection = selection;
        Highlight = highlight;
    }

    public LinkStyleRenderer(yWorks.Controls.IGraphSelection selection, bool highlight,
        SankeyControlViewModel viewModel) : this(selection, highlight)
    {
        DiagramViewModel = viewModel;
    }

    protected override Pen GetPen()
    {
        // Edges whose Tag is not a LinkViewModel keep the base pen.
        if (Edge.Tag is not LinkViewModel l)
            return base.GetPen();

        var d = l.Link.Thickness;
        const int Alpha = 140;
        const byte STD_ALPHA = 160;
        const byte SELECTION_ALPHA = 40;
        var alpha = (byte)Alpha;
        var selected = Selection.IsSelected(Edge);
        bool relatedSelected = (Selection.IsSelected(Edge.GetSourceNode()) || Selection.IsSelected(Edge.GetTargetNode()));
        // Example: one unrelated node selected gives Count 1 with nothing related, so the alpha is
        // 40. With nothing selected, both middle branches give 140, whatever the hover state.
        alpha = relatedSelected || selected || Highlight
                    ? STD_ALPHA
                    : Selection.Count == 0 && DiagramViewModel.LastHoveredItem == null ? alpha
                    : Selection.Count == 0 && DiagramViewModel.LastHoveredItem != null ? alpha : SELECTION_ALPHA;

        // Salmon remains only for coloring modes that no case handles.
        Brush brush = Brushes.Salmon;
        Color sourceColor = Colors.White;
        Color targetColor = Colors.White;
        switch (DiagramViewModel.LinkColoringMode)
        {
            case LinkColoringMode.Gray:
                sourceColor = Colors.Gray;
                sourceColor.A = alpha;
                brush = new SolidColorBrush(sourceColor);
                break;
            case LinkColoringMode.SourceNode:
                sourceColor = l.Source.Color;
                sourceColor.A = alpha;
                brush = new SolidColorBrush(sourceColor);
                break;
            case LinkColoringMode.TargetNode:
                targetColor = l.Target.Color;
                targetColor.A = alpha;
                brush = new SolidColorBrush(targetColor);
                break;
            case LinkColoringMode.Both:
                sourceColor = l.Source.Color;
                sourceColor.A = alpha;
                targetColor = l.Target.Color;
                targetColor.A = alpha;
                var gsc = new GradientStopCollection();
                gsc.Add(new GradientStop(sourceColor, 0));
                gsc.Add(new GradientStop(targetColor, 1));
                
                // Top-to-bottom diagrams turn the gradient 90 degrees so it runs down the flow;
                // every other orientation runs it horizontally.
                var angle = (DiagramViewModel?.LayoutOrientation == yWorks.Layout.LayoutOrientation.TopToBottom) ? 90d : 0d;
                brush = new LinearGradientBrush(gsc, angle);
                break;
            default:
                break;
        }
        if (relatedSelected || selected || Highlight)
        {
            // Example with thickness 1: highlight gives max(2, 2) = 2, and being selected as well
            // gives max(3, 2) = 3.
            d = Highlight ? Math.Max(d + 1, 2) : d;
            d = selected ? Math.Max(d + 1, 2) : d;
        }
        else
        {
            targetColor.A = Selection.Count == 0 ? STD_ALPHA : targetColor.A;
        }

        return new Pen(brush, d);
    }

    protected override double GetSmoothingLength()
    {
        // Bends in link polylines are rounded with a smoothing length of 100.
        return 100;
    }
}
