/*
 * Builds the text steps of the regular add-documents pipeline. It registers a quality check,
 * conversion, version id assignment and, only in this service, comment extraction.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
    internal class GetTextPipelineStepsService : GetPipelineStepsService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddStep(5400, new CheckTextFileQuality());
            parameters.AddStep(6400, new ConvertTextFilesStep());
            parameters.AddStep(6850, new AddVersionIdToTextFilesStep());
            // ExtractCommentStep takes the highest key of the four. It reads the item's Document
            // and text document, so it needs the conversion work already done.
            parameters.AddStep(7200, new ExtractCommentStep());
        }
    }
}
