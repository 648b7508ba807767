/*
 * Toolbar toggle button that adds a CheckedImagePath dependency property next to the inherited
 * ImagePath, with no behavior of its own.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarSwitchButton : ToolbarToggleButton
    {
        public string CheckedImagePath
        {
            get => (string)GetValue(CheckedImagePathProperty);
            set => SetValue(CheckedImagePathProperty, value);
        }

        public static readonly DependencyProperty CheckedImagePathProperty =
            DependencyProperty.Register(nameof(CheckedImagePath), typeof(string), typeof(ToolbarSwitchButton));
    }
}
