/*
 * Declares a toggle button with its own default style, while keeping ToggleButton's checked-state
 * behaviour.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class ToggleSwitchButton : ToggleButton
    {
        static ToggleSwitchButton()
        {
            // Points WPF's default style lookup at this type rather than at ToggleButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleSwitchButton), new FrameworkPropertyMetadata(typeof(ToggleSwitchButton)));
        }
    }
}
