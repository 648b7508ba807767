/*
 * Adds the steps for importing text transcripts. It uses transcript-specific quality check and
 * conversion steps under keys 5400 and 6000, with no version id or comment steps.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.BusinessFramework.Text.TranscriptImport;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
    public class GetTextTranscriptImportPipelineStepsService : GetTranscriptImportPipelineStepsService
    {
        protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            parameters.AddStep(5400, new CheckTranscriptTextFileQuality());
            parameters.AddStep(6000, new ConvertTranscriptFileStep());
        }
    }
}
