using System;
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Utilities
{
    /// <summary>
    /// Helpers for WPF elements.
    /// </summary>
    public static class UiUtils
    {
        /// <summary>
        /// Rounds a size to whole device pixels of the visual's DPI, as WPF's layout rounding does
        /// (each dimension is scaled to device pixels, rounded and scaled back).
        /// </summary>
        public static Size RoundLayoutSize(Visual visual, Size size)
        {
            DpiScale dpi = VisualTreeHelper.GetDpi(visual);
            return new Size(RoundLayoutValue(size.Width, dpi.DpiScaleX), RoundLayoutValue(size.Height, dpi.DpiScaleY));
        }

        private static double RoundLayoutValue(double value, double dpiScale)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || dpiScale <= 0)
            {
                return value;
            }

            double rounded = Math.Round(value * dpiScale) / dpiScale;
            return double.IsNaN(rounded) || double.IsInfinity(rounded) ? value : rounded;
        }
    }
}
