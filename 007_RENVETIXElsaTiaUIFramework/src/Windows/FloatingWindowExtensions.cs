using System.Windows;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

/// <summary>
/// Helpers for the windows that show floating items.
/// </summary>
internal static class FloatingWindowExtensions
{
    /// <summary>
    /// Puts the window above the other windows without making it stay on top: a minimized window
    /// is restored, and toggling Topmost raises it in the z-order.
    /// </summary>
    public static void BringToFront(Window window)
    {
        if (window.WindowState == WindowState.Minimized)
        {
            window.WindowState = WindowState.Normal;
        }

        window.Topmost = true;
        window.Topmost = false;
    }

    /// <summary>
    /// Hands the window's current place and size to the item, so that it floats there again next
    /// time.
    /// </summary>
    public static void StorePosition(this Window window, IFloatableItem item)
    {
        item.SetFloatingPosition(FloatingPosition.FromWindow(window));
    }
}
