/*
 * Builds the yFiles hierarchic layout and its layout data for the Sankey diagram.
 * ConfigureHierarchicLayout stores the chosen orientation in a private property. The
 * port-constraint delegates from CreateHierarchicLayoutData read that property only when the
 * layout asks for each edge. So the orientation last passed to a configure call decides which node
 * sides edges leave and enter. Edge thickness comes from the link view model held in each edge's
 * tag.
 */
using System;
using yWorks.Graph;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    partial class SankeyLayout
    {
        public int NodeWidth { get; private set; } = 10;
        /// <summary>
        /// Fed to MinimumLayerDistance, so consecutive layers stand at least 200 units apart by
        /// default.
        /// </summary>
        public int MinumumEdgeLength { get; private set; } = 200;

        public SankeyLayout()
        {

        }

        /// <summary>
        /// Written by ConfigureHierarchicLayout and read lazily by the port-constraint delegates,
        /// not copied when the layout data is created.
        /// </summary>
        private LayoutOrientation LayoutOrientation { get; set; }

        public HierarchicLayout ConfigureHierarchicLayout(bool fromSketchMode)
        {
            // This overload always lays out left to right.
            return ConfigureHierarchicLayout(fromSketchMode, LayoutOrientation.LeftToRight);
        }

        /// <summary>
        /// A hierarchic layout in the given orientation, which the layout data then follows; from
        /// sketch mode keeps the order the user gave the nodes, else the layout starts anew. Layers
        /// stand at least the minimum edge length apart.
        /// </summary>
        public HierarchicLayout ConfigureHierarchicLayout(bool fromSketchMode, LayoutOrientation layoutOrientation)
        {
            // Stored before the layout is built so the port constraints created elsewhere match
            // the layout's own orientation.
            LayoutOrientation = layoutOrientation;
            return new HierarchicLayout
            {
                LayoutOrientation = layoutOrientation,
                LayoutMode = fromSketchMode ? LayoutMode.Incremental : LayoutMode.FromScratch,
                MinimumLayerDistance = MinumumEdgeLength,
            };
        }

        public HierarchicLayoutData CreateHierarchicLayoutData()
        {
            var layoutData = new HierarchicLayoutData();

            // Each edge's tag must be a LinkViewModel; its link's Thickness becomes the edge
            // thickness the layout reserves.
            layoutData.EdgeThickness.Delegate = (edge) =>
                {
                    return (((IEdge)edge).Tag as Sankey.ViewModel.LinkViewModel).Link.Thickness;
                };
            layoutData.SourcePortConstraints.Delegate = (edge) =>
                {
                    // Left to right, edges leave the source on its east side; any other
                    // orientation uses south. The false flag makes the constraint weak.
                    return (LayoutOrientation == LayoutOrientation.LeftToRight) ? PortConstraint.Create(PortSide.East, false) : PortConstraint.Create(PortSide.South, false);
                };

            layoutData.TargetPortConstraints.Delegate = (edge) =>
                {
                    // Mirrors the source rule: west for left to right, north otherwise.
                    return (LayoutOrientation == LayoutOrientation.LeftToRight) ? PortConstraint.Create(PortSide.West, false) : PortConstraint.Create(PortSide.North, false);
                };

            var nodeLayoutDescriptor = new NodeLayoutDescriptor();
            nodeLayoutDescriptor.PortAssignment = PortAssignmentMode.OnGrid;
            layoutData.NodeLayoutDescriptors.Constant = nodeLayoutDescriptor;
            return layoutData;
        }

    }
}
