/*
 * Turns each transcript input file into a TranscriptWorkItem output that carries its duration,
 * preferred name and linked flag.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using System.IO;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;
public class ResolveTranscriptFilesStep : ResolveFilesStep
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
    {
        // Items of any other type are skipped and left unmarked.
        if (item is not TranscriptFileItem)
            return;

        var fileItem = (TranscriptFileItem)item;
        var filePath = fileItem.FilePath;
        // The item counts as processed even when the file is absent. A missing file adds no output
        // item, so the run ends with nothing to import.
        fileItem.IsProcessed = true;

        if (!File.Exists(filePath))
        {
            return;
        }

        var audioWorkItem = new TranscriptWorkItem(fileItem.Duration)
        {
            RequestedFilePath = filePath,
            PreferredName = fileItem.PreferredName,
            ImportLinked = fileItem.ImportLinked
        };

        outputItems.Add(audioWorkItem);
    }
}
