/*
 * Acts as the default action for a memo group by opening the memo groups manager on it.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

internal class OpenDefaultMemoGroupActionService(ProjectUiSession session) : DefaultMemoGroupActionService(session)
{
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // Always returns an exact merit, whatever parameters it is given.
        return new ServiceMerit(ServiceMerit.MeritEnum.Exact);
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // Wraps the memo group in manager parameters and discards the result.
        _ = OpenMemoGroupsManagerService.Execute(Session, new OpenManagerService.Parameters(parameters.MemoGroup));
    }
}
