/*
 * Code-behind for a WPF user control whose constructor only loads the content defined in its XAML.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// Interaction logic for OpinionMiningItemControl.xaml
    /// </summary>
    public partial class OpinionMiningItemControl : UserControl
    {
        public OpinionMiningItemControl()
        {
            InitializeComponent();
        }
    }
}
