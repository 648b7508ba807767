using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Development
{
    /// <summary>
    /// Draws the sort arrow of a list column header: pointing up for ascending, down for
    /// descending, at the right end of the header.
    /// </summary>
    public class SortAdorner : Adorner
    {
        private static readonly Geometry AscendingGeometry = Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");

        private static readonly Geometry DescendingGeometry = Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");

        /// <summary>
        /// The direction that the arrow shows.
        /// </summary>
        public ListSortDirection Direction { get; }

        /// <summary>
        /// Makes the arrow for the given header and direction.
        /// </summary>
        public SortAdorner(UIElement element, ListSortDirection direction)
            : base(element)
        {
            Direction = direction;
        }

        /// <summary>
        /// Headers narrower than 20 pixels get no arrow.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (AdornedElement.RenderSize.Width < 20)
                return;

            var transform = new TranslateTransform(AdornedElement.RenderSize.Width - 15, (AdornedElement.RenderSize.Height - 5) / 2);
            drawingContext.PushTransform(transform);

            var geometry = Direction == ListSortDirection.Descending ? DescendingGeometry : AscendingGeometry;
            drawingContext.DrawGeometry(Brushes.Black, null, geometry);

            drawingContext.Pop();
        }
    }
}
