/*
 * Position table for documents loaded together with a text lookup table. It translates between
 * editor text ranges and stored text locations by going through HTML ranges. The factory validates
 * its three references and lets the base FromMappings build the run arrays, and the lambda keeps
 * the lookup table alongside them. The overrides combine two helpers: the analytics Document
 * converts between text ranges and HTML ranges, and LookupTable turns HTML ranges into locations,
 * code units and natural ranges.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class AhtmlDocumentPositionTable : DocumentPositionTable
    {
        /// <summary>
        /// Queried by every override below; the factory rejects null and is the only caller of the
        /// private constructor, so it is always set.
        /// </summary>
        public ITextLookupTable LookupTable { get; }


        AhtmlDocumentPositionTable(RunPositionMapping[] mappings, PositionRunMapping[] startMappings, PositionRunMapping[] endMappings,
            Document document, IDocumentPositionTableOwner owner, ITextLookupTable lookupTable) : 
            base(mappings, startMappings, endMappings, document, owner)
        {
            LookupTable = lookupTable;
        }

        public static DocumentPositionTable FromMappings(IReadOnlyCollection<RunPositionMapping> mappings, Document document,
            IDocumentPositionTableOwner owner, ITextLookupTable lookupTable)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(lookupTable, nameof(lookupTable));
            Contract.RequiresNotNull(owner, nameof(owner));

            return FromMappings(mappings, (mappingsArray, startMappings, endMappings) => new AhtmlDocumentPositionTable(mappingsArray, startMappings, endMappings, document, owner, lookupTable));
        }





        //////////////////////////////////////
        // MAPPING //
        /////////////

        public override TextRange? GetTextRange(TextLocation textLocation)
        {
            var textLocationRange = textLocation.HtmlRange;
            return Document.TextRangeForHtmlRange(textLocationRange);
        }


        /// <summary>
        /// Returns null when the text range has no HTML counterpart; otherwise the lookup table
        /// turns the HTML range into a location.
        /// </summary>
        public override TextLocation GetTextLocation(TextRange textRange)
        {
            var textLocationRange = Document.HtmlRangeForTextRange(textRange);
            if (!textLocationRange.HasValue)
                return null;

            return LookupTable.TextLocationForHtmlRange(textLocationRange.Value);
        }


        /// <summary>
        /// The opposite end is resolved through a zero-length HTML range at that location. If that
        /// cannot be mapped, otherPosition stays null and the overload taking a TextPosition
        /// receives null.
        /// </summary>
        public override TextRange? GetSelectionTextRange(DocumentPosition position, HtmlLocation? oppositeLocation)
        {
            if (position == null)
                return null;

            TextPosition? otherPosition = null;
            if (oppositeLocation.HasValue)
            {
                TextRange? range = Document.TextRangeForHtmlRange(new HtmlRange(oppositeLocation.Value, oppositeLocation.Value));
                otherPosition = range?.Start;
            }

            return GetSelectionTextRange(position, otherPosition);
        }


        public override ITextualContentIterator GetTextualContentIterator(TextLocation textLocation)
        {
            var iterator = new TextContentIterator(LookupTable, (TextLocation) textLocation);
            // Reset places the new iterator at textLocation before it is handed out.
            iterator.Reset(textLocation);

            return iterator;
        }

        public override TextLocation GetDeltaLocation(TextLocation first, TextLocation second)
        {
            Range firstRange = LookupTable.NaturalRangeForTextLocation(first);
            Range secondRange = LookupTable.NaturalRangeForTextLocation(second);
            // Spans from the natural start of first up to one before the natural start of second;
            // starts 10 and 25 give StartEnd(10, 24).
            var range = Range.StartEnd(firstRange.Start, secondRange.Start - 1);
            return LookupTable.TextLocationNaturalRange(range);
        }







        // RUN STORAGE //
        /////////////////


        protected override string GetTextForRunId(TextRange textRange)
        {
            // Text is read through three conversions: text range to HTML range, then to code-unit
            // range, then the substring from the lookup table rather than the editor. Returns null
            // when the first step fails.
            var htmlRange = Document.HtmlRangeForTextRange(textRange);
            if (!htmlRange.HasValue)
                return null;

            var scalarRange = LookupTable.CodeUnitRangeForHtmlRange(htmlRange.Value);
            string scalars = LookupTable.SubstringForCodeUnitRange(scalarRange);
            return scalars;
        }
    }
}
