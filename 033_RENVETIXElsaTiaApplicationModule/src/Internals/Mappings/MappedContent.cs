/*
 * Serves as the base for contents that pair the owning position table with a RichEditDocument and
 * convert text locations into editor positions and ranges. Locations that already come from the
 * editor are answered directly. Other locations go through their text range, which the
 * RichEditDocument resolves to positions under its lock. Subclasses supply run text for
 * diagnostics and may replace RichEditDocument, as LiveContent does when it builds its live
 * document.
 */
#nullable enable
using System;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using ContentPointer = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.IDocumentPositionTable;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    /// <summary>
    /// Base class for objects that represent <see cref="RichEditDocument"/>s mapped to <see cref="RENVETIX.ElsaTia.Common.Text.Analytics.Document"/>s.
    /// </summary>
    internal abstract class MappedContent
        : IMappedContentDiagnostics
    {
        protected MappedContent(IDocumentPositionTable owner, RichEditDocument richEditDocument)
        {
            Owner = owner;
            RichEditDocument = richEditDocument;
        }

        protected IDocumentPositionTable Owner { get; }

        /// <summary>
        /// Settable so that a subclass can swap in a document with new mappings.
        /// </summary>
        protected RichEditDocument RichEditDocument { get; set; }

        #region TextDocumentOperationsService members

        /// <summary>
        /// Null is rejected. Editor locations carry their own positions; other locations are
        /// resolved from their text range and may yield null.
        /// </summary>
        public DocumentPositionRange GetDocumentPositionRange(ITextLocation textLocation)
        {
            Contract.RequiresNotNull(textLocation, nameof(textLocation));

            if (textLocation is RichEditTextLocation rTextLocation)
            {
                return rTextLocation.AsDocumentPositionRange();
            }

            var textRange = textLocation.TextRange;

            return GetDocumentPositionRange(textRange);
        }

        internal DocumentPositionRange? GetDocumentPositionRange(DocumentRange? documentRange)
        {
            return RichEditDocument.GetDocumentPositionRange(documentRange);
        }

        /// <summary>
        /// Non-editor locations are resolved to positions and then rebuilt as a range in the
        /// owner's current editor document. The result is null when the positions cannot be
        /// resolved or no editor document exists.
        /// </summary>
        public DocumentRange? GetDocumentRange(ITextLocation textLocation)
        {
            if (textLocation is RichEditTextLocation rTextLocation)
            {
                return rTextLocation.DocumentRange;
            }

            var position = GetDocumentPositionRange(textLocation);
            if (position == null)
            {
                return null;
            }

            var docRg = Owner.Owner.GetRichEditDocument();
            if (docRg == null)
            {
                return null;
            }

            var doc = docRg;
            var start = doc.CreatePosition(position.Start);
            return doc.CreateRange(start, position.Length);
        }

        #endregion

        #region Utility

        protected abstract string? GetTextForRunId(int runId);

        protected virtual DocumentPositionRange? GetDocumentPositionRange(TextRange textRange)
        {
            // Both ends are resolved under the document's lock, and if either end has no position
            // the whole result is null.
            lock (RichEditDocument.SyncLock)
            {
                int? sp = RichEditDocument.GetPosition(textRange.Start, out var sda);
                if (sp == null) { return null; }

                int? ep = RichEditDocument.GetPosition(textRange.End, out var eda);
                if (ep == null) { return null; }

                // An end positioned before the start can occur when one end of the range lies in a
                // mapped run and the other end in an unmapped run.
                if (ep < sp)
                {
                    (sp, ep) = (ep, sp);
                    (sda, eda) = (eda, sda);
                }

                // Positions and their out values are swapped together, so ends at 40 and 35 give a
                // range from 35 to 40, with each value still beside its own position.
                return new(sp.Value, ep.Value, sda, eda);
            }
        }

        #endregion

        #region Diagnostics

        /// <summary>
        /// The diagnostics interface exposes the current document and run text without making them
        /// public.
        /// </summary>
        IRichEditDocumentDiagnostics IMappedContentDiagnostics.RichEditDocument => RichEditDocument;

        string? IMappedContentDiagnostics.GetTextForRunId(int runId)
        {
            return GetTextForRunId(runId);
        }

        #endregion
    }
}
