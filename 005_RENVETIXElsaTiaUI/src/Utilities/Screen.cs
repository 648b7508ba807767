using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Utilities
{
    /// <summary>
    /// The monitor that shows a WPF window: its working area (device pixels, without the taskbar)
    /// and the DPI scale of the window on it.
    /// </summary>
    public sealed class Screen
    {
        private Screen(Rect workingArea, DpiScale dpiScale)
        {
            WorkingArea = workingArea;
            DpiScale = dpiScale;
        }

        /// <summary>
        /// The working area of the monitor in device pixels.
        /// </summary>
        public Rect WorkingArea { get; }

        /// <summary>
        /// The scale from WPF units to device pixels for the window.
        /// </summary>
        public DpiScale DpiScale { get; }

        /// <summary>
        /// Gets the monitor that shows the largest part of the window.
        /// </summary>
        public static Screen FromWindow(Window window)
        {
            var handle = new WindowInteropHelper(window).Handle;
            var area = System.Windows.Forms.Screen.FromHandle(handle).WorkingArea;
            return new Screen(new Rect(area.X, area.Y, area.Width, area.Height), VisualTreeHelper.GetDpi(window));
        }
    }
}
