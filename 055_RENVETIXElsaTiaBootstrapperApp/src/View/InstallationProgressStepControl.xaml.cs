/*
 * Code-behind for the installation progress step that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.BootstrapperApp.View
{
    /// <summary>
    /// Interaction logic for InstallationProgressStepControl.xaml
    /// </summary>
    public partial class InstallationProgressStepControl : UserControl
    {
        public InstallationProgressStepControl()
        {
            InitializeComponent();
        }

    }
}
