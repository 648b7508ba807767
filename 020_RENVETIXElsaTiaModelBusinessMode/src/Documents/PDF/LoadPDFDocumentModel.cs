/*
 * Reads back the PDF document model that the create action stores as an attachment under
 * PDFDocumentRule.AttachmentDescriptor. InternalExecute asks the medium's cache for an item under
 * a static key and runs the worker only when the cache builds that item. The worker opens the
 * attachment's read stream and materializes it. A missing attachment or missing read access yields
 * null. A stream that was read but produced nothing, while the attachment still exists, raises
 * ApplicationException.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using RENVETIX.ElsaTia.Common.Pdf.Model;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF {
    public class LoadPDFDocumentModel : ProjectBusinessAction<CompactPdfDocument, NoExecuteParameters> {
        /// <summary>
        /// One key object is shared by every instance, so each load against the same medium asks
        /// its cache for the same key.
        /// </summary>
        private static readonly object PdfDocumentCacheKey = new object();
        private MediaAccessor _MediaAccessor;
        private readonly Medium _Medium;

        private MediaAccessor MediaAccessor {
            get {
                // This builds the accessor lazily for the medium-only constructor. Once it exists,
                // Medium reads from the accessor instead of _Medium.
                if (_MediaAccessor == null) _MediaAccessor = new MediaAccessor(Session, Medium);
                return _MediaAccessor;
            }
        }

        private Medium Medium {
            get {
                return _MediaAccessor == null
                           ? _Medium
                           : _MediaAccessor.Medium;
            }
        }

        private MediaContentHandle MainHandle {
            get { return Medium.CurrentContentHandle; }
        }

        private CompactPdfDocument PdfDocument { get; set; }

        [Obsolete(@"If possible use the constructor with MediaAccessor as parameter")]
        public LoadPDFDocumentModel(Medium medium, ProjectSession session) : base(session) {
            Contract.RequiresNotNull(medium, "medium");
            _Medium = medium;
        }

        public LoadPDFDocumentModel(MediaAccessor mediaAccessor, ProjectSession session) : base(session) {
            Contract.RequiresNotNull(mediaAccessor, "mediaAccessor");
            _MediaAccessor = mediaAccessor;
        }

        protected override CompactPdfDocument InternalExecute(BusinessActionExecuteParameters executeParameters) {
            // The cache callback ignores its own argument; executeParameters is captured from the
            // enclosing call.
            return (CompactPdfDocument) Medium.CacheGetOrCreateItem(PdfDocumentCacheKey, (na) => InternalExecuteWorker(executeParameters));
        }

        private CompactPdfDocument InternalExecuteWorker(BusinessActionExecuteParameters executeParameters) {
            // This flag separates "no stream was opened" from "a stream was opened but gave no
            // document".
            var streamRead = false;
            WithReadStreamOnExistingAttachmentDo(stream => {
                                                     streamRead = true;
                                                     // The callback's return value is dropped by the
                                                     // caller, so the result reaches
                                                     // InternalExecuteWorker only through the PdfDocument
                                                     // assignment. The type is materialized as
                                                     // CompactPdfDocumentWithLocations.
                                                     return PdfDocument = LookupTableMaterializer.Materialize(stream, typeof(CompactPdfDocumentWithLocations));
                                                 }
                );
            if (PdfDocument != null) return PdfDocument;
            // For example, if the attachment exists, a stream opens and Materialize returns null,
            // this throws. If there is no attachment, streamRead stays false and null is returned.
            if (streamRead && ExistingAttachment() != null) throw new ApplicationException(string.Format("Attachment is corrupt on {0}".NlsNeutral(), Medium));
            // Reached only when no attachment exists or it cannot be read, so the result is null.
            return PdfDocument;
        }

        private MediaContentAttachment ExistingAttachment() {
            return Medium.ExistingAttachment(PDFDocumentRule.AttachmentDescriptor);
        }

        /// <summary>
        /// This returns without running the action when the attachment or its read access is null.
        /// </summary>
        private void WithReadStreamOnExistingAttachmentDo(Func<Stream,CompactPdfDocument> action) {
            MediaContentAttachment attachment = ExistingAttachment();
            if (attachment == null) return;
            IContentReadAccess access = Session.GetContentReadAccess(attachment.Handle);
            if (access == null) return;
            access.WithContentReadStreamDo(stream => {
                                               action(stream);
                                           }
                );
        }
        protected override TransactionRequirementEnum TransactionRequirement {
            // This is Supports rather than Requires, because this action only reads the
            // attachment.
            get { return TransactionRequirementEnum.Supports; }
        }
    }
}
