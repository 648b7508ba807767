/*
 * Services a position table gets from its owner: saving the document, optionally inside a
 * caller-supplied work-unit context, and the edited-state check. It also supplies the project
 * session, UI service, DevExpress Document and WPF Dispatcher.
 */
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using System;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal interface IDocumentPositionTableOwner
    {
        DocumentSaveResult EnsureDocumentSaved();
        DocumentSaveResult EnsureDocumentSaved(Func<Func<WorkUnit, WorkUnit.WorkOutcome>, WorkUnit.WorkOutcome> workUnitContext);

        ProjectUiSession Session { get; }
        IUiService UiService { get; }
        bool IsDocumentEditedAndShouldBeSaved();
        Document GetRichEditDocument();
        Dispatcher Dispatcher { get; }
    }
}
