using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    /// <summary>
    /// A semantic domain on the printed report: its mark and name, then the given codes below.
    /// </summary>
    public class SemanticDomainControl : UserControl
    {
        public SemanticDomainControl(SemanticDomainDefinition definition, IEnumerable<CodeDefinition> codes)
        {
            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(new SemanticDomainIconControl(definition) { Margin = new Thickness(0, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center });
            header.Children.Add(new TextBlock { Text = definition.SemanticDomainName, FontWeight = FontWeights.Bold });

            var panel = new StackPanel();
            panel.Children.Add(header);
            panel.Children.Add(new ItemsControl { ItemsSource = codes, Margin = new Thickness(20, 2, 0, 0) });
            Content = panel;
        }
    }
}
