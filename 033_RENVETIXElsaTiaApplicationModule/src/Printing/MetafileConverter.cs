/*
 * Records drawing code into an in-memory EMF+ metafile and can turn a metafile back into a
 * stand-alone Image. The WithMetafileGraphicsDo overloads create the metafile against a reference
 * device context, either the screen or a named printer. They then set up a high-quality Graphics
 * scaled to the chosen page unit, run the caller's drawing action on it, and return the recorded
 * metafile. CreateImageFromMetafile copies a metafile's bytes out through GDI and loads them into
 * a new Image.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
    using System;
    using System.Drawing.Printing;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    
    class MetafileConverter
    {

        [DllImport("gdi32.dll")]
        static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, string lpszFile);

        [DllImport("gdi32.dll")]
        static extern int DeleteEnhMetaFile(IntPtr hemf);
        
        [DllImport("gdi32")]
        static extern int GetEnhMetaFileBits(IntPtr hemf, int cbBuffer, byte[] lpbBuffer);

        [DllImport("gdi32")]
        static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        static extern bool DeleteDC([In] IntPtr hdc);
       
        [DllImport("user32.dll")]
        static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Screen-referenced variant whose frame and page units come from the two static fields
        /// below.
        /// </summary>
        internal static Metafile WithMetafileGraphicsDo(int width, int height, Action<Graphics> graphicsAction)
        {
            Metafile metafile;
            // The metafile records into the stream while the graphics below draws, so the stream
            // is left open and goes with the metafile.
            MemoryStream stream = new MemoryStream();
            using (Graphics graphics = Graphics.FromHwndInternal(System.IntPtr.Zero))
            {
                IntPtr handle = graphics.GetHdc();

                metafile = new Metafile(stream, handle, new RectangleF(0, 0, width, height), MetafileFrameUnitToBeUsed, EmfType.EmfPlusOnly);
                // GetHdc locks the Graphics until ReleaseHdc is called, so the context is released
                // before the reference Graphics is disposed.
                graphics.ReleaseHdc();
            }
            using (Graphics graphics = Graphics.FromImage(metafile))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                MetafileHeader metafileHeader = metafile.GetMetafileHeader();
                // Cancels the difference between the metafile's recorded resolution and the
                // drawing surface's. For example, a header DpiX of 192 on a 96-DPI surface gives
                // an x scale of 2.
                graphics.ScaleTransform(metafileHeader.DpiX / graphics.DpiX, metafileHeader.DpiY / graphics.DpiY);
                graphics.PageUnit = GraphicsUnitToBeUsed;

                graphicsAction(graphics);
            }
            return metafile;
        }

        /// <summary>
        /// Maps the caller's Unit to a frame unit and a graphics unit through
        /// DocumentUnitConverter, then passes both to the float overload.
        /// </summary>
        public static Metafile WithMetafileGraphicsDo(float width, float height, Action<Graphics> graphicsAction, Unit unit, string deviceName = null)
        {
            var metafileFrameUnit = DocumentUnitConverter.GetMetafileFrameUnit(unit);
            var graphicsUnit = DocumentUnitConverter.GetGraphicsUnit(unit);
            return WithMetafileGraphicsDo(width, height, graphicsAction, metafileFrameUnit, graphicsUnit, deviceName);
        }

        static readonly MetafileFrameUnit MetafileFrameUnitToBeUsed = MetafileFrameUnit.Document;
        /// <summary>
        /// Not readonly, so a change applies to every later call of the int overload.
        /// </summary>
        internal static GraphicsUnit GraphicsUnitToBeUsed = GraphicsUnit.Document;

        internal static Metafile WithMetafileGraphicsDo(float width, float height, Action<Graphics> graphicsAction, MetafileFrameUnit metafileFrameUnitToBeUsed, GraphicsUnit graphicsUnitToBeUsed, string deviceName = null)
        {
            Metafile metafile;
            // As in the int overload, the stream is left open for the metafile to record into.
            MemoryStream stream = new MemoryStream();
            IntPtr dc = IntPtr.Zero;
            // A printer name gets a printer device context, so the metafile is recorded against
            // that printer. A null or empty name, or a CreateDC failure returning zero, falls back
            // to the screen below.
            if (!string.IsNullOrEmpty(deviceName))
                dc = CreateDC(null, deviceName, null, IntPtr.Zero);

            Graphics referenceGraphics = null;
            if (dc == IntPtr.Zero)
            {
                referenceGraphics = Graphics.FromHwndInternal(System.IntPtr.Zero);
                dc = referenceGraphics.GetHdc();
            }

            try
            {
                metafile = new Metafile(stream, dc, new RectangleF(0, 0, width, height), metafileFrameUnitToBeUsed, EmfType.EmfPlusOnly);
            }
            finally
            {
                // Exactly one of the two contexts exists here. The screen one belongs to
                // referenceGraphics and goes with its Dispose; the printer one was created with
                // CreateDC and must be freed with DeleteDC.
                if (referenceGraphics != null)
                    referenceGraphics.Dispose();
                else
                    DeleteDC(dc);
            }
            // Same drawing setup as the int overload, but the page unit comes from the caller.
            using (Graphics graphics = Graphics.FromImage(metafile))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                MetafileHeader metafileHeader = metafile.GetMetafileHeader();
                graphics.ScaleTransform(metafileHeader.DpiX / graphics.DpiX, metafileHeader.DpiY / graphics.DpiY);
                graphics.PageUnit = graphicsUnitToBeUsed;

                graphicsAction(graphics);
            }
            return metafile;
        }

        /// <summary>
        /// The first GetEnhMetaFileBits call, with no buffer, returns the byte count needed; the
        /// second fills a buffer of that size. The handle is deleted before the result is checked,
        /// so it is freed on both paths. After GetHenhmetafile the metafile passed in can no longer
        /// be used. A short copy returns null.
        /// </summary>
        public static Image CreateImageFromMetafile(System.Drawing.Imaging.Metafile metafile)
        {
            IntPtr enhMetaFile = metafile.GetHenhmetafile();
            int size = GetEnhMetaFileBits(enhMetaFile, 0, null);
            byte[] buffer1 = new byte[size];
            int bits = GetEnhMetaFileBits(enhMetaFile, size, buffer1);
            DeleteEnhMetaFile(enhMetaFile);
            if (bits != size)
            {
                return null;
            }
            Image image = null;
            // The stream must stay open for the image's lifetime, as GDI+ may read from it later.
            Stream stream = new MemoryStream(buffer1);
            // Loads the copied bytes as a new image that does not depend on the handle deleted
            // above.
            image = Image.FromStream(stream);
            return image;
        }
    }
}
