/*
 * Acts as the default action for a document group by opening the document groups manager for that
 * group.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services;

internal class OpenDefaultDocumentGroupActionService(ProjectUiSession session) : DefaultDocumentGroupActionService(session)
{
    /// <summary>
    /// Always reports an exact merit, whatever parameters it is given.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return new ServiceMerit(ServiceMerit.MeritEnum.Exact);
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // Wraps the group in manager parameters and discards the result.
        _ = OpenDocumentGroupsManagerService.Execute(Session, new OpenManagerService.Parameters(parameters.DocumentGroup));
    }
}
