/*
 * Code-behind for the header tooltip user control, which loads its XAML and declares an empty
 * Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    /// <summary>
    /// Interaction logic for HeaderTooltipControl.xaml
    /// </summary>
    public partial class HeaderTooltipControl : UserControl
    {
        public HeaderTooltipControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
