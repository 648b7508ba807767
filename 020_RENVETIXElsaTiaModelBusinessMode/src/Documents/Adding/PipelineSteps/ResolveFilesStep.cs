/*
 * Resolves a file location item into one single item for its path, keeping the linked flag and
 * preferred name.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Data;
using System.Collections.Generic;
using System.IO;
using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class ResolveFilesStep : ResolveItemsStepBase
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
        {
            if (!(item is FileWorkItem))
                return;

            FileWorkItem fileItem = ((FileWorkItem)item);
            string filePath = fileItem.FilePath;
            
            // The item is marked processed before the existence check, so a missing file is
            // consumed without producing output.
            fileItem.IsProcessed = true;
            if (!File.Exists(filePath))
                return;

            AddSingleFileItemTo(filePath, fileItem.ImportLinked, outputItems, fileItem.PreferredName);
        }
    }
}
