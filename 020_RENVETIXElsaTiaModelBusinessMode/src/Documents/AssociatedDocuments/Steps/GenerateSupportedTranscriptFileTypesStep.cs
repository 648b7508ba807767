/*
 * Registers the file extensions a transcript import accepts, each mapped to plain text content, in
 * the pipeline parameters before items are processed. The per-item step does nothing.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;

public class GenerateSupportedTranscriptFileTypesStep : PipelineProcessStep<AddDocumentsParameters, LocationWorkItem>
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IReadOnlyList<LocationWorkItem> items)
    {
        var supportedFileTypeList = new List<MediaContentType>()
        {
            MediaContentType.Text
        };

        // All six extensions share one list instance holding only Text. Dictionary.Add throws on a
        // key that is already present, so this fails if the step runs twice on the same parameters
        // or if another step has already added one of these extensions.
        pipelineInstance.Parameters.SupportedFileTypes.Add(".rtf".NlsNeutral(), supportedFileTypeList);
        pipelineInstance.Parameters.SupportedFileTypes.Add(".docx".NlsNeutral(), supportedFileTypeList);
        pipelineInstance.Parameters.SupportedFileTypes.Add(".doc".NlsNeutral(), supportedFileTypeList);
        pipelineInstance.Parameters.SupportedFileTypes.Add(".txt".NlsNeutral(), supportedFileTypeList);
        pipelineInstance.Parameters.SupportedFileTypes.Add(".srt".NlsNeutral(), supportedFileTypeList);
        pipelineInstance.Parameters.SupportedFileTypes.Add(".vtt".NlsNeutral(), supportedFileTypeList);

        base.Execute(pipelineInstance, items);
    }
    
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item)
    {
        
    }
}
