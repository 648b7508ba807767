/*
 * Turns a URL work item into a single-document item backed by a temporary text file that holds the
 * URL, and proposes a document name from the URL's last path segment. The temporary file is tied
 * to the pipeline instance through FileCleanUpHelper, which deletes it when disposed.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using File = System.IO.File;
using List = System.Collections.Generic.List<RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SingleDocumentWorkItem>;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

public class ResolveUrlsStep : ResolveItemsStepBase
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        LocationWorkItem item, List outputItems)
    {
        if (item is not UrlWorkItem urlItem)
            return;

        // Create a temporary document
        urlItem.IsProcessed = true;
            
        string path = FolderManager.Current.GetTempFileName(".tmp");
        // Registered before the write, so the file is already handed to the pipeline for deletion
        // even if writing it fails.
        pipelineInstance.RegisterDisposable(new FileCleanUpHelper(path));
        File.WriteAllText(path, string.Format("Contents of {0}".NlsNeutral(), urlItem.Url));
            
        var newItem = new SingleDocumentWorkItem
        {
            RequestedFilePath = path,
        };
            
        string proposedName = string.Empty + urlItem.Url;
        if (proposedName.Contains('?'))
            proposedName = proposedName.Substring(0, proposedName.IndexOf('?'));
        if (proposedName.Contains('/') || proposedName.Contains('\\'))
            proposedName = proposedName.Substring(proposedName.LastIndexOfAny(new []{ '/', '\\' }) + 1);
            
        newItem.ProposedName = proposedName;
        outputItems.Add(newItem);
    }

    #region CleanUp helper

    class FileCleanUpHelper : IDisposable
    {
        string FilePath;
            
        public FileCleanUpHelper (string filePath) => FilePath = filePath;
        public void Dispose ()
        {
            // Deletion errors are swallowed and the path is cleared, so a second Dispose call does
            // nothing.
            if (FilePath != null)
            {
                try { File.Delete(FilePath); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            FilePath = null;
        }
    }

    #endregion
}
