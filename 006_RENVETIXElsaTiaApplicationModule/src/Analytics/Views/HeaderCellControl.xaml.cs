/*
 * Code-behind for the header cell user control; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    /// <summary>
    /// Interaction logic for HeaderCellControl.xaml
    /// </summary>
    public partial class HeaderCellControl : UserControl
    {
        public HeaderCellControl()
        {
            InitializeComponent();
        }
    }
}
