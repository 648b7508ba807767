using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
    /// <summary>
    /// A service which adds PipelineSteps which import PDF data.
    /// </summary>
    class GetPDFPipelineStepsService : GetPipelineStepsService
    {
        /// <summary>
        /// Conversion to PDF at 5200 must come before the quality check at 5300, so that converted
        /// files are checked and scanned for annotations like native PDFs.
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            // Convert some document types to PDF for further work done on the PDF in the object model.
            parameters.AddStep(5200, new ConvertDocumentToPDFStep());

            parameters.AddStep(5300, new CheckPDFFileQualitystep());

            // Generate pdf file if needed.
            parameters.AddStep(6300, new ConvertPDFFilesStep());

            parameters.AddStep(7200, new ExtractAnnotationStep());
        }
    }
}
