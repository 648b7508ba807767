/*
 * Picks the totals or the entity header template for a column header from its HeaderViewModel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    public class ColumnHeaderTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TotalsTemplate { get; set; }
        public DataTemplate HeaderTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            var vm = item as HeaderViewModel;
            // A header that is not a HeaderViewModel gets null, which lets WPF use its default
            // header display.
            if (vm == null)
                return null;

            if (vm.IsTotals)
                return TotalsTemplate;
            else
                return HeaderTemplate;
        }
    }
}
