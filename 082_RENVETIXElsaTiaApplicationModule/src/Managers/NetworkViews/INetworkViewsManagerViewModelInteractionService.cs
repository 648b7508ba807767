/*
 * Adds network-view creation through a dialog client to the common manager service. The nullable
 * bool result can be true, false or null.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews
{
    public interface INetworkViewsManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        bool? Create(CreateDialogClient client);
    }
}
