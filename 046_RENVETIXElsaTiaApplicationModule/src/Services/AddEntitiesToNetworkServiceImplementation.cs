/*
 * Adds the given entities to the network shown in the primary content, and does nothing when that
 * content is not a network view editor.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Services;

public class AddEntitiesToNetworkServiceImplementation : AddEntitiesToNetworkService
{
    protected override void InternalExecute(Parameters parameters)
    {
        if (parameters.PrimaryContent.Content is not NetworkViewEditor editor)
        {
            return;
        }

        editor.ViewModel.AddEntitiesToNetwork(parameters.Entities);
    }
}
