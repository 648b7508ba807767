/*
 * Contributes text-specific steps to the EndNote import pipeline. The steps are a text file
 * quality check, text file conversion and adding a version id, registered under keys 5400, 6400
 * and 6850.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
    public class GetTextEndnotePipelineStepsService : GetEndnoteImportPipelineStepsService
    {
        protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            // Unlike the plain text pipeline, no comment-extraction step is registered here.
            // Comments in EndNote-imported text files therefore get no quotations or codings.
            parameters.AddStep(5400, new CheckTextFileQuality());
            parameters.AddStep(6400, new ConvertTextFilesStep());
            parameters.AddStep(6850, new AddVersionIdToTextFilesStep());
        }
    }
}
