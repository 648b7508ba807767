/*
 * Turns a survey table into a bitmap. LayOut places a preview control on a background plate of the
 * requested size and runs measure, arrange and layout at once, because the plate is not part of
 * any window. Render then draws that laid-out element into a frozen Pbgra32 bitmap, so LayOut must
 * run first with the same size.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    internal static class SurveyTableThumbnailRenderer
    {
        private const string BackgroundBrushKey = "DefaultBackgroundBrush";
        private const double DefaultDpi = 96;

        internal static FrameworkElement LayOut(DataTable table, Size size)
        {
            SurveyTablePreviewControl tableControl = new SurveyTablePreviewControl();
            tableControl.ShowTable(table);

            Border plate = new Border { Child = tableControl, Width = size.Width, Height = size.Height };
            plate.SetResourceReference(Border.BackgroundProperty, BackgroundBrushKey);

            plate.Measure(size);
            plate.Arrange(new Rect(size));
            plate.UpdateLayout();

            return plate;
        }

        internal static BitmapSource Render(FrameworkElement root, Size size, double dpiX, double dpiY)
        {
            // For example, a width of 200 at 144 dpi gives ceil(200 * 144 / 96) = 300 pixels.
            int pixelWidth = (int)Math.Ceiling(size.Width * dpiX / DefaultDpi);
            int pixelHeight = (int)Math.Ceiling(size.Height * dpiY / DefaultDpi);

            RenderTargetBitmap bitmap = new RenderTargetBitmap(pixelWidth, pixelHeight, dpiX, dpiY, PixelFormats.Pbgra32);
            bitmap.Render(root);
            // Freezing makes the bitmap immutable, so it can be handed to other threads.
            bitmap.Freeze();
            return bitmap;
        }
    }
}
