/*
 * Code-behind for a XAML user control; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.License.Views;

public partial class LicenseAuthorizeDeviceFlowControl : UserControl
{
    public LicenseAuthorizeDeviceFlowControl()
    {
        InitializeComponent();
    }
}
