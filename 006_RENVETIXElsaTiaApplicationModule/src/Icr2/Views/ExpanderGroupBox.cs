using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    /// <summary>
    /// A group box whose content can be collapsed under its header.
    /// </summary>
    public class ExpanderGroupBox : Expander
    {
    }
}
