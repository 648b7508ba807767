/*
 * Offers the shared default drop handling for document targets at the lowest priority. The service
 * reports Fallback merit when DefaultDropHelper can handle the parameters and Uncapable otherwise,
 * and execution passes the session and parameters straight to that helper.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public class DefaultDocumentDragDropService : DocumentDragDropService
{
    public DefaultDocumentDragDropService(ProjectUiSession session) : base(session)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (DefaultDropHelper.CanHandle(Session, parameters))
        {
            return ServiceMerit.Fallback;
        }

        return ServiceMerit.Uncapable;
    }

    protected override DragDropEffects? InternalExecute(Parameters parameters)
    {
        return DefaultDropHelper.Execute(Session, parameters);
    }
}
