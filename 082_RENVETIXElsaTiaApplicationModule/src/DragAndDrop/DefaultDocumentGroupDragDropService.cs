/*
 * Gives document-group targets the same default drop handling as documents. The merit is Fallback
 * only when DefaultDropHelper accepts the parameters and Uncapable otherwise, and execution passes
 * the session and parameters unchanged to that helper.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public class DefaultDocumentGroupDragDropService : DocumentGroupDragDropService
{
    public DefaultDocumentGroupDragDropService(ProjectUiSession session) : base(session)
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
