/*
 * Picks RootTemplate for ReportOptionsSetViewModel items and OptionsTemplate for any other item,
 * null included; both templates are assigned from outside through the properties.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ElraVan.ReportOptions;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    public class OptionsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OptionsTemplate { get; set; }
        public DataTemplate RootTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ReportOptionsSetViewModel)
            {
                return RootTemplate;
            }
            return OptionsTemplate;
        }
    }
}
