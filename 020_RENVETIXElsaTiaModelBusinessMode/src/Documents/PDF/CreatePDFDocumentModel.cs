/*
 * Builds a compact PDF document model from the medium's main content file and stores it as a
 * serialized attachment on that medium. InternalExecute runs two steps in a fixed order:
 * CreateNewModel extracts the model into the Document property, then AttachModel passes a
 * migrate-attachment action a callback that serializes that same Document into the stream the
 * action supplies. Document must be filled before AttachModel runs, because the callback reads the
 * property only when it is invoked.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using System.IO;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF
{
    public class CreatePDFDocumentModel : ProjectBusinessAction<CompactPdfDocument, NoExecuteParameters>
    {
        private MediaAccessor MainAccessor;

        public CreatePDFDocumentModel(Medium medium, ProjectSession session) : this(new MediaAccessor(session, medium), session)
        {
        }

        public CreatePDFDocumentModel(MediaAccessor accessor, ProjectSession session) : base(session)
        {
            // The accessor supplies both the main content read access and the target of the
            // attachment action.
            MainAccessor = accessor;
            // A null accessor leaves Medium null here instead of throwing.
            Medium = accessor?.Medium;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            // This is Requires, unlike the Supports of LoadPDFDocumentModel, because this action
            // writes an attachment within the work unit.
            get { return TransactionRequirementEnum.Requires; }
        }

        public CompactPdfDocument Document { get; private set; }

        public MediaContentHandle MainHandle
        {
            get { return Medium.CurrentContentHandle; }
        }

        public Medium Medium { get; }

        protected override CompactPdfDocument InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            CreateNewModel();
            AttachModel(executeParameters.WorkUnit);
            return Document;
        }


        private void CreateNewModel()
        {
            IContentReadAccess access = MainAccessor.GetMainAccess();

            PdfFactory factory = PdfFactory.Current;
            DocumentExtractor extractor = new DocumentExtractor(factory);
            // Document is set only inside the callback, so it stays unset unless
            // WithReadableFileDo invokes it. The extractor takes a file path, not a stream.
            access.WithReadableFileDo(file =>
                                              {
                                                  Document = extractor.GetCompactPdfDocument(file.FullName);
                                              });
        }

        private void AttachModel(WorkUnit workUnit)
        {
            MigrateAttachmentAction attachmentAction = new MigrateAttachmentAction(Session, this.MainAccessor, PDFDocumentRule.AttachmentDescriptor,
                                                                                   (Stream stream) =>
                                                                                       {
                                                                                           // The descriptor here is the one
                                                                                           // LoadPDFDocumentModel uses to find and materialize
                                                                                           // this attachment.
                                                                                           LookupTableSerializer.Serialize(this.Document, stream);
                                                                                       }
                );
            attachmentAction.Execute(workUnit);
        }
    }
}
