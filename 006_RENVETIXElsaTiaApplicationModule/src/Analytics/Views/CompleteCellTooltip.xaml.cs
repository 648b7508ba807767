/*
 * Code-behind for the full-cell tooltip user control; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    /// <summary>
    /// Interaction logic for CompleteCellTooltip.xaml
    /// </summary>
    public partial class CompleteCellTooltip : UserControl
    {
        public CompleteCellTooltip()
        {
            InitializeComponent();
        }
    }
}
