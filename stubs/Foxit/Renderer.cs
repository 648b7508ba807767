// Stand-in for the Foxit PDF SDK's page renderer (foxit.common.Renderer). Rendering needs a PDF
// rasteriser, which is not here: this plain stand-in keeps the bitmap as the caller prepared it.
using System;
using foxit.common.fxcrt;
using foxit.pdf;

namespace foxit.common
{
    /// <summary>
    /// Draws pages into a bitmap.
    /// </summary>
    public class Renderer : IDisposable
    {
        private readonly System.Drawing.Bitmap Bitmap;
        private RectI ClipRect;

        /// <summary>
        /// Renders into the given bitmap.
        /// </summary>
        public Renderer(System.Drawing.Bitmap bitmap, bool option)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// Limits drawing to the given rectangle of the bitmap.
        /// </summary>
        public void SetClipRect(RectI clipRect)
        {
            ClipRect = clipRect;
        }

        /// <summary>
        /// Starts rendering the page with the given display matrix; the stand-in draws nothing and
        /// returns a finished operation.
        /// </summary>
        public Progressive StartRender(PDFPage page, Matrix2D matrix, object pause)
        {
            return new Progressive();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
        }
    }
}
