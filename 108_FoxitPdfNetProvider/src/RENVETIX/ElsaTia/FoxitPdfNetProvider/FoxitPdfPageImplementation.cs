using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.PDF;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows;
using foxit.common;
using foxit.common.fxcrt;
using foxit.pdf;
using foxit.pdf.graphics;
using WpfSize = System.Windows.Size;

namespace RENVETIX.ElsaTia.FoxitPdfNetProvider
{
    /// <summary>
    /// A page provided by Foxit.PDF.Net
    /// </summary>
    internal class FoxitPdfPageImplementation: IPdfPageImplementation, IDisposable
    {

        /// <summary>
        /// Inverse of the rotation mapping in the document class; unknown values map to no
        /// rotation.
        /// </summary>
        internal static Rotation GetRotationValue(PdfPageRotation rotation) => rotation switch
        {
            PdfPageRotation.Rotate0 => foxit.common.Rotation.e_Rotation0,
            PdfPageRotation.Rotate90 => foxit.common.Rotation.e_Rotation90,
            PdfPageRotation.Rotate180 => foxit.common.Rotation.e_Rotation180,
            PdfPageRotation.Rotate270 => foxit.common.Rotation.e_Rotation270,
            _ => foxit.common.Rotation.e_Rotation0
        };

        /// <summary>
        /// Gets the height. The height of the PDF page (PDF units; -roughly-, 1/72 inch).
        /// </summary>
        /// <value>The height.</value>
        public Double Height { get; }

