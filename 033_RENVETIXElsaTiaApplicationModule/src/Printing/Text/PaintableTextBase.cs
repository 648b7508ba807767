/*
 * Groups paintable fragments into one text, and its GetSize combines the fragments' sizes
 * according to each fragment's own orientation.
 */
using System.Collections.Generic;
using System.Drawing;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Text
{
    public abstract class PaintableTextBase
    {
        protected PaintableTextBase()
        {
        }
    }
    public class PaintableText : PaintableTextBase
    {
        public IReadOnlyCollection<PaintableFragment> Fragments { get; }
        /// <summary>
        /// Vertical fragments stack: heights add and width is the maximum. Horizontal fragments
        /// line up: widths add and height is the maximum. For example, a horizontal 10x5 and 20x8
        /// give 30x8. An empty text gives 0x0.
        /// </summary>
        public Size GetSize(Unit unit)
        {
            Size totalSize = new Size(0, 0);
            foreach (PaintableFragment fragment in this.Fragments)
            {
                Size fragmentSize = fragment.GetSize(unit);
                if (fragment.OrientationVertical)
                {
                    totalSize = new Size(System.Math.Max(totalSize.Width, fragmentSize.Width), totalSize.Height + fragmentSize.Height);
                }
                else
                {
                    totalSize = new Size(totalSize.Width + fragmentSize.Width, System.Math.Max(totalSize.Height, fragmentSize.Height));
                }
            }
            return totalSize;
        }
        public PaintableText(params PaintableFragment[] paintableFragments)
        {
            // The given array is stored as it is, in drawing order.
            this.Fragments = paintableFragments;
        }
    }
}
