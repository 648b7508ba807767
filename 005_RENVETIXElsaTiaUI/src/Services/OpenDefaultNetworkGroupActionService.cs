/*
 * Acts as the default action for a network view group by opening the network view groups manager
 * on it.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services;

internal class OpenDefaultNetworkGroupActionService(ProjectUiSession session) : DefaultNetworkGroupActionService(session)
{
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // Always exact, with no check of the parameters.
        return new ServiceMerit(ServiceMerit.MeritEnum.Exact);
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // Wraps the group in manager parameters and ignores the result.
        _ = OpenNetworkViewGroupsManagerService.Execute(Session, new OpenManagerService.Parameters(parameters.NetworkViewGroup));
    }
}
