/*
 * Native document that implements ISmartDocument by caching the single selection range and whether
 * that range spans more than one paragraph. SingleSelection is computed on first read through
 * GetSingleSelection. Its setter recomputes the paragraph flag only when the new range is not
 * EqualsTo the cached one. SetArbitrarySelection applies a selection and then stores the resulting
 * range through UpdateSingleSelectionSmart, so the cache and flag follow selections made through
 * it.
 */
using System;
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasNativeDocument : NativeDocument, ISmartDocument
    {
        protected internal AtlasNativeDocument(PieceTable pieceTable, InnerRichEditDocumentServer server)
        : base(pieceTable, server)
        {
        }

        public new DocumentRange SetArbitrarySelection(DocumentRange range)
        {
            // The cast throws InvalidCastException for ranges of other types. A null range casts
            // to null and is rejected by the guard below.
            var nativeRange = (NativeDocumentRange)range;
            CheckValid();
            Guard.ArgumentNotNull(nativeRange, "range");
            // Only ranges in the same piece table as the active sub-document are accepted. A range
            // from another sub-document raises ArgumentException.
            if (nativeRange.Start.Position.PieceTable != ((NativeDocumentRange)ActiveSubDocument.Range).Start.PieceTable)
            {
                throw new ArgumentException();
            }
            else
            {
                SetSelectionCore(nativeRange.Start.Position.LogPosition, nativeRange.End.Position.LogPosition, false);
                // Reads the live selection back and stores it in SingleSelection, which refreshes
                // the cached paragraph flag when the range changed.
                return this.UpdateSingleSelectionSmart();
            }
        }

        /// <summary>
        /// Converts a start-and-length pair from DocumentContent into a native range.
        /// </summary>
        public DocumentRange CreateRange(DocumentContent.DocumentPositionRange documentPositionRange) => 
            base.CreateRange(documentPositionRange.Start, documentPositionRange.Length);

        public PieceTable GetPieceTable() => base.PieceTable;

        private DocumentRange _SingleSelection;

        /// <summary>
        /// The getter fills a null cache through the setter, so the first read also computes the
        /// paragraph flag.
        /// </summary>
        public DocumentRange SingleSelection
        {
            get
            {
                if (_SingleSelection == null)
                {
                    SingleSelection = this.GetSingleSelection();
                }
                return _SingleSelection;
            }
            set
            {
                // An equal range leaves the paragraph flag untouched and only swaps the reference,
                // so later reads return the newest instance.
                if (_SingleSelection.EqualsTo(value) == true)
                {
                    if (!ReferenceEquals(_SingleSelection, value))
                    {
                        _SingleSelection = value;
                    }
                    return;
                }
                _SingleSelection = value;

                // Recomputes the paragraph flag from the range just stored.
                UpdateSelectionRelatedValues();
            }
        }

        /// <summary>
        /// Null means not yet computed. The getter below fills it on demand.
        /// </summary>
        private bool? _SelectionSpansMultipleParagraphs;

        private void UpdateSelectionRelatedValues()
        {
            var singleSelection = SingleSelection;
            _SelectionSpansMultipleParagraphs = this.SpansMultipleParagraphs(singleSelection);
        }

        public bool SelectionSpansMultipleParagraphs
        {
            get
            {
                if (!_SelectionSpansMultipleParagraphs.HasValue)
                {
                    UpdateSelectionRelatedValues();
                }
                // Once HasValue is true, the cached value is returned without re-examining
                // paragraphs until SingleSelection changes.
                return _SelectionSpansMultipleParagraphs.GetValueOrDefault();
            }
        }
    }
}
