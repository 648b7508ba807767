/*
 * A MenuItem subclass used in toolbars, with no code beyond its constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class ToolbarMenuItem : MenuItem
    {
        public ToolbarMenuItem() : base() { ;}
    }
}
