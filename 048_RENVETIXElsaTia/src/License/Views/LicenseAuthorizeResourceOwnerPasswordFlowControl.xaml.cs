/*
 * Code-behind for a XAML user control that loads its markup and, on load, moves keyboard focus to
 * the element named Username.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.License.Views;

public partial class LicenseAuthorizeResourceOwnerPasswordFlowControl : UserControl
{
    public LicenseAuthorizeResourceOwnerPasswordFlowControl()
    {
        InitializeComponent();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        Username.Focus();
    }
}
