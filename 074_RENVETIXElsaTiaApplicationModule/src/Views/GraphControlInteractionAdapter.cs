/*
 * Implements the graph abstraction on a yWorks GraphControl. Node sizes come from the given node
 * styles, measured against a fresh render context. New nodes are added to the control's graph with
 * the term or atomic term style and a caller tag. Layouts run as animated background
 * LayoutExecutor passes that call back when done.
 */
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Layout.Radial;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// A UI-abstraction layer for the graph control of the current query tool implementation.  
    /// </summary>
    public class GraphControlInteractionAdapter : GraphInteractionAdapter
    {
        public GraphControlInteractionAdapter(GraphControl control, NodeControlNodeStyle atomStyle, NodeControlNodeStyle termStyle)
        {
            this.GraphControl = control;
            AtomicTermNodeStyle = atomStyle;
            TermNodeStyle = termStyle;
        }

        public GraphControlInteractionAdapter(GraphControl control) : this(control, null, null) { }

        public GraphControl GraphControl { get; }

        public NodeControlNodeStyle AtomicTermNodeStyle { get; set; }

        public NodeControlNodeStyle TermNodeStyle { get; set; }

        public override SizeD GetPreferredTermNodeSize(INode node)
        {
            return GetPreferredSize(this.TermNodeStyle, node);
        }

        public override SizeD GetPreferredAtomicTermNodeSize(INode node)
        {
            return GetPreferredSize(this.AtomicTermNodeStyle, node);
        }

        /// <summary>
        /// Requires the matching style to be set; the single-argument constructor leaves both
        /// styles null.
        /// </summary>
        private SizeD GetPreferredSize(NodeControlNodeStyle style, INode node)
        {
            return style.GetPreferredSize(this.GraphControl.CreateRenderContext(), node);
        }

        public override INode CreateTermNode(RectD bounds, object tag)
        {
            return this.GraphControl.Graph.CreateNode(bounds, this.TermNodeStyle, tag);
        }

        public override INode CreateAtomicTermNode(RectD bounds, object tag)
        {
            return this.GraphControl.Graph.CreateNode(bounds, this.AtomicTermNodeStyle, tag);
        }

        /// <summary>
        /// Holds the most recent executor, so the next request can tell whether a layout is still
        /// running.
        /// </summary>
        private LayoutExecutor LayoutExecutor;
        public override void RunLayout(ILayoutAlgorithm layouter, TimeSpan duration, bool adaptViewport, Action finishHandler)
        {
            // A request that arrives while a layout is running is dropped, and its finishHandler
            // is never called.
            if (this.LayoutExecutor != null && this.LayoutExecutor.Running) return;

            this.LayoutExecutor = new LayoutExecutor(this.GraphControl, layouter);
            LayoutExecutor.AnimateViewport = adaptViewport;
            LayoutExecutor.UpdateContentRect = true;
            LayoutExecutor.Duration = duration;
            LayoutExecutor.EasedAnimation = true;
            LayoutExecutor.ConsiderViewportLimiter = true;
            LayoutExecutor.LayoutFinished += (s, e) => finishHandler();
            // The layout is computed on a worker thread; finishHandler is raised through
            // LayoutFinished once it ends.
            LayoutExecutor.RunInThread = true;
            LayoutExecutor.Start();
        }

        public override void FitContent()
        {
            // Recomputes the content rectangle with a 5-unit margin, then scrolls so its top-left
            // corner sits at the view's top-left, keeping the zoom.
            var insets = new InsetsD(5);
            this.GraphControl.UpdateContentRect(insets, null);

            RectD content = this.GraphControl.ContentRect;
            this.GraphControl.ViewPoint = new PointD(content.X, content.Y);
        }

		public void OpenDialog(CreateDialogClient client)
		{
		}

		public override void TransformViewPort()
		{
			// Centers the view on the world origin (0,0) at the current zoom.
			this.GraphControl.ZoomTo(new PointD(), this.GraphControl.Zoom);
		}
	}
}
