using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    /// <summary>
    /// Represents a C# wrapper for the native FPDF_BITMAP.
    /// </summary>
    public class FpdfBitmap : IDisposable
    {
        /// <summary>
        /// Set once cleanup has run, so later Dispose calls do nothing.
        /// </summary>
        private bool Disposed;

        /// <summary>
        /// Create a Foxit SDK bitmap.
        /// </summary>
        public static FpdfBitmap Create( int width, int height, FoxitSdk3Provider.FpdfDIBFormat format, IntPtr scanLine, int stride )
        {
            // The caller's buffer and stride are handed to the engine as given. This wrapper never
            // frees that buffer. For BGRA at width 100 and height 50, a row is 400 bytes and the
            // buffer is 20000 bytes.
            var hBitmap = NativeMethods.FPDFBitmap_CreateEx(width, height, (int)format, scanLine, stride);

            return new FpdfBitmap( hBitmap, width, height, format, scanLine, stride );
        }

        /// <summary>
        /// Gets the native bitmap handle.
        /// </summary>
        internal FpdfBitmapHandle Handle { get; private set; }

        /// <summary>
        /// Gets the width of the bitmap in pixel.
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// Gets the height of the bitmap in pixel.
        /// </summary>
        public int Height { get; private set; }

        /// <summary>
        /// Gets the format of the bitmap.
        /// </summary>
        public FoxitSdk3Provider.FpdfDIBFormat Format { get; private set; }

        /// <summary>
        /// Gets the first scan line.
        /// </summary>
        internal IntPtr? FirstScanLine { get; private set; }

        /// <summary>
        /// Gets the stride of the bitmap.
        /// </summary>
        public int Stride { get; private set; }

        internal FpdfBitmap( FpdfBitmapHandle handle, int width, int height, FoxitSdk3Provider.FpdfDIBFormat format, IntPtr scanline, int stride )
        {
            Handle = handle;
            Width = width;
            Height = height;
            Format = format;
            // Stored only for reference; GetBuffer asks the engine instead of using this value.
            FirstScanLine = scanline;
            Stride = stride;
        }

        /// <summary>
        /// Color the bitmap.
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="alpha"></param>
        public void Fill( int red, int green, int blue, int alpha )
        {
            // Covers the whole bitmap, from (0,0) to (Width,Height).
            NativeMethods.FPDFBitmap_FillRect(Handle, 0, 0, Width, Height, red, green, blue, alpha);
        }

        /// <summary>
        /// Gets the first scanline of the bitmap (32 bit aligned).
        /// </summary>
        /// <returns></returns>
        public IntPtr GetBuffer()
        {
            // The pointer comes from the native bitmap, so it is only usable until the handle is
            // disposed.
            return NativeMethods.FPDFBitmap_GetBuffer(Handle);
        }

        /// <summary>
        /// IDisponse implementation.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
                return;

            // A null or invalid handle is skipped, so Dispose does not fail on a bitmap whose
            // creation returned no handle.
            if (Handle != null && !Handle.IsInvalid)
            {
                Handle.Dispose();
            }

            Disposed = true;
        }
    }
}
