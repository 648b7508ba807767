/*
 * Handles drops of file-system paths (the FileDrop format) by turning them into document-adding
 * work for the session. QueryMerit rates any non-empty path list as Normal and anything else as
 * Uncapable. Execute repeats that check, answers a validate-only request with Link or Copy, and
 * otherwise queues the adding on the session dispatcher, so it returns the effect before any
 * document is added. The static members are also used by the document-level drop service.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

using System.Collections.Generic;
using System.IO;
using System.Windows;
using IDataObject = System.Windows.IDataObject;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using Application = System.Windows.Application;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public class AddFilesApplicationDragDropService : ApplicationDragDropService
{
    public AddFilesApplicationDragDropService(ProjectUiSession session) : base(session)
    {
    }


    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return QueryMerit(((DragDropServiceParameters<object>)parameters).Data);
    }


    internal static ServiceMerit QueryMerit(IDataObject data)
    {
        var items = data.GetData(DataFormats.FileDrop) as string[];
        return (items == null || items.Length == 0) ? ServiceMerit.Uncapable : ServiceMerit.Normal;
    }


    protected override DragDropEffects? InternalExecute(Parameters parameters)
    {
        return Execute(Session, ((DragDropServiceParameters<object>)parameters).Data, IsLinked(parameters), ((DragDropServiceParameters<object>)parameters).ValidateOnly, ((DragDropServiceParameters<object>)parameters).UiService);
    }


    internal static DragDropEffects Execute(ProjectUiSession session, IDataObject data, bool linked,
        bool validateOnly, IUiService uiService)
    {
        var items = data.GetData(DataFormats.FileDrop) as string[];
        if (items == null || items.Length == 0) return DragDropEffects.None;

        // Validation does not look at the disk, so a drop of only missing paths validates as Copy
        // or Link but executes as None.
        if (validateOnly)
        {
            return linked ? DragDropEffects.Link : DragDropEffects.Copy;
        }

        var workItems = new List<LocationWorkItem>();
        // Existing files become file items and existing directories become folder items; any other
        // path is skipped.
        foreach (string item in items)
        {
            if (File.Exists(item))
            {
                workItems.Add(new FileWorkItem(item, linked, null));
            }
            else if (Directory.Exists(item))
            {
                workItems.Add(new FolderWorkItem(item, linked));
            }
        }

        if (workItems.Count == 0)
        {
            return DragDropEffects.None;
        }

        // InvokeAsync queues the call and does not wait for it, so errors while adding do not
        // change the returned effect.
        session.Dispatcher.InvokeAsync(() =>
        {
            AddDocuments.Helper.AddDocuments(session, uiService, workItems, linked, items);
        });

        return linked ? DragDropEffects.Link : DragDropEffects.Copy;
    }
}
