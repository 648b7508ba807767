using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Layout;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
    /// <summary>
    /// Base class for a UI-abstraction layer for the graph control of the current query tool implementation.  
    /// </summary>
    public abstract class GraphInteractionAdapter
    {
        /// <summary>
        /// Runs the layout algorithm over the graph, animated for the given duration; finishHandler
        /// is called once the layout has completed.
        /// </summary>
        public abstract void RunLayout(ILayoutAlgorithm layouter, TimeSpan duration, bool adaptViewport, Action finishHandler);

        /// <summary>
        /// Returns the size the term node style wants for this node, so callers can build bounds
        /// before creating or resizing a node.
        /// </summary>
        public abstract SizeD GetPreferredTermNodeSize(INode node);

        public abstract SizeD GetPreferredAtomicTermNodeSize(INode node);

        /// <summary>
        /// Adds a term INode to the graph control
        /// </summary>
        /// <param name="bounds">The size of the node in logical coordinates</param>
        /// <param name="tag">The object the node will carry</param>
        public abstract INode CreateTermNode(RectD bounds, object tag);

        /// <summary>
        /// Adds an atmoic term INode to the graph control
        /// </summary>
        /// <param name="bounds">The size of the node in logical coordinates</param>
        /// <param name="tag">The object the node will carry</param>
        public abstract INode CreateAtomicTermNode(RectD bounds, object tag);

        /// <summary>
        /// Moves the viewport of the GraphControl to the content
        /// </summary>
        public abstract void FitContent();

        /// <summary>
        /// Re-applies the current zoom so the viewport gets recomputed without changing its scale.
        /// </summary>
        public abstract void TransformViewPort();
    }
}
