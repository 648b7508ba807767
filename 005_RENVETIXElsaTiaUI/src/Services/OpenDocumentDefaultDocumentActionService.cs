/*
 * Acts as the default action for a document by opening it through OpenDocumentService with the
 * caller's source and UI service.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services;

internal class OpenDocumentDefaultDocumentActionService(ProjectUiSession session) : DefaultDocumentActionService(session)
{
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // Always reports an exact merit, whatever parameters it is given.
        return new ServiceMerit(ServiceMerit.MeritEnum.Exact);
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // With this open mode, a document that is already open is returned and activated, and a
        // new one is opened only otherwise. The result is discarded.
        _ = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters()
        {
            Source = parameters.Source,
            UiService = parameters.UiService,
            OpenMode = OpenDocumentService.OpenMode.OpenNewOrReturnExistingAndActivate,
        });
    }
}
