/*
 * A MenuItem subclass that adds no behavior in code; anything it does beyond a plain MenuItem
 * comes from its partial class.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class InactiveToolbarMenuItem : MenuItem
    {
        public InactiveToolbarMenuItem() : base() { }
    }
}
