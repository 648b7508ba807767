/*
 * Expands a folder work item into single-document work items for every file beneath it, including
 * all subdirectories. A missing folder yields no output but still counts as handled. An
 * enumeration error yields one failed placeholder item that carries the folder path and an error
 * message in place of any file items.
 */
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using Directory = System.IO.Directory;
using File = System.IO.File;
using SearchOption = System.IO.SearchOption;
using Path = System.IO.Path;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

public class ResolveFoldersStep : ResolveItemsStepBase
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
    {
        if (item is not FolderWorkItem folderItem)
            return;

        // Set before the existence check, so a missing folder is not later reported by
        // ValidateResolveItemsStep as an unhandled item.
        folderItem.IsProcessed = true;
        if (!Directory.Exists(folderItem.DirectoryPath))
            return;

        try
        {
            // GetFiles builds the whole list before the loop starts, so an access error in any
            // subfolder aborts the folder before a single file item is added.
            foreach (string documentPath in Directory.GetFiles(folderItem.DirectoryPath,
                         "*.*".NlsNeutral(), SearchOption.AllDirectories))
                AddSingleFileItemTo(documentPath, folderItem.ImportLinked, outputItems, null);
        }
        catch (Exception)
        {
            var failedItem = new SingleDocumentWorkItem
            {
                RequestedFilePath = folderItem.DirectoryPath,
                PreferredName = UiStrings.ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Not_Accessible.UiString(),
                Status = Status.Failed,
                MediaContentType = MediaContentType.Unknown,
            };
            failedItem.AddError(UiStrings.ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Unable_to_access_the_documents_in_the_directory〳Period〵〳Newline〵You_may.UiString());
            
            outputItems.Add(failedItem);
        }

    }
}
