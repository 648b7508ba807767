/*
 * Code-behind for the bar chart user control; its constructor only loads the layout defined in
 * XAML.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// Interaction logic for BarChart.xaml
    /// </summary>
    public partial class BarChart : UserControl
    {
        public BarChart()
        {
            InitializeComponent();
        }
    }
}
