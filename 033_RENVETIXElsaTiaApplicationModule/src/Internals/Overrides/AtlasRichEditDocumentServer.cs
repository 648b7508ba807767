/*
 * Non-visual document server whose internal server is an AtlasInternalRichEditDocumentServer built
 * with freshly created format dependencies, exposing its Atlas template. It also defines the mouse
 * handler type that AtlasRichEditControl installs.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Mouse;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasRichEditDocumentServer : RichEditDocumentServer
    {
        protected override InternalRichEditDocumentServer CreateInternalDocumentServer() => new AtlasInternalRichEditDocumentServer(RichEditDocumentFormatsDependecies.CreateDocumentFormatsDependecies());

        /// <summary>
        /// The cast holds because CreateInternalDocumentServer only returns the Atlas type.
        /// </summary>
        public new AtlasInternalRichEditDocumentServer InnerServer => (AtlasInternalRichEditDocumentServer)base.InnerServer;

        public AtlasDocumentModel AtlasDocumentModelTemplate => InnerServer.AtlasDocumentModelTemplate;
    }

    /// <summary>
    /// Adds no behaviour of its own. AtlasRichEditControl creates it as its mouse handler.
    /// </summary>
    internal class AtlasRichEditMouseHandler: RichEditMouseHandler
    {
        public AtlasRichEditMouseHandler(IRichEditControl control) : base(control)
        {
        }
    }
}
