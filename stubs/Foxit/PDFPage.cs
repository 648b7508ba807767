// Stand-in for the Foxit PDF SDK's page (foxit.pdf.PDFPage), written from part 108's callers:
// parsing, page boxes, the display matrix and the page's images. The page is read by PdfPig.
using System;
using System.Linq;
using foxit.common;
using foxit.common.fxcrt;
using foxit.pdf.graphics;
using UglyToad.PdfPig.Core;
using PigPage = UglyToad.PdfPig.Content.Page;

namespace foxit.pdf
{
    /// <summary>
    /// One page of a <see cref="PDFDoc"/>.
    /// </summary>
    public class PDFPage : IDisposable
    {
        /// <summary>
        /// Page boxes.
        /// </summary>
        public enum BoxType
        {
            e_MediaBox = 0,
            e_CropBox = 1
        }

        private readonly PDFDoc Document;
        private readonly int Index;
        private PigPage Parsed;

        internal PDFPage(PDFDoc document, int index)
        {
            Document = document;
            Index = index;
        }

        /// <summary>
        /// The page read by PdfPig, read on first use.
        /// </summary>
        internal PigPage Content => Parsed ?? Document.Document.GetPage(Index + 1);

        internal static Rotation ToRotation(int degrees)
        {
            switch (((degrees % 360) + 360) % 360)
            {
                case 90: return Rotation.e_Rotation90;
                case 180: return Rotation.e_Rotation180;
                case 270: return Rotation.e_Rotation270;
                default: return Rotation.e_Rotation0;
            }
        }

        /// <summary>
        /// Parses the page; the stand-in reads it at once and returns a finished operation.
        /// </summary>
        public Progressive StartParse(int flags, object pause, bool isReparse)
        {
            Parsed = Document.Document.GetPage(Index + 1);
            return new Progressive();
        }

        /// <summary>
        /// True once the page was parsed.
        /// </summary>
        public bool IsParsed()
        {
            return Parsed != null;
        }

        /// <summary>
        /// The page box in PDF page space.
        /// </summary>
        public RectF GetBox(BoxType boxType)
        {
            var box = boxType == BoxType.e_CropBox ? Content.CropBox.Bounds : Content.MediaBox.Bounds;
            return ToRectF(box);
        }

        internal static RectF ToRectF(PdfRectangle box)
        {
            return new RectF((float)box.Left, (float)box.Bottom, (float)box.Right, (float)box.Top);
        }

        /// <summary>
        /// The matrix from PDF page space to the device rectangle at (x, y) of the given size, with
        /// the page's crop box filling it, turned clockwise by the page's own rotation and the given
        /// one.
        /// </summary>
        public Matrix2D GetDisplayMatrix(int x, int y, int width, int height, Rotation rotate)
        {
            var box = Content.CropBox.Bounds;
            var boxWidth = box.Width == 0 ? 1 : box.Width;
            var boxHeight = box.Height == 0 ? 1 : box.Height;
            // u = (px - left) / boxWidth and v = (top - py) / boxHeight run from 0 to 1 over the box,
            // from the top left corner; each rotation places them in the device rectangle.
            var ua = 1 / boxWidth;
            var ue = -box.Left / boxWidth;
            var vd = -1 / boxHeight;
            var vf = box.Top / boxHeight;
            var turns = ((int)ToRotation(Content.Rotation.Value) + (int)rotate) % 4;
            switch (turns)
            {
                case 1:
                    // device x = x + (1 - v) * width, device y = y + u * height
                    return new Matrix2D(0, (float)(ua * height), (float)(-vd * width), 0,
                        (float)(x + width - vf * width), (float)(y + ue * height));
                case 2:
                    // device x = x + (1 - u) * width, device y = y + (1 - v) * height
                    return new Matrix2D((float)(-ua * width), 0, 0, (float)(-vd * height),
                        (float)(x + width - ue * width), (float)(y + height - vf * height));
                case 3:
                    // device x = x + v * width, device y = y + (1 - u) * height
                    return new Matrix2D(0, (float)(-ua * height), (float)(vd * width), 0,
                        (float)(x + vf * width), (float)(y + height - ue * height));
                default:
                    // device x = x + u * width, device y = y + v * height
                    return new Matrix2D((float)(ua * width), 0, 0, (float)(vd * height),
                        (float)(x + ue * width), (float)(y + vf * height));
            }
        }

        /// <summary>
        /// Position of the first object of the given kind, or 0 when there is none.
        /// </summary>
        public long GetFirstGraphicsObjectPosition(GraphicsObject.Type type)
        {
            return Content.GetImages().Any() ? 1 : 0;
        }

        /// <summary>
        /// Position of the object of the given kind after the one at the position, or 0 when there
        /// is none.
        /// </summary>
        public long GetNextGraphicsObjectPosition(long position, GraphicsObject.Type type)
        {
            return Content.GetImages().Count() > position ? position + 1 : 0;
        }

        /// <summary>
        /// The object at the position.
        /// </summary>
        public GraphicsObject GetGraphicsObject(long position)
        {
            var image = Content.GetImages().ElementAt((int)(position - 1));
            return new GraphicsObject(ToRectF(image.Bounds));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Parsed = null;
        }
    }
}
