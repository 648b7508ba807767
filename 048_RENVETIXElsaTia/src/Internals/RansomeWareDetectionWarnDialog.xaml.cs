/*
 * Code-behind for a dialog content control; its constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// Interaction logic for RansomeWareDetectionWarnDialog.xaml
    /// </summary>
    public partial class RansomeWareDetectionWarnDialog : DialogContentUserControl
    {
        public RansomeWareDetectionWarnDialog()
        {
            InitializeComponent();
        }
    }
}
