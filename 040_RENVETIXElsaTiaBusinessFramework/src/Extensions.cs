/*
 * Fills a WriteableBitmap with one color by building a full-size pixel array and writing it over
 * the whole bitmap in a single call.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF
{
    public static class Extensions
    {
        public static void Erase(this WriteableBitmap bitmap, uint color)
        {
            // There is one uint per pixel, so each entry is a whole 32-bit pixel; a 10 x 20 bitmap
            // needs 200 entries.
            var pixels = new uint[bitmap.PixelHeight * bitmap.PixelWidth];
            for (var index = 0; index < pixels.Length; index++)
            {
                pixels[index] = color;
            }

            bitmap.WritePixels(new Int32Rect(0, 0, bitmap.PixelWidth, bitmap.PixelHeight), pixels, bitmap.BackBufferStride, 0);
        }
    }
}
