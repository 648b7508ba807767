/*
 * An empty DataTemplateSelector subclass, so it selects templates exactly as the WPF base class
 * does.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    public class SankeyNodeLabelTemplateSelector : DataTemplateSelector
    {
    }
}
