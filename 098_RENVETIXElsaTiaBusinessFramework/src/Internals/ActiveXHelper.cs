/*
 * Converts between screen pixels and HIMETRIC units using the screen's logical DPI, and renders an
 * OLE view object into a WPF BitmapSource. The DPI is read once per axis and then shared by every
 * conversion. Most CreateImage overloads wrap a draw call in a DrawBitmap callback. The
 * extent-based overload reads the object's HIMETRIC extent, optionally transforms it and converts
 * it to pixels. The width/height overload then builds a 32-bit top-down DIB over an anonymous file
 * mapping, runs the callback on a memory DC and copies the mapping into the result. DrawDebugFrame
 * draws guide lines into such a mapping.
 */
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.Native;
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
    public static class ActiveXHelper
    {
        private const int HMperInch = 2540; // 1 inch = 2540 himetrics
        /// <summary>
        /// Cache flag: -1 means not read yet. If GetDC fails the field stays -1, that value is
        /// returned, and the next access tries again.
        /// </summary>
        private static int _LogPixelsX = -1; // number of logical pixels per inch
        private static int _LogPixelsY = -1; // number of logical pixels per inch

        /// <summary>
        /// Adding half the divisor rounds to nearest for non-negative input, e.g. 100 px at 96 dpi
        /// gives (254000 + 48) / 96 = 2646. Negative input truncates toward zero instead.
        /// logicalPixelsPerInch must be non-zero.
        /// </summary>
        public static int PixelsToHimetric(int pixels, int logicalPixelsPerInch)
            => (HMperInch * pixels + (logicalPixelsPerInch >> 1)) / logicalPixelsPerInch;
        /// <summary>
        /// Rounds the same way, so 2646 HIMETRIC at 96 dpi gives (254016 + 1270) / 2540 = 100, a
        /// round trip back to the pixel value above.
        /// </summary>
        public static int HimetricToPixels(int himetrics, int logicalPixelsPerInch)
            => (logicalPixelsPerInch * himetrics + (HMperInch >> 1)) / HMperInch;

        /// <summary>
        /// Reads LOGPIXELSX from the whole-screen DC on first access and caches it in _LogPixelsX.
        /// </summary>
        public static int LogicalPixelsPerInchX
        {
            get
            {
                // number of logical pixels per inch
                if (_LogPixelsX == -1)
                {
                    // get the screen DC
                    var hDC = NativeApi.GetDC(IntPtr.Zero);
                    // The DC is released right after the query, and only when it was obtained.
                    if (hDC != IntPtr.Zero)
                    {
                        // number of pixels per logical inch along the screen width
                        _LogPixelsX = NativeApi.GetDeviceCaps(new HandleRef(null, hDC), DeviceCapsIndex.LOGPIXELSX);

                        // release the screen DC
                        NativeApi.ReleaseDC(IntPtr.Zero, hDC);
                    }
                }
                return _LogPixelsX;
            }
        }

        /// <summary>
        /// Same lazy read as the X property, for LOGPIXELSY into _LogPixelsY.
        /// </summary>
        public static int LogicalPixelsPerInchY
        {
            get
            {
                // number of logical pixels per inch
                if (_LogPixelsY == -1)
                {
                    // get the screen DC
                    var hDC = NativeApi.GetDC(IntPtr.Zero);
                    if (hDC != IntPtr.Zero)
                    {
                        // number of pixels per logical inch along the screen height
                        _LogPixelsY = NativeApi.GetDeviceCaps(new HandleRef(null, hDC), DeviceCapsIndex.LOGPIXELSY);

                        // release the screen DC
                        NativeApi.ReleaseDC(IntPtr.Zero, hDC);
                    }
                }
                return _LogPixelsY;
            }
        }

        /// <summary>
        /// The reference-type overloads pass null through as null. The value-type overloads always
        /// return a new converted value.
        /// </summary>
        public static RefSIZE PixelsToHimetric(this RefSIZE size)
        {
            if (size == null) return null;
            return new RefSIZE(PixelsToHimetric(size.cx, LogicalPixelsPerInchX), PixelsToHimetric(size.cy, LogicalPixelsPerInchY));
        }

        public static SIZE PixelsToHimetric(this SIZE size)
        {
            return new SIZE(PixelsToHimetric(size.cx, LogicalPixelsPerInchX), PixelsToHimetric(size.cy, LogicalPixelsPerInchY));
        }

        /// <summary>
        /// Produces a RefSIZE whose cx and cy hold the converted x and y.
        /// </summary>
        public static RefSIZE PixelsToHimetric(this RefPOINT point)
        {
            if (point == null) return null;
            return new RefSIZE(PixelsToHimetric(point.x, LogicalPixelsPerInchX), PixelsToHimetric(point.y, LogicalPixelsPerInchY));
        }

        public static POINT PixelsToHimetric(this POINT point)
        {
            return new POINT(PixelsToHimetric(point.X, LogicalPixelsPerInchX), PixelsToHimetric(point.Y, LogicalPixelsPerInchY));
        }

        public static RefSIZE HimetricToPixels(this RefSIZE size)
        {
            if (size == null) return null;
            return new RefSIZE(HimetricToPixels(size.cx, LogicalPixelsPerInchX), HimetricToPixels(size.cy, LogicalPixelsPerInchY));
        }

        public static SIZE HimetricToPixels(this SIZE size)
        {
            return new SIZE(HimetricToPixels(size.cx, LogicalPixelsPerInchX), HimetricToPixels(size.cy, LogicalPixelsPerInchY));
        }

        public static RefPOINT HimetricToPixels(this RefPOINT point)
        {
            if (point == null) return null;
            return new RefPOINT(HimetricToPixels(point.x, LogicalPixelsPerInchX), HimetricToPixels(point.y, LogicalPixelsPerInchY));
        }

        public static POINT HimetricToPixels(this POINT point)
        {
            return new POINT(HimetricToPixels(point.X, LogicalPixelsPerInchX), HimetricToPixels(point.Y, LogicalPixelsPerInchY));
        }

        /// <summary>
        /// The identity matrix means the object's extent is used unchanged as the bitmap size.
        /// </summary>
        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle) => CreateImage(viewObject, mainWindowHandle, Matrix.Identity);

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, Matrix sizeTransform)
        {
            Contract.RequiresNotNull(viewObject, nameof(viewObject));
            // Draws the whole content into a rectangle matching the bitmap. The HRESULT it returns
            // decides whether an image is produced at all.
            return CreateImage(viewObject, mainWindowHandle, sizeTransform, new DrawBitmap((hdcMem, width, height) =>
            {
                var rcBitmap = new COMRECT(0, 0, width, height);
                return viewObject.Draw(DVASPECT2.DVASPECT_CONTENT, -1, IntPtr.Zero, null, hdcMem, hdcMem, rcBitmap, null, IntPtr.Zero, 0);
            }));
        }

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, int horizontalScrollOffset, int verticalScrollOffset)
            => CreateImage(viewObject, mainWindowHandle, Matrix.Identity, horizontalScrollOffset, verticalScrollOffset);

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, Matrix sizeTransform, int horizontalScrollOffset, int verticalScrollOffset)
            => CreateImage(viewObject, mainWindowHandle, sizeTransform, new DrawBitmap((hdcMem, width, height) =>
            {
                // Without an offset, the window origin and the object's extent are left untouched.
                if (horizontalScrollOffset == 0 && verticalScrollOffset == 0)
                {
                    var rcBitmap = new COMRECT(0, 0, width, height);
                    return viewObject.Draw(DVASPECT2.DVASPECT_CONTENT, -1, IntPtr.Zero, null, hdcMem, hdcMem, rcBitmap, null, IntPtr.Zero, 0);
                }
                POINT windOrg;
                // Shifts the logical origin so the point (offset x, offset y) lands at the
                // bitmap's top left. For example, width 800 with horizontal offset 200 draws
                // logical x 0..1000, of which 200..1000 appear as pixels 0..800.
                if (!NativeApi.SetWindowOrgEx(hdcMem, horizontalScrollOffset, verticalScrollOffset, out windOrg)) return HRESULT.E_FAIL;
                try
                {
                    var newSize = new RefSIZE(width + horizontalScrollOffset, height + verticalScrollOffset); // add scroll offset
                    var rcNew = new COMRECT(0, 0, newSize.cx, newSize.cy); // scroll offset already included
                    var oleObject = (IOleObject)viewObject;
                    // The current extent is saved so the finally block can restore it after
                    // drawing. If GetExtent or SetExtent fails, the method returns early and the
                    // extent is never restored.
                    RefSIZE oldSize = new RefSIZE();
                    var hr = oleObject.GetExtent(DVASPECT.DVASPECT_CONTENT, oldSize);
                    if (hr.Failed) return hr;
                    // SetExtent takes HIMETRIC, so only newSize is converted. rcNew stays in
                    // pixels because it addresses the DC.
                    newSize = newSize.PixelsToHimetric();
                    hr = oleObject.SetExtent(DVASPECT.DVASPECT_CONTENT, newSize);
                    if (hr.Failed) return hr;
                    try
                    {
                        hr = viewObject.Draw(DVASPECT2.DVASPECT_CONTENT, -1, IntPtr.Zero, null, hdcMem, hdcMem, rcNew, null, IntPtr.Zero, 0);
                        return hr;
                    }
                    finally
                    {
                        oleObject.SetExtent(DVASPECT.DVASPECT_CONTENT, oldSize);
                    }
                }
                finally
                {
                    // Puts back the origin saved by the first SetWindowOrgEx call, so the DC is
                    // unshifted even when drawing throws.
                    NativeApi.SetWindowOrgEx(hdcMem, windOrg.X, windOrg.Y, out windOrg);
                }
            }));

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, DrawBitmap drawAction) => CreateImage(viewObject, mainWindowHandle, Matrix.Identity, drawAction);

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, Matrix sizeTransform, DrawBitmap drawAction)
        {
            Contract.RequiresNotNull(viewObject, nameof(viewObject));
            Contract.RequiresNotNull(drawAction, nameof(drawAction));

            // The view object reports its extent in HIMETRIC. If that query fails, no image is
            // produced.
            RefSIZE size = new RefSIZE();
            if (viewObject.GetExtent(DVASPECT2.DVASPECT_CONTENT, -1, null, size).Failed)
                return null;
            // The transform is applied in HIMETRIC before conversion, so a scale of 2 doubles the
            // resulting pixel size.
            if (!sizeTransform.IsIdentity)
                size = RefSIZE.FromPoint(sizeTransform.Transform(size.ToPoint()));
            // For example, an extent of 2646 x 2646 at 96 dpi becomes a 100 x 100 pixel bitmap.
            size = size.HimetricToPixels();
            return CreateImage(viewObject, mainWindowHandle, size.cx, size.cy, drawAction);
        }

        public static BitmapSource CreateImage(IViewObject2 viewObject, IntPtr mainWindowHandle, int width, int height, DrawBitmap drawAction)
        {
            Contract.RequiresNotNull(viewObject, nameof(viewObject));
            Contract.RequiresNotNull(drawAction, nameof(drawAction));

            // Zero is rejected rather than passed to GetDC, where a zero handle selects the whole
            // screen.
            if (mainWindowHandle == IntPtr.Zero) throw new ArgumentOutOfRangeException(nameof(mainWindowHandle));

            // Empty sizes return null before anything is allocated.
            if (width < 1 || height < 1) return null;
            var bitmapSizeOptions = PixelFormats.Bgr32;
            // Bgr32 uses 4 bytes per pixel, so rows need no padding. For example, 800 x 600 gives
            // stride 3200 and a 1,920,000-byte mapping.
            int stride = width * 4;
            // The DIB's pixels live in this pagefile-backed mapping, so they survive the GDI
            // cleanup below and can still be read into the BitmapSource.
            IntPtr hDibSection = NativeApi.CreateFileMapping(NativeApi.INVALID_HANDLE_VALUE, IntPtr.Zero, Protect.PAGE_READWRITE, 0, (stride * height), null);
            if (hDibSection == IntPtr.Zero) throw new OutOfMemoryException("CreateFileMapping failed".NlsNeutral());

            try
            {
                // The window's DC only serves as the template for the compatible memory DC and the
                // DIB section.
                IntPtr screenDC = NativeApi.GetDC(mainWindowHandle);
                if (screenDC == IntPtr.Zero) return null;
                try
                {
                    IntPtr memDC = NativeApi.CreateCompatibleDC(screenDC);
                    if (memDC == IntPtr.Zero) return null;
                    try
                    {
                        BITMAPINFO dibInfo = new BITMAPINFO();
                        {
                            dibInfo.Header.biSize = Marshal.SizeOf(dibInfo.Header);
                            dibInfo.Header.biBitCount = 32; // 32 Bits per pixel
                            dibInfo.Header.biClrImportant = 0;
                            dibInfo.Header.biClrUsed = 0;
                            dibInfo.Header.biCompression = 0;
                            dibInfo.Header.biHeight = -height; // negative returns the bitmap with 0,0 at top left corner instead of bottom left
                            dibInfo.Header.biPlanes = 1;
                            dibInfo.Header.biWidth = width;
                            dibInfo.Header.biXPelsPerMeter = LogicalPixelsPerInchX;
                            dibInfo.Header.biYPelsPerMeter = LogicalPixelsPerInchY;
                        }
                        IntPtr ppvBits; // Contains a pointer to the bitmap’s bit values. This parameter cannot be NULL. (DIBSECTION)
                        // Section offset 0 means the pixels start at the beginning of the mapping.
                        // ppvBits is not used afterwards.
                        IntPtr hBitmap = NativeApi.CreateDIBSection(screenDC, ref dibInfo, DibUsage.DIB_RGB_COLORS, out ppvBits, hDibSection, 0);
                        if (hBitmap == IntPtr.Zero) return null; // could not create section
                        try
                        {
                            // Select bitmap into DC
                            IntPtr hOldBitmap = NativeApi.SelectObject(memDC, hBitmap);
                            try
                            {
                                // The DIB must stay selected into memDC while the callback draws.
                                // If the callback fails, null is returned, and the finally blocks
                                // still deselect the bitmap, delete it and free the DCs.
                                if (drawAction(memDC, width, height).Failed) return null;
                            }
                            finally
                            {
                                // Select previous bitmap back to DC
                                NativeApi.SelectObject(memDC, hOldBitmap);
                            }
                        }
                        finally
                        {
                            // Deleting a DIB section created over a caller-supplied mapping leaves
                            // that mapping and its pixels intact.
                            NativeApi.DeleteObject(hBitmap);
                        }
                    }
                    finally
                    {
                        NativeApi.DeleteDC(memDC);
                    }
                }
                finally
                {
                    NativeApi.ReleaseDC(mainWindowHandle, screenDC);
                }
                // Runs only after every GDI object is released and copies the pixels out of the
                // mapping. With Bgr32 the fourth byte of each pixel is ignored.
                return Imaging.CreateBitmapSourceFromMemorySection(hDibSection, width, height, bitmapSizeOptions, stride, 0);
            }
            finally
            {
                // The mapping handle is closed on every path, including the early null returns and
                // exceptions.
                NativeApi.CloseHandle(hDibSection);
            }
        }

        /// <summary>
        /// Maps the whole section writable and paints one-pixel black lines. Columns go at the left
        /// edge, the middle and the right edge; rows go at the top, the middle and the bottom.
        /// width, height and stride must describe the section's real layout.
        /// </summary>
        public static void DrawDebugFrame(IntPtr hDibSection, int width, int height, int stride)
        {
            if (hDibSection == IntPtr.Zero) return;
            if (width < 1 || height < 1 || stride < 4) return;
            IntPtr fileViewPtr = NativeApi.MapViewOfFileEx(hDibSection, FileMap.FILE_MAP_READ | FileMap.FILE_MAP_WRITE, 0, 0, IntPtr.Zero, IntPtr.Zero);
            if (fileViewPtr == IntPtr.Zero) return;
            try
            {
                const int black = unchecked((int)0xff000000);
                // Byte offset of a row's last pixel. With width 800 and stride 3200 the column
                // offsets are 0, 1600 (widthHalf = 400 * 4) and 3196.
                int stride4MinusStride = stride - 4;
                int widthHalf = width >> 1 << 2;
                int strideTimesHeight = stride * height;
                for (int row = 0; row < strideTimesHeight; row += stride)
                {
                    Marshal.WriteInt32(fileViewPtr, row, black);
                    Marshal.WriteInt32(fileViewPtr, row + widthHalf, black);
                    Marshal.WriteInt32(fileViewPtr, row + stride4MinusStride, black);
                }
                // From here on width counts bytes per row, so column steps through every pixel of
                // a row.
                width = width << 2;
                // The middle row index height / 2 - 1 is clamped to at least 0. For example,
                // height 600 gives row 299, and height 1 gives row 0.
                IntPtr heightHalfPtr = fileViewPtr + (MathExtensions.AtLeast(height / 2 - 1, 0) * stride);
                IntPtr heightMinusOnePtr = fileViewPtr + (height - 1) * stride;
                for (int column = 0; column < width; column = column + 4)
                {
                    Marshal.WriteInt32(fileViewPtr, column, black);
                    Marshal.WriteInt32(heightHalfPtr, column, black);
                    Marshal.WriteInt32(heightMinusOnePtr, column, black);
                }
            }
            finally
            {
                NativeApi.UnmapViewOfFile(fileViewPtr);
            }
        }

        /// <summary>
        /// The callback receives the memory DC with the DIB selected, plus the bitmap size in
        /// pixels. A failed HRESULT discards the image.
        /// </summary>
        public delegate HRESULT DrawBitmap(IntPtr hdc, int width, int height);
    }
}
