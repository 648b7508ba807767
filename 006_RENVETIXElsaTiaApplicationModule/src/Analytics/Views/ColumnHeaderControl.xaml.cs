/*
 * Code-behind for the column header user control; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    /// <summary>
    /// Interaction logic for ColumnHeaderControl.xaml
    /// </summary>
    public partial class ColumnHeaderControl : UserControl
    {
        public ColumnHeaderControl()
        {
            InitializeComponent();
        }
    }


}
