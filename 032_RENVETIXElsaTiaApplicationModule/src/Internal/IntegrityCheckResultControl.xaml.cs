/*
 * Code-behind for a view showing an array of integrity check results, which the constructor stores
 * before loading the XAML so bindings can read them.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.IntegrityCheck;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal;

/// <summary>
/// Interaction logic for IntegrityCheckResultControl.xaml
/// </summary>
public partial class IntegrityCheckResultControl
{
    public IntegrityCheckResultControl()
    {
        InitializeComponent();
    }

    public IntegrityCheckResultControl(IntegrityCheckResult[] results)
    {
        IntegrityCheckResults = results;
        InitializeComponent();
    }

    public IntegrityCheckResult[] IntegrityCheckResults { get; set; }
}
