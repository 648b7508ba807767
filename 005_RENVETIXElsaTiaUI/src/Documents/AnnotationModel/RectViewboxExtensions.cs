using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Visibility tests of rectangles against a view box, used by the spatial collections.
    /// </summary>
    public static class RectViewboxExtensions
    {
        /// <summary>
        /// Whether the rectangle meets the view box; edges that touch count as visible. An empty
        /// rectangle is never visible.
        /// </summary>
        public static bool IsVisibleInViewbox(this Rect rect, double left, double right, double top, double bottom)
        {
            if (rect.IsEmpty)
                return false;

            return rect.Right >= left && rect.Left <= right && rect.Bottom >= top && rect.Top <= bottom;
        }

        /// <summary>
        /// Whether the rectangle meets the band from <paramref name="top"/> to
        /// <paramref name="bottom"/>; the horizontal position is ignored.
        /// </summary>
        public static bool IsVisibleInVerticalViewbox(this Rect rect, double top, double bottom)
        {
            if (rect.IsEmpty)
                return false;

            return rect.Bottom >= top && rect.Top <= bottom;
        }
    }
}
