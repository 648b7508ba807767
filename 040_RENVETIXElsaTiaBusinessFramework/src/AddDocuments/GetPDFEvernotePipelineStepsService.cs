using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
    /// <summary>
    /// A service which adds PipelineSteps which import Evernote data from PDF documents.
    /// </summary>
    public class GetPDFEvernotePipelineStepsService : GetEvernoteImportPipelineStepsService
    {
        /// <summary>
        /// The same order as the other PDF services; extraction at 7200 needs the converted PDF and
        /// the created medium from the earlier steps.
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
