// Stand-in for the Foxit PDF SDK's page content object (foxit.pdf.graphics.GraphicsObject), written
// from part 108's callers, which list a page's images and read their rectangles. Images are read
// from the file by PdfPig.
using foxit.common.fxcrt;

namespace foxit.pdf.graphics
{
    /// <summary>
    /// An object of a page's content.
    /// </summary>
    public class GraphicsObject
    {
        /// <summary>
        /// Kinds of content object.
        /// </summary>
        public enum Type
        {
            e_Image = 3
        }

        private readonly RectF Rect;

        internal GraphicsObject(RectF rect)
        {
            Rect = rect;
        }

        /// <summary>
        /// The object's bounding rectangle in PDF page space.
        /// </summary>
        public RectF GetRect()
        {
            return new RectF(Rect.left, Rect.bottom, Rect.right, Rect.top);
        }
    }
}
