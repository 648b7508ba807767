/*
 * A Separator that indents itself 22 units from the left when constructed; a Margin set afterwards
 * replaces this indent.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class ToolbarSeperator : Separator
    {
        public ToolbarSeperator()
        {
            Margin = new Thickness(22, 0, 0, 0);
        }
    }
}
