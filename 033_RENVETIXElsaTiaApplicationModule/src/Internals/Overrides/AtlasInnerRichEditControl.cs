/*
 * Replaces DevExpress's inner rich edit control so it builds an AtlasNativeDocument and an
 * AtlasDocumentModel, and writes the owner's DPI into the base server's non-public fields.
 * Document and the template property expose the base objects as the Atlas types.
 */
using System.Reflection;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasInnerRichEditControl : InnerRichEditControl
    {
        /// <summary>
        /// A direct cast, which holds because CreateNativeDocument below produces an
        /// AtlasNativeDocument.
        /// </summary>
        public new AtlasNativeDocument Document => (AtlasNativeDocument)base.Document;
        /// <summary>
        /// Uses "as", so this yields null when the template is not an AtlasDocumentModel.
        /// </summary>
        internal AtlasDocumentModel AtlasDocumentModelTemplate => DocumentModelTemplate as AtlasDocumentModel;

        public AtlasInnerRichEditControl(IInnerRichEditControlOwner owner, float dpiX, float dpiY)
        : base(owner)
        {
            // The lookup uses the declaring base type because Type.GetField with NonPublic does
            // not find private fields inherited from base classes.
            typeof(InnerRichEditDocumentServer).GetField("dpiX".NlsNeutral(), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, dpiX);
            typeof(InnerRichEditDocumentServer).GetField("dpiY".NlsNeutral(), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, dpiY);
        }

        protected override NativeDocument CreateNativeDocument() => new AtlasNativeDocument(DocumentModel.MainPieceTable, this);

        /// <summary>
        /// The owner is cast to IInnerRichEditDocumentServerOwner to reach its format dependencies.
        /// The DpiX and DpiY passed here are the values written in the constructor.
        /// </summary>
        protected override DocumentModel CreateDocumentModelCore() => new AtlasDocumentModel(((IInnerRichEditDocumentServerOwner)Owner).DocumentFormatsDependencies, DpiX, DpiY);
    }
}
