/*
 * Plugin entry point that wires PDF support into the application. When the application session is
 * created, it installs a Pdfium-backed factory as the static current PDF factory. When a project
 * session is created, it registers PDF implementations of file type, import pipeline, thumbnail,
 * text, extraction, analysis and migration services under their base service types.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services.Migration;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF
{
    public class Plugin : BusinessPluginBase
    {
        public override bool ApplicationSessionCreated( ApplicationSession session )
        {
            // The factory is installed before the base handler runs, so it is already in place for
            // anything the base call triggers.
            InstallPdfiumProvider();

            return base.ApplicationSessionCreated( session );
        }

        private void InstallPdfiumProvider()
        {
            // PdfFactory.Current is static, so this choice is not tied to the session passed in.
            PdfFactory.Current = new PdfFactory<PdfiumProvider>();
        }

        public override void ProjectSessionCreated(ProjectSession session)
        {
            base.ProjectSessionCreated(session);
            // Each service is registered under its base type, keyed by typeof. The services whose
            // merit checks appear in these files answer Uncapable for anything that is not PDF
            // media, so they only take on PDF requests.
            session.RegisterService(typeof(GetSupportedFileTypesService), new GetSupportedPDFFileTypesService(session));
            session.RegisterService(typeof(GetPipelineStepsService), new GetPDFPipelineStepsService());
            session.RegisterService(typeof(GetEndnoteImportPipelineStepsService), new GetPDFEndnotePipelineStepsService());
            session.RegisterService(typeof(GetEvernoteImportPipelineStepsService), new GetPDFEvernotePipelineStepsService());
            session.RegisterService(typeof(CreateMediaThumbnailService), new CreatePdfMediaThumbnailService(session));
            session.RegisterService(typeof(TextEnumerationService), new PDFTextEnumerationService(session));
            session.RegisterService(typeof(TextualLocationExpansionService), new PDFTextualLocationExpansionService(session));
            session.RegisterService(typeof(TextualContentIteratorService), new PDFTextualContentIteratorService(session));
            session.RegisterService(typeof(MediaContentExtractionQueryFormatsService), new PDFMediaContentExtractionQueryFormatsService(session));
            session.RegisterService(typeof(MediaContentExtractionService), new PDFMediaContentExtractionService(session));
            session.RegisterService(typeof(CreateAssociatedInformationService), new CreatePdfAssociatedInformationService(session));
            session.RegisterService(typeof(DocumentAnalysisProviderService), new PdfDocumentAnalysisProviderService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new GenerateProjectIllegalCharsByPDFMigrationPlanService());
        }
    }
}
