/*
 * Lets file-system paths be dropped onto a document target by delegating to the application-level
 * add-files service. Merit and execution are forwarded with the session, data, link flag,
 * validate-only flag and UI service, so a drop here adds documents the same way an application
 * drop does; the target document is not used.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public class AddFilesDocumentDragDropService : DocumentDragDropService
{
    public AddFilesDocumentDragDropService(ProjectUiSession session) : base(session)
    {
    }


    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return AddFilesApplicationDragDropService.QueryMerit(((DragDropServiceParameters<Document?>)parameters).Data);
    }


    protected override DragDropEffects? InternalExecute(Parameters parameters)
    {
        return AddFilesApplicationDragDropService.Execute(Session, ((DragDropServiceParameters<Document?>)parameters).Data, IsLinked(parameters), ((DragDropServiceParameters<Document?>)parameters).ValidateOnly, ((DragDropServiceParameters<Document?>)parameters).UiService);
    }
}
