/*
 * Declares a button whose look comes from a default style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class StatusBarButton : ButtonBase
    {
        static StatusBarButton()
        {
            // Without this override, the control would use ButtonBase's default style instead of
            // its own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(StatusBarButton), new FrameworkPropertyMetadata(typeof(StatusBarButton)));
        }
    }
}
