/*
 * Code-behind that only loads the control's XAML markup on construction.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

partial class DirectoryPathPreferenceControl
{
    public DirectoryPathPreferenceControl()
    {
        InitializeComponent();
    }
}
