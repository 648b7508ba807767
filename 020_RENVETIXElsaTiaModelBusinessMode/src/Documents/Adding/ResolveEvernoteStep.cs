/*
 * A pipeline step that expands each Evernote location item into one document work item per
 * resource of its note. For each resource it uses a cached export when present; otherwise it
 * resolves the note content if needed and exports the resource to the item's export directory.
 * Resources whose content identifier already matches a media source in the project library are
 * skipped. A resource without an export path yields a failed item with an error naming the note or
 * attachment; other resources get the path, tags, proposed name and identifier. Items that are not
 * Evernote locations produce no output.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;
using Resource = RENVETIX.ElsaTia.EvernoteExport.EvernoteModel.Resource;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public class ResolveEvernoteStep : PipelineTransformStep<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
  {
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IReadOnlyList<LocationWorkItem> items,
      List<SingleDocumentWorkItem> outputItems)
    {

      foreach (var item in items)
      {
        if (item is EvernoteLocationWorkItem worktItem)
        {
          var note = worktItem.Note;
          
          foreach (var res in worktItem.Resources)
          {
            Resource r = res as Resource;
            var path = r.GetCachedResource(worktItem.ExportDirectory);
            if (path == null)
            {
              // The note content is resolved at most once, and only when some resource has no
              // cached export.
              if (!note.IsResolved())
              {
                note.ResolveContent();
              }
              path = r.ExportResource(worktItem.ExportDirectory);
            }
            CoreModel.Medium existingMedium = null;
            
            // The identity is built from size plus hash, so a resource already in the library is
            // found without reading the exported file.
            var ident = new ContentIdentifier(r.ContentSize, r.ContentHash);
            var target = pipelineInstance.Parameters.Session.Project.Library.FindFirstMediaSource(ident);
            if (target != null)
            {
              continue;
            }
            EvernoteDocumentWorkItem resourceWorkItem = new EvernoteDocumentWorkItem();           
            if(String.IsNullOrEmpty(path))
            {
              // With a null or empty path, the item is marked failed with no content type, and the
              // note title serves as its name.
              resourceWorkItem.MediaContentType = MediaContentType.None;
              resourceWorkItem.Status = Status.Failed;
              // Embedded resources get a message naming the note; other resources get one naming
              // the attachment and its note.
              if(r is EmbeddedResource)
              {
                resourceWorkItem.AddError(UiStringExtensions.UiString(string.Format(UiStrings.ResolveEvernoteStep__The_note_〳0〵_cannot_be_exported_from_Evernote〳Period〵, note.Title)));
              }
              else
              {
                resourceWorkItem.AddError(UiStringExtensions.UiString(string.Format(UiStrings.ResolveEvernoteStep__The_attachment_〳0〵_to_the_note_〳1〵_cannot_be, r.Filename, note.Title)));
              }
              resourceWorkItem.PreferredName = note.Title;
            }
            else
            {
              resourceWorkItem.RequestedFilePath = path;
              resourceWorkItem.EvernoteTags = worktItem.Tags;
              // Setting RequestedFilePath just above may already have filled ProposedName from the
              // file name; this overwrites it with the resource's document name.
              resourceWorkItem.ProposedName = r.DocumentName;
              resourceWorkItem.RequestedFileContentIdentifier = new ContentIdentifier(r.ContentSize, r.ContentHash);
              resourceWorkItem.ExistingMedium = existingMedium;
              if (existingMedium != null)
              {
                resourceWorkItem.MediaContentType = existingMedium.MediaType;
              }
            }
            outputItems.Add(resourceWorkItem);
          }
        }
      }
    }

    protected override  void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
    {
    }

    public override UiString ProgressStatusText => UiStringExtensions.UiString(UiStrings.Global__Resolving_Documents);
  }
}