        /// <summary>
        /// Gets the width. The width of the PDF page (PDF units; -roughly-, 1/72 inch).
        /// </summary>
        /// <value>The width.</value>
        public Double Width { get; }

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public Int32 Number { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</value>
        public Boolean IsLoaded => NativePage != null && NativePage.IsParsed();

        /// <summary>
        /// Gets the rotation.
        /// </summary>
        /// <value>The rotation.</value>
        public PdfPageRotation Rotation { get; }

        /// <summary>
        /// Gets the media box. The media box defines the boundaries of the physical medium on which
        /// the page is to be printed. It may include any extended area surrounding the finished
        /// page for bleed, printing marks, or other such purposes. It may also include areas close
        /// to the edges of the medium that cannot be marked because of physical limitations of the
        /// output device. Content falling outside this boundary can safely be discarded without
        /// affecting the meaning of the PDF file.
        /// </summary>
        /// <value>The media box.</value>
        public System.Windows.Rect MediaBox { get; private set; }

        /// <summary>
        /// Gets the crop box. The crop box defines the region to which the contents of the page
        /// are to be clipped (cropped) when displayed or printed. Unlike the other boxes,
        /// the crop box has no defined meaning in terms of physical page geometry or intended use;
        /// it merely imposes clipping on the page contents.
        /// </summary>
        /// <value>The crop box.</value>
        public Rect CropBox { get; private set; }

        /// <summary>
        /// Gets or sets the native page.
        /// </summary>
        /// <value>The native page.</value>
        internal PDFPage NativePage { get; set; }

        /// <summary>
        /// The first read extracts the whole page text through GetText, so it needs a parsed native
        /// page.
        /// </summary>
        public Int32 TextLength
        {
            get
            {
                if (Text is null)
                {
                    _ = GetText();
                }

                return Text.Length;
            }
        }

        /// <summary>
        /// Created lazily by LoadText and released in Unload.
        /// </summary>
        private TextPage TextPage;
        /// <summary>
        /// Cached once extracted; Unload does not clear it, so the cached text outlives the native
        /// page.
        /// </summary>
        private String Text;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FoxitPdfPageImplementation"/> class.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="number">The number.</param>
        public FoxitPdfPageImplementation(PDFPage page, Int32 number, Double width, Double height, PdfPageRotation rotation)
        {
            NativePage = page;
            Number = number;
            Width = width;
            Height = height;
            Rotation = rotation;
            // Empty until Load reads the real boxes; MediaBox stays at its default until then.
            CropBox = new Rect(0, 0, 0, 0);
        }

        #endregion Constructor

        /// <summary>
        /// Loads this instance.
        /// </summary>
        public void Load()
        {
            // Parsing is progressive. The loop runs while the state is e_ToBeContinued, calling
            // Continue once per pass.
            var progressive = NativePage.StartParse(0, null, false);
            var state = Progressive.State.e_ToBeContinued;
            while (state == Progressive.State.e_ToBeContinued)
            {
                state = progressive.Continue();
            }

            var mediaBoxRect = NativePage.GetBox(PDFPage.BoxType.e_MediaBox);
            var cropBoxRect = NativePage.GetBox(PDFPage.BoxType.e_CropBox);

            // A page without a media box falls back to the size read from the page's basic info,
            // with its origin at 0,0.
            if (mediaBoxRect.IsEmpty())
            {
                mediaBoxRect = new RectF(0, 0, Convert.ToSingle(Width), Convert.ToSingle(Height));
            }

            // A missing crop box defaults to the media box, as PDF defines it.
            if (cropBoxRect.IsEmpty())
            {
                cropBoxRect = mediaBoxRect;
            }

            MediaBox = new Rect(
                new System.Windows.Point(mediaBoxRect.left, mediaBoxRect.top), 
                new System.Windows.Point(mediaBoxRect.right, mediaBoxRect.bottom));
            CropBox = new Rect(
                new System.Windows.Point(cropBoxRect.left, cropBoxRect.top), 
                new System.Windows.Point(cropBoxRect.right, cropBoxRect.bottom));

        }

        /// <summary>
        /// Unloads this instance.
        /// </summary>
        public void Unload()
        {
            // After Unload, NativePage is null; Load and the coordinate and render methods would
            // then fail on it.
            if (IsLoaded == false)
            {
                return;
            }

            NativePage.Dispose();
            NativePage = null;

            if (!(TextPage is null))
            {
                TextPage.Dispose();
                TextPage = null;
            }
        }

        /// <summary>
        /// Pages to device.
        /// </summary>
        /// <param name="deviceRect">The device rect.</param>
        /// <param name="pagePoint">The page point.</param>
        /// <returns>Point.</returns>
        public System.Windows.Point PageToDevice(System.Windows.Rect deviceRect, System.Windows.Point pagePoint)
        {
            // Non-finite input gives the origin rather than passing NaN or infinity to the native
            // matrix.
            if (pagePoint.X.IsInfinityOrNan() || pagePoint.Y.IsInfinityOrNan())
            {
                return new System.Windows.Point(0, 0);
            }

            // The device rect is rounded and then cast unchecked, so values outside the Int32
            // range wrap instead of throwing.
            var r = deviceRect.Round();
            var x = unchecked((Int32)r.X);
            var y = unchecked((Int32)r.Y);
            var width = unchecked((Int32)r.Width);
            var height = unchecked((Int32)r.Height);
            

            // Rotation is always 0 here; the page's own Rotation is not applied when mapping
            // points.
            using (var matrix = NativePage.GetDisplayMatrix(x, y, width, height, foxit.common.Rotation.e_Rotation0))
            {
                var pageX = Convert.ToSingle(pagePoint.X);
                var pageY = Convert.ToSingle(pagePoint.Y);

                matrix.TransformPoint(ref pageX, ref pageY);

                return new System.Windows.Point(pageX, pageY);
            }

        }

        /// <summary>
        /// Devices to page.
        /// </summary>
        /// <param name="deviceRect">The device rect.</param>
        /// <param name="devicePoint">The device point.</param>
        /// <returns>Point.</returns>
        public System.Windows.Point DeviceToPage(System.Windows.Rect deviceRect, System.Windows.Point devicePoint)
        {
            if (devicePoint.X.IsInfinityOrNan() || devicePoint.Y.IsInfinityOrNan())
            {
                return new System.Windows.Point(0, 0);
            }

            var r = deviceRect.Round();
            var x = unchecked((Int32)r.X);
            var y = unchecked((Int32)r.Y);
            var width = unchecked((Int32)r.Width);
            var height = unchecked((Int32)r.Height);

            using (var displayMatrix = NativePage.GetDisplayMatrix(x, y, width, height, foxit.common.Rotation.e_Rotation0))
            {
                // Builds the inverse of the display matrix, so this mapping undoes PageToDevice
                // for the same deviceRect.
                var pageMatrix = new Matrix2D();
                pageMatrix.SetReverse(displayMatrix);

                var pageX = Convert.ToSingle(devicePoint.X);
                var pageY = Convert.ToSingle(devicePoint.Y);
                pageMatrix.TransformPoint(ref pageX, ref pageY);

                return new System.Windows.Point(pageX, pageY);
            }
        }

        /// <summary>
        /// Renders the page.
        /// </summary>
        /// <param name="offsetX">The offset x.</param>
        /// <param name="offsetY">The offset y.</param>
        /// <param name="frameWidth">Width of the frame.</param>
        /// <param name="frameHeight">Height of the frame.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="buffer">The buffer.</param>
        /// <param name="options">The options.</param>
        public void Render( Int32 offsetX, Int32 offsetY, Int32 frameWidth, Int32 frameHeight, Int32 width, Int32 height,
            Byte[] buffer,  PdfPageRenderOption options)
        {
            // buffer must hold at least frameWidth * frameHeight * 4 bytes; the copy back fills
            // the whole buffer.
            var memory = Marshal.AllocHGlobal(buffer.Length);

            try
            {
                Render(offsetX, offsetY, frameWidth, frameHeight, width, height, memory, options);

                Marshal.Copy(memory, buffer, 0, buffer.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }

        /// <summary>
        /// Renders the page.
        /// </summary>
        /// <param name="offsetX">The offset x.</param>
        /// <param name="offsetY">The offset y.</param>
        /// <param name="frameWidth">Width of the frame.</param>
        /// <param name="frameHeight">Height of the frame.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="memory">The memory.</param>
        /// <param name="options">The options.</param>
        public void Render( Int32 offsetX, Int32 offsetY, Int32 frameWidth, Int32 frameHeight, Int32 width, Int32 height,
            IntPtr memory, PdfPageRenderOption options)
        {
            // The page is scaled to width by height at the given offset, and only the frame-sized
            // area is drawn into memory.
            using var matrix = NativePage.GetDisplayMatrix(offsetX, offsetY, width, height, foxit.common.Rotation.e_Rotation0);

            const Int32 bytesPerPixel = 4;
            // 32-bit ARGB with no row padding, so frameWidth 100 gives a stride of 400 bytes and
            // needs 400 * frameHeight bytes of memory.
            var stride = bytesPerPixel * frameWidth;

            // The bitmap wraps the caller's memory without copying it, so the memory must outlive
            // the bitmap and be large enough.
            var bitmap = new Bitmap(frameWidth, frameHeight, stride, PixelFormat.Format32bppArgb, memory);

            using (var gDestination = Graphics.FromImage(bitmap))
            {
                // Clearing to white first gives transparent areas of the page a white background
                // instead of leftover memory contents.
                gDestination.Clear(Color.White);
            }

            using var renderer = new Renderer(bitmap, false);
            renderer.SetClipRect(new RectI(offsetX, offsetY, frameWidth, frameHeight));
            var render = renderer.StartRender(NativePage, matrix, null);
        }

        private void LoadText()
        {
            if (TextPage != null)
            {
                return;
            }

            // The second argument is passed as 1 to the native text page constructor.
            TextPage = new TextPage(NativePage, 1);
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <returns>String.</returns>
        public String GetText()
        {
            if (!(Text is null))
            {
                return Text;
            }

            LoadText();

            // A page with no characters caches an empty string, so later calls return it without
            // asking the text page again.
            var count = TextPage.GetCharCount();
            if (count < 1)
            {
                Text = String.Empty;
                return Text;
            }

            // Characters the engine cannot return are stored as a zero-width space, so indexes
            // stay aligned with character positions.
            const Char nonCharachter = (Char)0x200B;

            var buffer = new Char[count];
            for (var i = 0; i < buffer.Length; ++i)
            {
                var c = TextPage.GetChars(i, 1);
                if (c != null)
                {
                    buffer[ i ] = c[ 0 ];
                }
                else
                {
                    buffer[ i ] = nonCharachter;
                }
            }

            Text = new String(buffer);

            return Text;
        }

        /// <summary>
        /// Gets the selection rectangles.
        /// </summary>
        /// <returns>Rect[].</returns>
        public Rect[] GetSelectionRectangles()
        {
            // LoadText guarantees TextPage exists even when Text is already cached but the text
            // page was released.
            if (Text is null)
            {
                LoadText();
            }

            // One rectangle per character, so result index i matches character index i in Text.
            var chars = TextLength;
            if (chars == 0)
            {
                return new System.Windows.Rect[0];
            }

            var result = new System.Windows.Rect[chars];

            for ( var i = 0; i < chars; ++i)
            {
                result[ i ] = GetSelectionRectangle(i);
            }
                   
            return result;
        }

        /// <summary>
        /// Gets the character rectangles.
        /// </summary>
        /// <returns>Rect[].</returns>
        public Rect[] GetCharacterRectangles()
        {
            return GetSelectionRectangles();
        }

        /// <summary>
        /// Gets the selection rectangles.
        /// </summary>
        /// <param name="startIndex">The start index.</param>
        /// <param name="count">The count.</param>
        /// <returns>Rect[].</returns>
        private Rect[] GetSelectionRectangles(Int32 startIndex, Int32 count)
        {
            var rectCount = TextPage.GetTextRectCount(startIndex, count);
            var result = new Rect[rectCount];

            for (int i = 0; i < rectCount; i++)
            {
                var rect = TextPage.GetTextRect(i);
                var topLeft = new System.Windows.Point(rect.left, rect.top);
                var bottomRight = new System.Windows.Point(rect.right, rect.bottom);
                result[ i ] = new System.Windows.Rect(topLeft, bottomRight);

            }

            return result;
        }

        /// <summary>
        /// A character with no rectangle yields an empty rect at the origin, which keeps the
        /// indexes aligned.
        /// </summary>
        private Rect GetSelectionRectangle(Int32 characterIndex)
        {
            var rectCount = TextPage.GetTextRectCount(characterIndex, 1);
            if (rectCount < 1)
            {
                return new Rect(0, 0, 0, 0);
            }

            var rect = TextPage.GetTextRect(0);
            return new Rect(rect.left, rect.top, rect.Width(), rect.Height());
        }

        /// <summary>
        /// Gets the annotations; this provider reads none from the engine, so the list is empty.
        /// </summary>
        /// <returns>The annotations.</returns>
        public List<PDFAnnotationModel> GetAnnotations() => new List<PDFAnnotationModel>();

        /// <summary>
        /// Gets the image rectangles.
        /// </summary>
        /// <returns>Rect[].</returns>
        public Rect[] GetImageRectangles()
        {
            var images = new List<Rect>();

            // A position of 0 means there are no image objects; the first image is read before the
            // loop because the loop only advances.
            long pos = NativePage.GetFirstGraphicsObjectPosition(GraphicsObject.Type.e_Image);
            if (pos == 0)
                return images.ToArray();

            GraphicsObject graphicsObject = NativePage.GetGraphicsObject(pos);
            var rect = graphicsObject.GetRect();
            images.Add(new Rect(rect.left, rect.top, rect.Width(), rect.Height()));

            do
            {
                pos = NativePage.GetNextGraphicsObjectPosition(pos, GraphicsObject.Type.e_Image);

                if ( pos != 0 )
                {
                    graphicsObject = NativePage.GetGraphicsObject(pos);
                    rect = graphicsObject.GetRect();
                    images.Add(new Rect(rect.left, rect.top, rect.Width(), rect.Height()));
                }
            } while (pos != 0);

            return images.ToArray();

        }


        #region IDisposable Support

        #region Boilerplate code

        // To detect redundant calls
        private Boolean disposedValue = false;

        ///<inheritdoc/>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Unload();
                }

                disposedValue = true;
            }
        }

        ///<inheritdoc/>
        public void Dispose() => Dispose(true);


        #endregion Boilerplate code

        #endregion IDisposable Support
   

    }
}
