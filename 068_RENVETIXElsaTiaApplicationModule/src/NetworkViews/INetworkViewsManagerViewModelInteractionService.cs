/*
 * Network view manager interaction for creation, list refresh and sort name.
 */
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;

public interface INetworkViewsManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    bool Create(CreateDialogClient client);

    void RefreshList();

    string ActiveSortPropertyName { get; }
}
