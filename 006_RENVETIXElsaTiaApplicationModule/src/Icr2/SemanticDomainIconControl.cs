using System.Windows.Controls;
using System.Windows.Shapes;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    /// <summary>
    /// The color mark of a semantic domain on the printed report.
    /// </summary>
    public class SemanticDomainIconControl : UserControl
    {
        public SemanticDomainIconControl(SemanticDomainDefinition definition)
        {
            Content = new Rectangle { Width = 12, Height = 12, Fill = definition.ColorBrush };
        }
    }
}
