using System;
using System.Linq;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Controls;
using yWorks.Canvas;
using yWorks.Geometry;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    public class SelectionLabelStyle : SimpleLabelStyle<VisualGroup>
    {
        SolidColorBrush HighlightBrush { get; }
        LabelStyleBase DefaultStyle { get; }

        public SelectionLabelStyle(LabelStyleBase defaultStyle, SolidColorBrush highlightBrush)
        {
            this.DefaultStyle = defaultStyle;
            this.HighlightBrush = highlightBrush;
        }

        /// <summary>
        /// Creates the visual for a label.
        /// </summary>
        /// <param name="context">The render context.</param>
        /// <param name="label">The label to which this style instance is assigned.</param>
        /// <returns>
        /// The visual appearance of the label.
        /// </returns>
        protected override VisualGroup CreateVisual(IRenderContext context, ILabel label)
        {
            // The label is drawn relative to its oriented layout, so the selection frame takes its
            // size and, through SetTransform, its rotation.
            var sizeD = label.GetLayout();

            VisualGroup group = new VisualGroup();

            // The normal label visual is built first and added first. The highlight frame is added
            // after it, so the frame is drawn on top.
            var defaultVisual = DefaultStyle.Renderer.GetVisualCreator(label, DefaultStyle).CreateVisual(context);

            VisualGroup selectionVisual = new VisualGroup();
            // This rectangle has only a stroke and no fill, so the label beneath stays visible.
            // The 10-unit corner radius roughly follows the pill shape.
            var rectangle = new System.Windows.Shapes.Rectangle
            {
                RadiusX = 10.0,
                RadiusY = 10.0,
                Height = sizeD.Height,
                Width = sizeD.Width,
                Stroke = this.HighlightBrush,
                StrokeThickness = 2.0
            };
            selectionVisual.Add(rectangle);

            this.SetTransform(context, selectionVisual, sizeD, false);

            group.Add(defaultVisual);
            group.Add(selectionVisual);

            return group;
        }

        protected override SizeD GetPreferredSize(ILabel label)
        {
            // Size, bounds, visibility, hit tests, marquee tests and lookups are all delegated to
            // the default style. The selected label therefore behaves exactly like the unselected
            // one, and the frame is visual only.
            return DefaultStyle.Renderer.GetPreferredSize(label, DefaultStyle);
        }

        /// <summary>
        /// Gets the bounds.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="label">The initial <see cref="T:yWorks.Graph.Labels.ILabel"/> bounds.</param>
        /// <returns>
        /// The bounds to use.
        /// </returns>
        protected override RectD GetBounds(ICanvasContext context, ILabel label)
        {
            return DefaultStyle.Renderer.GetBoundsProvider(label, DefaultStyle).GetBounds(context);
        }

        /// <summary>
        /// Indicates whether the label is visible.
        /// </summary>
        protected override bool IsVisible(ICanvasContext context, RectD rectangle, ILabel label)
        {
            return DefaultStyle.Renderer.GetVisibilityTestable(label, DefaultStyle).IsVisible(context, rectangle);
        }

        /// <summary>
        /// Indicates if the label is hit.
        /// </summary>
        protected override bool IsHit(IHitTestContext context, PointD location, ILabel label)
        {
            return DefaultStyle.Renderer.GetHitTestable(label, DefaultStyle).IsHit(context, location);
        }

        /// <summary>
        /// Indicates if the label is in box.
        /// </summary>
        protected override bool IsInBox(IInputModeContext context, RectD rectangle, ILabel label)
        {
            return DefaultStyle.Renderer.GetMarqueeTestable(label, DefaultStyle).IsInBox(context, rectangle);
        }

        /// <summary>
        /// Return a context for the <see cref="T:yWorks.Graph.Styles.NodeStyleBase"/> if queried.
        /// </summary>
        /// <param name="label">The object that should be looked up.</param>
        /// <param name="type">The type that should be resolved.</param>
        /// <returns>
        /// <c>null</c>, if the context type could not be resolved, otherwise an instance of the Class describing the context.
        /// </returns>
        protected override object Lookup(ILabel label, Type type)
        {
            return DefaultStyle.Renderer.GetContext(label, DefaultStyle).Lookup(type);
        }
    }
}
