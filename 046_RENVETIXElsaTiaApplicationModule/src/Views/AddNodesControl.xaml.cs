using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views;

/// <summary>
/// Allows the user to filter the results in the <see cref="AddNodeVM"/>
/// </summary>
public partial class AddNodesControl : UserControl, IProjectUiSessionAwareItem
{
    #region properties

    /// <summary>
    /// The auxiliary item that intercepts mouse events and directs them to this item
    /// </summary>
    public AuxiliaryItem? AuxiliaryItem { get; set; }

    /// <summary>
    /// Unlike the other pickers, the session is taken from the view model, so it is null until a
    /// DataContext of this type is set.
    /// </summary>
    ProjectUiSession? IProjectUiSessionAwareItem.Session => (DataContext as AddNodeVM)?.Session as ProjectUiSession;

    #endregion

    #region ctor

    /// <summary>
    /// Default ctor
    /// </summary>
    public AddNodesControl()
    {
        InitializeComponent();
    }

    #endregion
}
