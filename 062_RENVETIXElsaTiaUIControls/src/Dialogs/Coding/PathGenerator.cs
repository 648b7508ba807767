/*
 * Builds a closed outline as a path-markup string of M, H, V and L commands: a rectangle inset by
 * a margin, with a triangular arrow on one side. The constructor shrinks the given size by the
 * margin and generates Path once. The popup view model uses Path as the shape data of its popup
 * frame. The arrow's side and tip position depend only on the orientation.
 */
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs.Coding
{
    internal class PathGenerator
    {
        /// <summary>
        /// Height and Width store the inner size, with the margin removed on both sides. For
        /// example, height 100, width 200 and margin 10 give Height 80 and Width 180. Path is built
        /// here and only here.
        /// </summary>
        public PathGenerator(int height, int width, ArrowOrientation orientation, double arrowPosition = 0.5, int arrowWidth = 10, int margin = 10)
        {
            Height = height - 2 * margin;
            Width = width - 2 * margin;
            Orientation = orientation;
            ArrowPosition = arrowPosition;
            ArrowWidth = arrowWidth;
            Margin = margin;
            GeneratePath();
        }
        /// <summary>
        /// Setting any of these properties later does not rebuild Path; a new generator is needed
        /// for a new shape.
        /// </summary>
        public int Height { get; set; }
        public int Width { get; set; }
        public int Margin { get; set; }
        public ArrowOrientation Orientation { get; set; }
        public string Path { get; set; }
        public double ArrowPosition { get; set; }
        public int ArrowWidth { get; set; }

        private void GeneratePath()
        {

            var path = string.Empty;

            if (Orientation == ArrowOrientation.BOTTOM)
            {
                // The arrow tip sits on the top edge at y 0. With the inner size 180 by 80, margin
                // 10 and ArrowWidth 10, this yields M 10,10 H 95 L 100,0 L 105,10 H 190 V 90 H 10
                // V 10. Width / 2 uses integer division, so an odd width of 181 still centres on
                // 90.
                path = NlsNeutral("M ") + Margin + NlsNeutral(",") + Margin + NlsNeutral(" H ") + (Margin + Width / 2 - ArrowWidth / 2) +
                              NlsNeutral(" L ") + (Margin + Width / 2) + NlsNeutral(",0") + NlsNeutral(" L ") + (Margin + Width / 2 + ArrowWidth / 2) +
                              NlsNeutral(",") + Margin + NlsNeutral(" H ") +
                              (Margin + Width) + NlsNeutral(" V ") + (Margin + Height) + NlsNeutral(" H ") + Margin + NlsNeutral(" V ") + Margin;
            }
            else if (Orientation == ArrowOrientation.LEFT)
            {
                // The tip points out of the right edge, to x = Margin + Width + Margin, which is
                // the full outer width: 200 in the example above, at y 50.
                path = NlsNeutral("M ") + Margin + NlsNeutral(",") + Margin + NlsNeutral(" H ") + (Margin + Width) + NlsNeutral(" V ") +
                           (Margin + Height / 2 - ArrowWidth / 2) + NlsNeutral(" L ") + (Margin + Width + Margin) +
                           NlsNeutral(",") + (Margin + Height / 2) + NlsNeutral(" L ") + (Margin + Width) + NlsNeutral(",") +
                           (Margin + Height / 2 + ArrowWidth / 2) + NlsNeutral(" V ") + (Margin + Height) + NlsNeutral(" H ") + Margin +
                           NlsNeutral(" V ") + Margin;

            }
            else if (Orientation == ArrowOrientation.TOP)
            {
                // The tip points down to y = Margin + Height + Margin, the full outer height. The
                // outline runs clockwise and passes the arrow's right base point first.
                path = NlsNeutral("M ") + Margin + NlsNeutral(",") + Margin + NlsNeutral(" H ") + (Margin + Width) + NlsNeutral(" V ") +
                              (Margin + Height) + NlsNeutral(" H ") + (Margin + Width / 2 + ArrowWidth / 2) +
                              NlsNeutral(" L ") + (Margin + Width / 2) + NlsNeutral(",") + (Margin + Height + Margin) + NlsNeutral(" L ") +
                              (Margin + Width / 2 - ArrowWidth / 2) + NlsNeutral(",") + (Margin + Height) + NlsNeutral(" H ") + Margin
                              + NlsNeutral(" V ") + Margin;
            }
            else if (Orientation == ArrowOrientation.RIGHT)
            {
                // The tip sits at x 0 on the left edge, at mid height. Any orientation other than
                // these four leaves Path as an empty string.
                path = NlsNeutral("M ") + Margin + NlsNeutral(",") + Margin + NlsNeutral(" H ") + (Margin + Width) + NlsNeutral(" V ") +
                              (Margin + Height) + NlsNeutral(" H ") + Margin + NlsNeutral(" V ") + (Margin + Height / 2 + ArrowWidth / 2) + NlsNeutral(" L ") +
                              0 + NlsNeutral(",") + (Margin + Height / 2) + NlsNeutral(" L ") + Margin + NlsNeutral(",") + (Margin + Height / 2 - ArrowWidth / 2) + NlsNeutral(" V ") +
                              Margin;
            }

            Path = path;
        }

    }
}
