/*
 * Non-visual inner document server that creates AtlasNativeDocument and AtlasDocumentModel
 * instances. It exposes the template model as an AtlasDocumentModel, or null when the template is
 * of another type.
 */
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasInnerRichEditDocumentServer : InnerRichEditDocumentServer
    {
        public AtlasDocumentModel AtlasDocumentModelTemplate => DocumentModelTemplate as AtlasDocumentModel;

        public AtlasInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner)
        : base(owner)
        {
        }

        /// <summary>
        /// Wraps an existing document model instead of letting the server create a new one.
        /// </summary>
        public AtlasInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DocumentModel documentModel)
        : base(owner, documentModel)
        {
        }

        protected override NativeDocument CreateNativeDocument() => new AtlasNativeDocument(DocumentModel.MainPieceTable, this);


        /// <summary>
        /// Builds the model from the owner's format dependencies and this server's DPI.
        /// </summary>
        protected override DocumentModel CreateDocumentModelCore() => new AtlasDocumentModel(Owner.DocumentFormatsDependencies, DpiX, DpiY);
    }
}
