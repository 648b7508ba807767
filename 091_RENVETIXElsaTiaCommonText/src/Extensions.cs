using System;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using IParagraph = RENVETIX.ElsaTia.Common.Text.Generation.IParagraph;
using ITextRun = RENVETIX.ElsaTia.Common.Text.Generation.ITextRun;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Versioning;

namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Conversions between HTML locations and code-unit or text ranges go through the document's
    /// bookmark ranges. A bookmark is looked up under an element's ID and under its negation; both
    /// signs map back to the same non-negative element ID.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Defines the element ID that represents the document’s body.
        /// </summary>
        /// <remarks>
        /// Occasionally it is useful to store offsets relative to the document’s body. For example, annotations are
        /// stored using a text range encompassing the body only. To be able to identify the respective location within
        /// the document, however, it must be encoded as a text location outside any block-level elements. The element
        /// ID identifies the level that the offset is relative to. Element ID zero is therefore reserved to represent
        /// locations relative to the document’s body.
        /// </remarks>
        private const int BODY_ELEMENT_ID = 0;

        public static ImageData GetImage(this IImageLoader imageLoader, string relativeUrl)
        {
            return GetImage(imageLoader, ImageUrl.CreateImageUrl(relativeUrl));
        }

        public static ImageData GetImage(this IImageLoader imageLoader, Uri url)
        {
            Contract.RequiresNotNull(imageLoader, nameof(imageLoader));
            Contract.RequiresNotNull(url, nameof(url));

            return ImageData.FromImageLoader(imageLoader, url);
        }

        /// <summary>
        /// Emits the whole source into a destination that throws at the first visible content, so
        /// emitting stops there. Whitespace-only text, bookmarks, paragraphs and tables do not
        /// count; images and list paragraphs do.
        /// </summary>
        public static bool IsEmpty(this ISource self)
        {
            Contract.RequiresNotNull(self, nameof(self));

            try
            {
                self.Emit(new DocumentBuilder(new EmptyTestDestination(), "Untitled"));
            }
            catch (EmptyTestDestination.ContentsFoundException)
            {
                // Only this marker exception means "not empty"; any other exception from Emit
                // propagates.
                return false;
            }

            return true;
        }

        public static TextRange? TextRangeForHtmlRange(this Document document, HtmlRange htmlRange)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // A range that cannot be mapped yields null rather than an exception.
            Range? codeUnitRange = CodeUnitRangeForHtmlRange(document, htmlRange);

            if (!codeUnitRange.HasValue)
            {
                return null;
            }

            return document.TextRangeForCodeUnitRange(codeUnitRange.GetValueOrDefault());
        }

        public static TextRange? TextRangeForHtmlRange(this DocumentVersion version, HtmlRange htmlRange)
        {
            Contract.RequiresNotNull(version, nameof(version));

            Range? codeUnitRange = CodeUnitRangeForHtmlRange(version, htmlRange);

            if (!codeUnitRange.HasValue)
            {
                return null;
            }

            return version.TextRangeForCodeUnitRange(codeUnitRange.GetValueOrDefault());
        }

        public static Range? CodeUnitRangeForHtmlRange(this Document document, HtmlRange htmlRange)
        {
            return CodeUnitRangeForHtmlRange((IDocumentWithBookmarks)document, htmlRange);
        }

        public static Range? CodeUnitRangeForHtmlRange(this DocumentVersion version, HtmlRange htmlRange)
        {
            return CodeUnitRangeForHtmlRange((IDocumentWithBookmarks)version, htmlRange);
        }

        private static Range? CodeUnitRangeForHtmlRange(this IDocumentWithBookmarks document, HtmlRange htmlRange)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // IsText must be tested before IsAtElementStart, whose getter throws for text
            // locations. A location that is neither text nor AtStart is treated as AtEnd.
            if (htmlRange.Start.IsText)
            {
                if (htmlRange.End.IsText)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, htmlRange.End.TextOffset);
                }
                else if (htmlRange.End.IsAtElementStart)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, RelativePosition.AtStart);
                }
                else
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, RelativePosition.AtEnd);
                }
            }
            else if (htmlRange.Start.IsAtElementStart)
            {
                if (htmlRange.End.IsText)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, htmlRange.End.TextOffset);
                }
                else if (htmlRange.End.IsAtElementStart)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, RelativePosition.AtStart);
                }
                else
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, RelativePosition.AtEnd);
                }
            }
            else
            {
                if (htmlRange.End.IsText)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, htmlRange.End.TextOffset);
                }
                else if (htmlRange.End.IsAtElementStart)
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, RelativePosition.AtStart);
                }
                else
                {
                    return CodeUnitRangeForHtmlRange(document, htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, RelativePosition.AtEnd);
                }
            }
        }

        /// <summary>
        /// Each end is looked up under the element ID and under its negation, and the first
        /// non-null of four attempts wins, so the order sets precedence: text offsets try the
        /// positive ID first. For elements 5 and 8 the order is (5, 8), (-5, 8), (5, -8), (-5, -8);
        /// for element 0 both signs are the same ID. The flag passed with a positive ID is true
        /// only for the body ID or below; with a negated ID it is true for the body and every
        /// element.
        /// </summary>
        private static Range? CodeUnitRangeForHtmlRange(this IDocumentWithBookmarks document, int startElementId, int startOffset, int endElementId, int endOffset)
        {
            // BODY_ELEMENT_ID is the child of the document’s HTML structure. The body is not actually represented by any element.
            // The only available ways to write to the body element are inserting annotations at the beginning and the end of the body.
            // This is why BODY_ELEMENT_ID is hard-coded in the following section:
            Range? result = document.CodeUnitRangeForBookmarkRange(
                startElementId, startOffset, startElementId <= BODY_ELEMENT_ID,
                endElementId, endOffset, endElementId <= BODY_ELEMENT_ID);

            if (result == null)
            {
                result = document.CodeUnitRangeForBookmarkRange(
                    -startElementId, startOffset, startElementId >= BODY_ELEMENT_ID,
                    endElementId, endOffset, endElementId <= BODY_ELEMENT_ID);

                if (result == null)
                {
                    result = document.CodeUnitRangeForBookmarkRange(
                        startElementId, startOffset, startElementId <= BODY_ELEMENT_ID,
                        -endElementId, endOffset, endElementId >= BODY_ELEMENT_ID);

                    if (result == null)
                    {
                        result = document.CodeUnitRangeForBookmarkRange(
                            -startElementId, startOffset, startElementId >= BODY_ELEMENT_ID,
                            -endElementId, endOffset, endElementId >= BODY_ELEMENT_ID);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Element positions try the negated ID first and text offsets the positive one; here the
        /// attempts are (+, -), (-, -), (+, +), (-, +).
        /// </summary>
        private static Range? CodeUnitRangeForHtmlRange(this IDocumentWithBookmarks document, int startElementId, int startOffset, int endElementId, RelativePosition endRelativePosition)
        {
            Range? result = document.CodeUnitRangeForBookmarkRange(
                startElementId, startOffset, startElementId <= BODY_ELEMENT_ID,
                -endElementId, endRelativePosition);

            if (result == null)
            {
                result = document.CodeUnitRangeForBookmarkRange(
                    -startElementId, startOffset, startElementId >= BODY_ELEMENT_ID,
                    -endElementId, endRelativePosition);

                if (result == null)
                {
                    result = document.CodeUnitRangeForBookmarkRange(
                        startElementId, startOffset, startElementId <= BODY_ELEMENT_ID,
                        endElementId, endRelativePosition);

                    if (result == null)
                    {
                        result = document.CodeUnitRangeForBookmarkRange(
                            -startElementId, startOffset, startElementId >= BODY_ELEMENT_ID,
                            endElementId, endRelativePosition);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same precedence rule with the roles swapped: (-, +), (-, -), (+, +), (+, -).
        /// </summary>
        private static Range? CodeUnitRangeForHtmlRange(this IDocumentWithBookmarks document, int startElementId, RelativePosition startRelativePosition, int endElementId, int endOffset)
        {
            Range? result = document.CodeUnitRangeForBookmarkRange(
                -startElementId, startRelativePosition,
                endElementId, endOffset, endElementId <= BODY_ELEMENT_ID);

            if (result == null)
            {
                result = document.CodeUnitRangeForBookmarkRange(
                    -startElementId, startRelativePosition,
                    -endElementId, endOffset, endElementId >= BODY_ELEMENT_ID);

                if (result == null)
                {
                    result = document.CodeUnitRangeForBookmarkRange(
                        startElementId, startRelativePosition,
                        endElementId, endOffset, endElementId <= BODY_ELEMENT_ID);

                    if (result == null)
                    {
                        result = document.CodeUnitRangeForBookmarkRange(
                            startElementId, startRelativePosition,
                            -endElementId, endOffset, endElementId >= BODY_ELEMENT_ID);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Both ends are element positions, so the negated IDs come first: (-, -), (-, +), (+, -),
        /// (+, +).
        /// </summary>
        private static Range? CodeUnitRangeForHtmlRange(this IDocumentWithBookmarks document, int startElementId, RelativePosition startRelativePosition, int endElementId, RelativePosition endRelativePosition)
        {
            Range? result = document.CodeUnitRangeForBookmarkRange(
                -startElementId, startRelativePosition,
                -endElementId, endRelativePosition);

            if (result == null)
            {
                result = document.CodeUnitRangeForBookmarkRange(
                    -startElementId, startRelativePosition,
                    endElementId, endRelativePosition);

                if (result == null)
                {
                    result = document.CodeUnitRangeForBookmarkRange(
                        startElementId, startRelativePosition,
                        -endElementId, endRelativePosition);

                    if (result == null)
                    {
                        result = document.CodeUnitRangeForBookmarkRange(
                            startElementId, startRelativePosition,
                            endElementId, endRelativePosition);
                    }
                }
            }

            return result;
        }

        public static HtmlRange? HtmlRangeForTextRange(this Document document, TextRange textRange)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // An empty document maps every text range to the whole body, from its start to its
            // end, without consulting bookmarks.
            if (document.CodeUnitLength == 0)
            {
                return new HtmlRange(new HtmlLocation(0, ElementLocation.AtStart), new HtmlLocation(0, ElementLocation.AtEnd));
            }

            Range codeUnitRange = document.CodeUnitRangeForTextRange(textRange);

            return HtmlRangeForCodeUnitRange(document, codeUnitRange);
        }

        public static HtmlRange? HtmlRangeForTextRange(this DocumentVersion version, TextRange textRange)
        {
            Contract.RequiresNotNull(version, nameof(version));

            if (version.CodeUnitLength == 0)
            {
                return new HtmlRange(new HtmlLocation(0, ElementLocation.AtStart), new HtmlLocation(0, ElementLocation.AtEnd));
            }

            Range codeUnitRange = version.CodeUnitRangeForTextRange(textRange);

            return HtmlRangeForCodeUnitRange(version, codeUnitRange);
        }

        public static HtmlRange? HtmlRangeForCodeUnitRange(this Document document, Range codeUnitRange)
        {
            return HtmlRangeForCodeUnitRange((IDocumentWithBookmarks)document, codeUnitRange);
        }

        public static HtmlRange? HtmlRangeForCodeUnitRange(this DocumentVersion version, Range codeUnitRange)
        {
            return HtmlRangeForCodeUnitRange((IDocumentWithBookmarks)version, codeUnitRange);
        }

        /// <summary>
        /// Returns null when the start is negative, or when a start or end falls outside every
        /// element other than the body.
        /// </summary>
        private static HtmlRange? HtmlRangeForCodeUnitRange(this IDocumentWithBookmarks document, Range codeUnitRange)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // A negative start cannot be mapped. Start and end beyond CodeUnitLength - 2 are
            // capped there, so in a document of length 10 an end of 12 becomes 8.
            if (codeUnitRange.Start < 0)
            {
                return null;
            }
            else if (codeUnitRange.Start > document.CodeUnitLength - 2)
            {
                codeUnitRange = Range.StartEnd(document.CodeUnitLength - 2, codeUnitRange.End);
            }

            if (codeUnitRange.End > document.CodeUnitLength - 2)
            {
                codeUnitRange = Range.StartEnd(codeUnitRange.Start, document.CodeUnitLength - 2);
            }

            // Checked after clamping, so a range pulled down to the cap can turn out collapsed.
            bool isCollapsed = codeUnitRange.Length <= 0;
            BookmarkRange? startMatch = default, endEndMatch = default, endStartMatch = default, startEndMatch = default;

            // Four candidates per bookmark: one containing the start, one containing the end, one
            // whose End is one below the start (endStartMatch) and one whose Start is one above
            // the end (startEndMatch). Each keeps the best match by IsPreferredOver.
            foreach (BookmarkRange range in document.BookmarkRanges)
            {
                // The body ID is skipped, so the loop never picks the body as a match.
                if (range.BookmarkId == BODY_ELEMENT_ID)
                {
                    continue;
                }

                Range r = range.CodeUnitRange;

                if (r.Contains(codeUnitRange.Start) && IsPreferredOver(range, startMatch))
                {
                    startMatch = range;
                }

                if (r.Contains(codeUnitRange.End) && IsPreferredOver(range, endEndMatch))
                {
                    endEndMatch = range;
                }

                if (r.End + 1 == codeUnitRange.Start && IsPreferredOver(range, endStartMatch))
                {
                    endStartMatch = range;
                }

                if (r.Start - 1 == codeUnitRange.End && IsPreferredOver(range, startEndMatch))
                {
                    startEndMatch = range;
                }
            }

            if (!startMatch.HasValue && !endStartMatch.HasValue)
            {
                // The range start is outside any element.

                return null;
            }

            if (startMatch.HasValue && (startMatch.Value.BookmarkId < 0) && endStartMatch.HasValue)
            {
                // The start is outside the end, but we’ve got a better match for the end.

                startMatch = null;
            }

            if (endEndMatch.HasValue && (endEndMatch.Value.BookmarkId < 0) && startEndMatch.HasValue)
            {
                // The start is outside the end, but we’ve got a better match for the end.

                endEndMatch = null;
            }

            HtmlLocation start;

            if (startMatch.HasValue)
            {
                // The offset is relative to the bookmark's start and the sign of its ID is
                // dropped: a start of 12 in bookmark -7 starting at 10 gives element 7, offset 2.
                start = new HtmlLocation(MathExtensions.Abs(startMatch.Value.BookmarkId), codeUnitRange.Start - startMatch.Value.CodeUnitRange.Start);
            }
            else
            {
                // A start that only adjoins an element is expressed as the end of that element.
                start = new HtmlLocation(MathExtensions.Abs(endStartMatch.Value.BookmarkId), ElementLocation.AtEnd);
            }

            // A collapsed range returns before any end lookup, so an end outside every element
            // does not matter here.
            if (isCollapsed)
            {
                return new HtmlRange(start, start);
            }

            // When no bookmark starts right after the end, the last entry of BookmarkRanges is
            // used if its End + 1 equals the range end; it is then reported as the AtStart
            // location of that element.
            if (!startEndMatch.HasValue && document.BookmarkRanges.Length > 0)
            {
                BookmarkRange lastRange = document.BookmarkRanges[document.BookmarkRanges.Length - 1];

                if (document.BookmarkRanges[document.BookmarkRanges.Length - 1].CodeUnitRange.End + 1 == codeUnitRange.End)
                {
                    startEndMatch = lastRange;
                }
            }

            if (!endEndMatch.HasValue && !startEndMatch.HasValue)
            {
                // The range end is outside any element.

                return null;
            }

            HtmlLocation end;

            if (endEndMatch.HasValue)
            {
                // The end offset counts one past the end position: an end of 14 in a bookmark
                // starting at 10 gives offset 5.
                end = new HtmlLocation(MathExtensions.Abs(endEndMatch.Value.BookmarkId), codeUnitRange.End - endEndMatch.Value.CodeUnitRange.Start + 1);
            }
            else
            {
                // An end that only adjoins an element is expressed as the start of that element.
                end = new HtmlLocation(MathExtensions.Abs(startEndMatch.Value.BookmarkId), ElementLocation.AtStart);
            }

            return new HtmlRange(start, end);
        }

        /// <summary>
        /// Positive IDs beat negative ones; with the same sign the strictly shorter range wins, so
        /// on a tie the one found first in BookmarkRanges stays. An ID of zero falls through to the
        /// length comparison.
        /// </summary>
        private static bool IsPreferredOver(this BookmarkRange self, BookmarkRange? existing)
        {
            if (!existing.HasValue)
            {
                return true;
            }

            if (((existing.Value.BookmarkId < 0) && (self.BookmarkId > 0)))
            {
                return true;
            }

            if (((existing.Value.BookmarkId > 0) && (self.BookmarkId < 0)))
            {
                return false;
            }

            return self.CodeUnitRange.Length < existing.Value.CodeUnitRange.Length;
        }

        /// <summary>
        /// Each callback that sees content throws, so Emit is cut short without building the rest
        /// of the document.
        /// </summary>
        private class EmptyTestDestination : IDestination
        {
            private void ContentsFound()
            {
                throw new ContentsFoundException();
            }

            void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
            {
            }

            void IDestination.EmitImage(IImageRun image)
            {
                ContentsFound();
            }

            void IDestination.EmitTextRun(ITextRun text)
            {
                // Trimming makes whitespace-only runs count as empty.
                if (text.Text.Trim().Length != 0)
                {
                    ContentsFound();
                }
            }

            void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
            {
            }

            void IDestination.EndDocument(IDocument document)
            {
            }

            void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
            {
            }

            void IDestination.EndListParagraph(IListParagraph paragraph)
            {
            }

            void IDestination.EndParagraph(IParagraph paragraph)
            {
            }

            void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
            {
            }

            void IDestination.EndTable(ITable table)
            {
            }

            void IDestination.EndTableCell(ITableCell cell)
            {
            }

            void IDestination.EndTableRow(ITableRow row)
            {
            }

            void IDestination.MergedTableCell(IMergedTableCell cell)
            {
            }

            void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
            {
            }

            void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
            {
            }

            void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
            {
            }

            void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
            {
            }

            void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
            {
            }

            void IDestination.SkippedTableCell(ISkippedTableCell cell)
            {
            }

            void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
            {
            }

            void IDestination.StartDocument(IDocument document)
            {
            }

            void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
            {
            }

            void IDestination.StartListParagraph(IListParagraph paragraph)
            {
                // A list paragraph counts as content on its own, even before any text run.
                ContentsFound();
            }

            void IDestination.StartParagraph(IParagraph paragraph)
            {
            }

            void IDestination.StartTable(ITable table)
            {
            }

            void IDestination.StartTableCell(ITableCell cell)
            {
            }

            void IDestination.StartTableRow(ITableRow row)
            {
            }

            /// <summary>
            /// Caught only in IsEmpty.
            /// </summary>
            internal class ContentsFoundException : Exception
            {
            }
        }
    }
}
