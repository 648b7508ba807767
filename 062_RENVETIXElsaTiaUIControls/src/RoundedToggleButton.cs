/*
 * Toggle button that rounds its template border to 4 on systems RegistryHelper reports as Windows
 * 11 and leaves it square otherwise. The radius is picked in the constructor, so the initial value
 * of 1 is always replaced.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class RoundedToggleButton : ToggleButton
    {
        private double ButtonRadius = 1;

        public RoundedToggleButton()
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
            
            // Looked up after base.OnApplyTemplate, so the Border comes from the applied template;
            // if none is found, nothing changes.
            var border = this.GetChildOfType<Border>();
            if (border != null)
            {
                border.CornerRadius = new CornerRadius(ButtonRadius);
            }
        }
    }
}
