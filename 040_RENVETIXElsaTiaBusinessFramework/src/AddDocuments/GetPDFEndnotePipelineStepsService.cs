using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
    /// <summary>
    /// A service which adds PipelineSteps which import endnote data from PDF documents.
    /// </summary>
    public class GetPDFEndnotePipelineStepsService : GetEndnoteImportPipelineStepsService
    {
        /// <summary>
        /// The step order numbers decide where these steps run in the import pipeline: the quality
        /// check at 5300, PDF conversion at 6300, and annotation extraction at 7200, after the
        /// document exists.
        /// </summary>
        protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            parameters.AddStep(5300, new CheckPDFFileQualitystep());

            // Generate pdf file if needed.
            parameters.AddStep(6300, new ConvertPDFFilesStep());

            parameters.AddStep(7200, new ExtractAnnotationStep());
        }
    }
}
