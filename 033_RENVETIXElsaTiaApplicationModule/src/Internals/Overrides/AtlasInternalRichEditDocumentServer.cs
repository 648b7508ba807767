/*
 * Internal server layer whose inner server is always an AtlasInnerRichEditDocumentServer, because
 * CreateInnerServer only builds that type. It passes that server's Atlas template through to
 * callers.
 */
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasInternalRichEditDocumentServer : InternalRichEditDocumentServer
    {
        public AtlasInternalRichEditDocumentServer(DocumentFormatsDependencies documentFormatsDependencies)
        : base(documentFormatsDependencies)
        {
        }

        protected internal AtlasInternalRichEditDocumentServer(DocumentModel documentModel)
        : base(documentModel)
        {
        }

        /// <summary>
        /// The cast holds because CreateInnerServer only returns AtlasInnerRichEditDocumentServer.
        /// </summary>
        public new AtlasInnerRichEditDocumentServer InnerServer => (AtlasInnerRichEditDocumentServer)base.InnerServer;

        public AtlasDocumentModel AtlasDocumentModelTemplate => InnerServer.AtlasDocumentModelTemplate;

        /// <summary>
        /// A null model selects the owner-only constructor. Otherwise the given model is handed to
        /// the inner server.
        /// </summary>
        protected override InnerRichEditDocumentServer CreateInnerServer(DocumentModel documentModel) => documentModel == null ? new AtlasInnerRichEditDocumentServer(this) : new AtlasInnerRichEditDocumentServer(this, documentModel);
    }
}
