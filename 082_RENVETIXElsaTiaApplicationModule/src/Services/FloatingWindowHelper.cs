using System;
using System.Windows;
using System.Windows.Forms;
using RENVETIX.ElsaTia.UI;
using System.Windows.Media;
using Point = System.Drawing.Point;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
  /// <summary>
  /// Helper class for calculating the position of a floating window.
  /// </summary>
  internal class FloatingWindowHelper
  {
    internal static FloatingPosition FindFloatingPositionAtCursor(ProjectUiSession session, double minWidth, double minHeight)
    {
      // The DPI is read from the window handed to the callback, as the scale of the window the
      // floating one is opened in.
      DpiScale dpi = default;
      ((IUiServiceHost)session.MainWindow).UiService.ShowNativeDialog(win => dpi = VisualTreeHelper.GetDpi(win));
      var position = Cursor.Position;

      var screen = Screen.FromPoint(position);
      return FindFloatingPosition(screen, dpi, position, minWidth, minHeight);
    }

    /// <summary>
    /// Tries to find a floating position on the given screen. If the window (with the given width and height)
    /// does not fully fit onto the screen, it will be repositioned so that it fits.
    /// </summary>
    /// <param name="screen">The current screen.</param>
    /// <param name="dpi">DPI factor of the window in which the floating window is currently opened.</param>
    /// <param name="position">Absolute position of the point specified.</param>
    /// <param name="minWidth">The minimum WPF width of the floating window.</param>
    /// <param name="minHeight">The minimum WPF height of the floating window.</param>
    /// <returns>The floating position.</returns>
    private static FloatingPosition FindFloatingPosition(Screen screen, DpiScale dpi, Point position, double minWidth, double minHeight)
    {
      int left = position.X;
      int top = position.Y;
      // NaN sizes count as zero, so only the pointer position is clamped into the work area.
      int width = double.IsNaN(minWidth) ? 0 : (int) minWidth;
      int height = double.IsNaN(minHeight) ? 0 : (int) minHeight;
      // A zero DpiScale (callback never ran) skips all scaling, so coordinates stay in raw screen
      // pixels.
      var isPerMonitorAware = dpi.DpiScaleX > double.Epsilon;

      if (screen != null)
      {
        int currentWidth = width;
        int currentHeight = height;
        if (isPerMonitorAware)
        {
          // The Y size is also scaled by DpiScaleX, so both axes assume equal horizontal and
          // vertical scaling.
          currentWidth = (int)(currentWidth * dpi.DpiScaleX);
          currentHeight = (int)(currentHeight * dpi.DpiScaleX);
        }

        var workArea = new System.Windows.Int32Rect(screen.WorkingArea.X, screen.WorkingArea.Y,
          screen.WorkingArea.Width, screen.WorkingArea.Height);

        // Left and top must not lie beyond the left resp. upper border of the working area of the screen
        left = Math.Max(left, workArea.X);
        top = Math.Max(top, workArea.Y);

        int right = left + currentWidth;
        int bottom = top + currentHeight;
        int screenRightBorder = workArea.X + workArea.Width;
        int screenBottomBorder = workArea.Y + workArea.Height;

        // check position and adjust if necessary
        if (right > screenRightBorder)
        {
          // If the window is wider than the work area, Max keeps the left edge on screen and lets
          // the right edge overflow instead.
          left = Math.Max(screenRightBorder - currentWidth, workArea.X);
        }

        if (bottom > screenBottomBorder)
        {
          top = Math.Max(screenBottomBorder - currentHeight, workArea.Y);
        }
      }

      if (isPerMonitorAware)
      {
        // Converts device pixels back to WPF units, e.g. a left of 1500 at scale 1.5 becomes 1000.
        left = (int)(left / dpi.DpiScaleX);
        top = (int)(top / dpi.DpiScaleX);
      }

      // Without a screen the position is not clamped and an empty device name is passed on.
      string screenName = screen == null ? string.Empty : screen.DeviceName;
      return FloatingPosition.FromWpfCoordinates(left, top, width, height, screenName);
    }
  }
}
