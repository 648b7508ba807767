/*
 * Renders an HTML document, or any object exposing IViewObject and IOleObject, into a bitmap, and
 * can PNG-encode the result to a stream. Content is first loaded through
 * DocumentHelper.ExecBlocking and zoomed so its logical width fills the bitmap width. The object
 * path then temporarily sets the OLE extent, draws through IViewObject.Draw onto a GDI+ bitmap's
 * device context, converts the bitmap to a WPF BitmapSource and restores the extent.
 * DrawOnMemoryBitmap is the shared core: one delegate draws and another consumes the finished
 * bitmap. ResizeBitmap rescales an existing BitmapSource on its own.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    public static class PreviewGenerator
    {
        #region Public Methods

        #region Save Preview from Document Content

        /// <summary>
        /// Returns false, writing nothing, when no bitmap could be produced; otherwise writes one
        /// PNG frame to stream.
        /// </summary>
        public static bool SavePreview(IDocumentContentAccessor document, int logicalWidth, int logicalHeight, int bitmapWidth,
                                       int bitmapHeight, int bitmapPPIX, int bitmapPPIY, DVASPECT aspect, Stream stream)
        {
            var bitmapSource = GeneratePreview(document, logicalWidth, logicalHeight, bitmapWidth, bitmapHeight, bitmapPPIX,
                                               bitmapPPIY, aspect);

            if (bitmapSource == null)
                return false;

            BitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            encoder.Save(stream);

            return true;
        }

        /// <summary>
        /// Loads the content and renders it inside the same blocking call, so the document still
        /// exists while it is drawn. Only the width ratio sets the zoom: logicalWidth 800 and
        /// bitmapWidth 1600 give a factor of 2.0. logicalWidth must be non-zero for that factor to
        /// be finite.
        /// </summary>
        public static BitmapSource GeneratePreview(IDocumentContentAccessor document, int logicalWidth, int logicalHeight,
                                                   int bitmapWidth, int bitmapHeight, int bitmapPPIX, int bitmapPPIY,
                                                   DVASPECT aspect)
        {
            Contract.RequiresNotNull(document, nameof(document));

            return
                DocumentHelper.ExecBlocking(
                                            helper =>
                                                helper.LoadDocument(document),
                                            helper =>
                                                {
                                                    var body = (IHTMLBodyElement)helper.Document.body;
                                                    // Turns off the body's scroll bars so they are not
                                                    // drawn into the preview.
                                                    body.scroll = @"no";

                                                    var zoomFactor = (double)bitmapWidth / logicalWidth;

                                                    // A factor of exactly 1 leaves the body style
                                                    // untouched.
                                                    if (zoomFactor != 1)
                                                    {
                                                        var style = (IHTMLStyle3)helper.Document.body.style;
                                                        style.zoom = zoomFactor;
                                                    }

                                                    // Passes the loaded document object on; the result
                                                    // is null if that object lacks IViewObject or
                                                    // IOleObject.
                                                    return
                                                        GeneratePreview(helper.Document, logicalWidth, logicalHeight, bitmapWidth,
                                                                        bitmapHeight, bitmapPPIX, bitmapPPIY, aspect);
                                                });
        }

        #endregion

        #region Save Preview from Document Object

        /// <summary>
        /// Same as the content overload, but starts from a document object that is already loaded.
        /// </summary>
        public static bool SavePreview(object document, int logicalWidth, int logicalHeight, int bitmapWidth,
                                       int bitmapHeight, int bitmapPPIX, int bitmapPPIY, DVASPECT aspect, Stream stream)
        {
            var bitmapSource = GeneratePreview(document, logicalWidth, logicalHeight, bitmapWidth, bitmapHeight, bitmapPPIX,
                                               bitmapPPIY, aspect);

            if (bitmapSource == null)
                return false;

            BitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            encoder.Save(stream);

            return true;
        }

        public static BitmapSource GeneratePreview(object document, int logicalWidth, int logicalHeight, int bitmapWidth,
                                                   int bitmapHeight, int bitmapPPIX, int bitmapPPIY, DVASPECT aspect)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // Stays null unless the process delegate runs. A failure at any stage (missing
            // interfaces, extent calls, HDC, Draw, HBITMAP) therefore returns null, and this
            // variable rather than the returned boolean carries the outcome.
            BitmapSource result = null;

            // Draws with lindex -1 into bounds of logicalWidth by logicalHeight, while the bitmap
            // itself is bitmapWidth by bitmapHeight.
            DrawOnMemoryBitmap(document, logicalWidth, logicalHeight, bitmapWidth, bitmapHeight, bitmapPPIX, bitmapPPIY,
                               aspect,
                               (viewObject, hdc) => viewObject.Draw((DVASPECT2)aspect, -1, IntPtr.Zero, null, IntPtr.Zero, hdc,
                                                                    new COMRECT(0, 0, logicalWidth, logicalHeight), null,
                                                                    IntPtr.Zero, 0).Succeeded,
                               bitmap =>
                                   {
                                       // GetHbitmap creates a new GDI bitmap that this code owns.
                                       // It is deleted in finally once WPF has built its own copy.
                                       var hbitmap = bitmap.GetHbitmap();

                                       if (hbitmap == IntPtr.Zero)
                                           return false;

                                       try
                                       {
                                           result = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap,
                                                                                                                 IntPtr.Zero,
                                                                                                                 Int32Rect.Empty,
                                                                                                                 null);
                                       }
                                       finally
                                       {
                                           NativeApi.DeleteObject(hbitmap);
                                       }

                                       return true;
                                   });


            return result;
        }

        /// <summary>
        /// Returns false without calling processDelegate in several cases: the object lacks either
        /// interface, an extent call fails, no HDC is obtained, or drawDelegate returns false.
        /// Otherwise it returns processDelegate's result. The extent is given in HIMETRIC, computed
        /// from the logical size and the bitmap's DPI.
        /// </summary>
        public static bool DrawOnMemoryBitmap(object document, int logicalWidth, int logicalHeight, int bitmapWidth,
                                              int bitmapHeight, int bitmapPPIX, int bitmapPPIY, DVASPECT aspect,
                                              Func<IViewObject, IntPtr, bool> drawDelegate, Func<Bitmap, bool> processDelegate)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(drawDelegate, nameof(drawDelegate));
            Contract.RequiresNotNull(processDelegate, nameof(processDelegate));

            var viewObject = document as IViewObject;

            if (viewObject == null)
                return false;

            var oleObject = document as IOleObject;

            if (oleObject == null)
                return false;

            // Size Handling


            var hiMetricWidth = ActiveXHelper.PixelsToHimetric(logicalWidth, bitmapPPIX);
            var hiMetricHeight = ActiveXHelper.PixelsToHimetric(logicalHeight, bitmapPPIY);

            // Saved first so the finally block can restore the previous extent. If reading it
            // fails, nothing has been changed yet, so the early return needs no restore.
            var originalSize = new RefSIZE();
            var result = oleObject.GetExtent(aspect, originalSize);


            if (result.Failed)
                return false;

            result = oleObject.SetExtent(aspect, new RefSIZE(hiMetricWidth, hiMetricHeight));

            if (result.Failed)
                return false;

            // Every exit after SetExtent succeeds passes through finally, including exceptions and
            // early returns. The restore's own result is not checked.
            try
            {
                using (var memoryBitmap = new Bitmap(bitmapWidth, bitmapHeight))
                {
                    // Sets the bitmap DPI to the same values used for the HIMETRIC conversion.
                    memoryBitmap.SetResolution(bitmapPPIX, bitmapPPIY);

                    using (var graphics = System.Drawing.Graphics.FromImage(memoryBitmap))
                    {
                        var hdc = graphics.GetHdc();

                        if (hdc == IntPtr.Zero)
                            return false;

                        try
                        {
                            if (!drawDelegate(viewObject, hdc))
                                return false;
                        }
                        finally
                        {
                            // Released in finally, so the device context is returned even if
                            // drawDelegate throws. This also happens before the Graphics is
                            // disposed and the bitmap is handed on.
                            graphics.ReleaseHdc(hdc);
                        }
                    }

                    return processDelegate(memoryBitmap);
                }
            }
            finally
            {
                result = oleObject.SetExtent(aspect, originalSize);
            }
        }

        /// <summary>
        /// Scales to exactly width by height without keeping the aspect ratio; for example, 200x100
        /// to 100x100 halves only the horizontal size. The source goes through an in-memory PNG to
        /// get a System.Drawing image, which is drawn bicubically over a transparent background and
        /// converted back. Returns null if no HBITMAP is created.
        /// </summary>
        public static BitmapSource ResizeBitmap(BitmapSource bitmapSource, int width, int height)
        {
            using (var ms = new MemoryStream())
            {
                BitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                encoder.Save(ms);
                // Rewinds so Image.FromStream reads from the start of the encoded data. The nested
                // usings keep the stream open for as long as the image exists.
                ms.Position = 0;

                using (var image = Image.FromStream(ms))
                {
                    // Uses the decoded image's pixel format for the target bitmap.
                    using (var memoryBitmap = new Bitmap(width, height, image.PixelFormat))
                    {
                        using (var graphics = System.Drawing.Graphics.FromImage(memoryBitmap))
                        {
                            graphics.Clear(Color.Transparent);

                            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                            graphics.DrawImage(image, 0, 0, width, height);
                        }

                        var hbitmap = memoryBitmap.GetHbitmap();

                        if (hbitmap == IntPtr.Zero)
                            return null;

                        try
                        {
                            var result = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap,
                                                                                                      IntPtr.Zero,
                                                                                                      Int32Rect.Empty,
                                                                                                      null);
                            return result;
                        }
                        finally
                        {
                            // Deleted after the BitmapSource is created, on both the success and
                            // exception paths.
                            NativeApi.DeleteObject(hbitmap);
                        }
                    }
                }
            }
        }


        #endregion

        #endregion
    }
}
