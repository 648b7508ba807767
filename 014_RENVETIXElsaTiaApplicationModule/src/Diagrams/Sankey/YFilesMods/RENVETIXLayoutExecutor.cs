/*
 * A yFiles LayoutExecutor that only changes the viewport animation run after a layout, to limit
 * zoom and honor the control's content margins.
 */
using yWorks.Algorithms;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Layout;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.YFilesMods
{
    class RENVETIXLayoutExecutor : LayoutExecutor
    {
        public RENVETIXLayoutExecutor([Required] GraphControl graphControl, [Required] ILayoutAlgorithm layout) : base(graphControl, layout)
        {
        }

        protected override IAnimation CreateViewportAnimation(RectD targetBounds)
        {

            ViewportAnimation viewportAnimation = new ViewportAnimation(GraphControl, targetBounds, this.AnimationDuration);
            // With AutoFitContent on, the animation never zooms past 1.0, so small diagrams are
            // not magnified; otherwise the control's MaximumZoom applies.
            viewportAnimation.MaxZoom = GraphControl.AutoFitContent ? 1.0d : GraphControl.MaximumZoom;
            viewportAnimation.ViewMargins = GraphControl.ContentMargins;
            // Reuses the executor's own duration and easing, so viewport motion matches the layout
            // animation.
            viewportAnimation.Easing = this.ViewportAnimationEasingFunction;
            return viewportAnimation;
        }
    }
}
