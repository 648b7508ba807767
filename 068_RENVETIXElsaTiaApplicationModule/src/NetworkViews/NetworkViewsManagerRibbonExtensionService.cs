/*
 * Gives callers a non-generic entry point: Execute passes the session and view model to the base
 * generic Execute, with this abstract type as the type argument.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;

public abstract class NetworkViewsManagerRibbonExtensionService
    : ManagerRibbonExtensionService<NetworkViewsManagerViewModel>
{
    public static ManagerRibbonExtensionResult Execute(ProjectSession session, NetworkViewsManagerViewModel viewModel)
    {
        return Execute<NetworkViewsManagerRibbonExtensionService>(session, viewModel);
    }
}
