/*
 * Builds the compact PDF model for a medium inside a transaction. It reads the medium's main
 * content file and extracts a compact PDF document with locations through the current PDF factory.
 * The result is stored as the action's Document, then attached to the work unit and returned. Both
 * constructors end in the base constructor with a media accessor; the first one wraps the medium
 * in a new accessor.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF
{
    public class CreatePDFDocumentModelAction : PDFDocumentModelAction
    {
        public CreatePDFDocumentModelAction(Medium medium, ProjectSession session, bool alwaysOverwriteExisting = false)
            : this(new MediaAccessor(session, medium), session, alwaysOverwriteExisting)
        {
        }

        public CreatePDFDocumentModelAction(MediaAccessor accessor, ProjectSession session, bool alwaysOverwriteExisting = false) : 
            base(accessor, session, alwaysOverwriteExisting)
        {
        }

        #region Overrides of BusinessAction<CompactPdfDocument,NoExecuteParameters>

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override CompactPdfDocument InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // CreateNewModel sets Document, and both AttachModel and the return come after it, so
            // this order has to stay.
            CreateNewModel();
            AttachModel(executeParameters.WorkUnit);
            return Document;
        }

        #endregion

        private void CreateNewModel()
        {
            var mainContentMain = MediaAccessor.GetMainAccess();
            var factory = PdfFactory.Current;
            var extractor = new DocumentExtractor(factory);
            extractor.Document = new CompactPdfDocumentWithLocations();
            mainContentMain.WithReadableFileDo(file =>
            {
                var pdfDocument = extractor.GetCompactPdfDocument(file.FullName);

                // The as cast leaves Document null if the extractor hands back a document that is
                // not a CompactPdfDocumentWithLocations.
                Document = pdfDocument as CompactPdfDocumentWithLocations;
            });
        }
    }

    internal class FpdfDocumentExtractor
    {
        public FpdfDocumentExtractor()
        {
        }
    }
}
