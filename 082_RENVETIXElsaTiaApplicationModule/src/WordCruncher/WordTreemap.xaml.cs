/*
 * Once the control has loaded, hands its treemap element to the view model, but only if the data
 * context is a WordTreemapViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Interaction logic for WordTreemap.xaml.
    /// </summary>
    public partial class WordTreemap : UserControl
    {
        public WordTreemap()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Any other data context, or none, leaves the view model without a control, so it
            // cannot subscribe to webview events or read selections.
            if (DataContext is WordTreemapViewModel wordTreemapViewModel)
            {
                wordTreemapViewModel.SetupTreemap(tmvControl);
            }
        }
    }
}
