/*
 * Inner editor control that uses AtlasNativeDocument as its native document and forces the DPI
 * values given by its owner.
 */
using System.Reflection;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class AtlasInnerRichEditControl : InnerRichEditControl
    {
        public new AtlasNativeDocument Document => (AtlasNativeDocument) base.Document;


        public AtlasInnerRichEditControl(IInnerRichEditControlOwner owner, float dpiX, float dpiY) : base(owner)
        {
            // The DPI values are written by reflection into non-public fields of
            // InnerRichEditDocumentServer after the base constructor has run. If a field is not
            // found, GetField returns null and SetValue throws.
            var field_dpiX = typeof(InnerRichEditDocumentServer).GetField("dpiX".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic);
            field_dpiX.SetValue(this, dpiX);
            var field_dpiY = typeof(InnerRichEditDocumentServer).GetField("dpiY".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic);
            field_dpiY.SetValue(this, dpiY);
        }


        protected override NativeDocument CreateNativeDocument()
        {
            return new AtlasNativeDocument(DocumentModel.MainPieceTable, this);
        }
	}
}
