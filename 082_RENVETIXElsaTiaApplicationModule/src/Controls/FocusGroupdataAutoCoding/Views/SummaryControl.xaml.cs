/*
 * The code-behind for the wizard's summary page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;

public partial class SummaryControl
{
    #region ctor
    public SummaryControl()
    {
        InitializeComponent();
    }
    #endregion
}
