/*
 * Native document that adds a way to set the selection directly from a DocumentRange's log
 * positions.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class AtlasNativeDocument : NativeDocument
    {
        protected internal AtlasNativeDocument(PieceTable pieceTable, InnerRichEditDocumentServer server) : base(pieceTable, server)
        {
        }



        public DocumentRange SetArbitrarySelection(DocumentRange range)
        {
            // Only NativeDocumentRange instances pass; other implementations fail this cast, and
            // null is rejected by the guard below.
            var nativeRange = (NativeDocumentRange) range;
            CheckValid();
            Guard.ArgumentNotNull(nativeRange, "range");

            // The range must belong to the active sub-document's piece table, otherwise an
            // ArgumentException is thrown. The resulting selection is returned.
            if (nativeRange.Start.Position.PieceTable != ((NativeDocumentRange) ActiveSubDocument.Range).Start.PieceTable)
                throw new ArgumentException();

            SetSelectionCore(nativeRange.Start.Position.LogPosition, nativeRange.End.Position.LogPosition, false);
            return Selection;
        }
    }
}
