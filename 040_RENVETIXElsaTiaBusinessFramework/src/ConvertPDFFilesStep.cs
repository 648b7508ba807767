/*
 * Pipeline step for adding PDF files. It reports PDF as its media content type and passes each
 * group item on without any conversion.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

using AddDocumentParameters = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF
{
    public class ConvertPDFFilesStep : ConvertFilesStep
    {
        protected override void Process(PipelineInstance<AddDocumentParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            // PDF needs no conversion, so the requested file itself becomes the contents file.
            // This is set before CreateSourceMediaAccessor, which receives the same group item.
            groupItem.ContentsFilePath = groupItem.RequestedFilePath;
            CreateSourceMediaAccessor(pipelineInstance, groupItem);
        }

        protected override MediaContentType MediaContentType => MediaContentType.PDF;
    }
}
