/*
 * A Button subclass with no added code, for use in toolbars.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class ToolbarButton : Button
    {

        
        public ToolbarButton() : base() { ;}
    }
}
