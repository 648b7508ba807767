/*
 * Menu whose border corners are rounded to 4 when RegistryHelper reports Windows 11 and square
 * otherwise. The radius is chosen once in the constructor and applied when the template is
 * applied.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class RoundedMenu : Menu
    {
        private double ButtonRadius = 1;

        public RoundedMenu()
        {
            if (RegistryHelper.IsRunningOnWindows11())
            {
                ButtonRadius = 4; // Or any other radius you want for Windows 11
            }
            else
            {
                ButtonRadius = 0; // Default radius for pre-Windows 11
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            // If no Border is found, the template's own corner radius stays unchanged.
            var border = this.GetChildOfType<Border>();
            if (border != null)
            {
                border.CornerRadius = new CornerRadius(ButtonRadius);
            }
        }
    }
}
