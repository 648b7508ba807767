using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// Closing of a popup whose open/closed state a toggle button displays:
    /// a press outside both closes the popup by unchecking the toggle, so its
    /// checked state stays a faithful display.
    /// </summary>
    internal static class SurveyDropDown
    {
        /// <summary>
        /// Wires the close-on-press-outside behaviour to a popup and the
        /// toggle button that opens it: while the popup is open, pressing
        /// anywhere in the window outside the popup and the button unchecks
        /// the button.
        /// </summary>
        internal static void CloseWhenClickedOutside(Popup popup, ToggleButton button)
        {
            if (popup == null || button == null)
            {
                return;
            }

            // One handler instance is used for adding and removing, so removing on close detaches
            // exactly what opening attached.
            MouseButtonEventHandler onWindowMouseDown = (sender, e) =>
            {
                if (!popup.IsOpen)
                {
                    return;
                }
                DependencyObject origin = e.OriginalSource as DependencyObject;
                if (IsWithin(origin, popup.Child) || IsWithin(origin, button))
                {
                    return;
                }

                // Unchecking the toggle, rather than closing the popup directly, keeps the
                // button's checked state matching the popup, assuming the two are bound.
                button.IsChecked = false;
            };

            popup.Opened += (sender, e) =>
            {
                Window window = Window.GetWindow(button);
                // Handled events are listened to as well, so a press on a control that handles its
                // own mouse input still closes the popup.
                window?.AddHandler(FrameworkElement.PreviewMouseDownEvent, onWindowMouseDown, true);
            };

            popup.Closed += (sender, e) =>
            {
                Window window = Window.GetWindow(button);
                // The window is looked up again on close; if the button has moved to another
                // window, the handler stays on the first one.
                window?.RemoveHandler(FrameworkElement.PreviewMouseDownEvent, onWindowMouseDown);
            };
        }

        /// <summary>
        /// Whether a source is the ancestor or lies below it, walking visual
        /// parents and falling back to logical ones where the visual tree ends.
        /// </summary>
        private static bool IsWithin(DependencyObject source, DependencyObject ancestor)
        {
            if (ancestor == null)
            {
                return false;
            }
            while (source != null)
            {
                if (ReferenceEquals(source, ancestor))
                {
                    return true;
                }
                // Popup content has no visual parent across the popup boundary, so the logical
                // parent bridges from the popup's child back to the popup.
                DependencyObject parent = source is Visual || source is Visual3D ? VisualTreeHelper.GetParent(source) : null;
                source = parent ?? LogicalTreeHelper.GetParent(source);
            }
            return false;
        }
    }
}
