/*
 * Translates between page-based text locations (a page number plus a one-based index on that page)
 * and flat document offsets, extracts text for such locations, and moves carets and selections.
 * Two flat numberings coexist. Absolute ranges come from each page's AbsolutePageRange or, in
 * GetUnitRange, from summed page text lengths. Content offsets add one Environment.NewLine per
 * page boundary, exactly as GetText joins pages. Movement methods ask the start page for an
 * in-page answer and fall through to neighbouring pages only when it returns null.
 * CreateTextLocation can correct and validate new locations against page text, and a comparer
 * orders ranges by start, then end.
 */
#region using

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Model.PDF.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Range = RENVETIX.ElsaTia.Common.Range;

#endregion

namespace RENVETIX.ElsaTia.Model.PDF
{
    /// <summary>
    /// Page numbers passed to GetPage here run from 1 to Pages.Count, while PageList is indexed
    /// from zero in GetUnitRange, so page n sits at PageList[n - 1].
    /// </summary>
    public class CompactPdfDocumentWithLocations : CompactPdfDocument, ICommonTextAdaptor
    {
        #region ICommonTextAdaptor

        /// <summary>
        /// Turns one-based page indices into zero-based absolute positions by adding each index,
        /// minus one, to the start of its page's absolute range. For example, FirstIndex 5 on a
        /// page whose range starts at 100 gives 104. The end page is looked up only when the
        /// location spans more than one page.
        /// </summary>
        public Range ToAbsoluteRange(IPDFTextLocation location)
        {
            PdfModelPage startPage = GetStartPage(location);
            PdfModelPage endPage = location.FirstPage == location.LastPage ? startPage : GetEndPage(location);
            int start = startPage.AbsolutePageRange.Start + location.FirstIndex - 1;
            int end = endPage.AbsolutePageRange.Start + location.LastIndex - 1;
            return Range.StartEnd(start, end);
        }

        public PdfModelPage GetStartPage(IPDFLocation location)
        {
            return GetPage(location.FirstPage);
        }

        public PdfModelPage GetEndPage(IPDFLocation location)
        {
            return GetPage(location.LastPage);
        }

        #endregion

        /// <summary>
        /// Find the page containing the given absolute/natural index.
        /// </summary>
        /// <param name="absoluteIndex">absolute PDF text index</param>
        /// <returns>PdfModelPage which contains the index</returns>
        public PdfModelPage FindPage(int absoluteIndex)
        {
            // Returns null when no page's absolute range contains the index; the first matching
            // page in list order wins.
            return PageList.FirstOrDefault(each => each.AbsolutePageRange.Contains(absoluteIndex));
        }

        /// <summary>
        /// Inverse of ToAbsoluteRange. The end page is searched only if the start page does not
        /// contain range.End, and null is returned when either end lies on no page. The result goes
        /// through validation, so it may come back corrected.
        /// </summary>
        public IPDFTextLocation ToLocation(Range range)
        {
            var containingPage = FindPage(range.Start);
            if (containingPage == null)
            {
                return null;
            }

            // Adding one to the page-local offset gives the one-based page index that locations
            // use, matching the minus one in ToAbsoluteRange.
            int start = containingPage.ToLocalIndex(range.Start) + 1;

            PdfModelPage endPage = containingPage.AbsolutePageRange.Contains(range.End) ? containingPage : FindPage(range.End);
            if (endPage != null)
            {
                return CreateTextLocation(containingPage.Number, start, endPage.Number, endPage.ToLocalIndex(range.End) + 1, true);
            }

            return null;
        }

        /// <summary>
        /// This is the content model entry point for text ranges in the content offset domain. The offset counts
        /// normalized page text plus the exact document-wide newline inserted by
        /// <see cref="GetText(IPDFTextLocation)"/>. It is not a native PDF character index and it does not include page
        /// separators.
        /// </summary>
        public bool TryResolveContentStartOffset(int contentOffset, out int pageNumber, out int pageIndex)
        {
            return TryResolveContentOffset(contentOffset, false, out pageNumber, out pageIndex);
        }

        /// <summary>
        /// This is the content model entry point for exclusive text ranges in the content offset domain. The offset
        /// counts normalized page text plus the exact document-wide newline inserted by
        /// <see cref="GetText(IPDFTextLocation)"/>. It may resolve either the next page start or, for the document end,
        /// one past the final page character. It is not a native PDF character index.
        /// </summary>
        public bool TryResolveContentEndOffset(int contentOffset, out int pageNumber, out int pageIndex)
        {
            return TryResolveContentOffset(contentOffset, true, out pageNumber, out pageIndex);
        }

        /// <summary>
        /// Converts a native document page/index location to the content model start offset. The resulting value uses
        /// normalized page text plus the exact document-wide newline inserted by <see cref="GetText(IPDFTextLocation)"/>.
        /// It is not a native PDF character index and it does not include page separators.
        /// </summary>
        public bool TryGetContentOffset(int pageNumber, int pageIndex, out int contentOffset)
        {
            // The out value is set before any check, so every failure path reports an offset of 0.
            contentOffset = 0;
            PdfModelPage firstPage = GetFirstTextPage();
            // Rejects documents without a text page, indices below 1, pages before the first text
            // page and pages past the last page.
            if (firstPage == null || pageIndex < 1 ||
                pageNumber < firstPage.Number || pageNumber > Pages.Count)
            {
                return false;
            }

            PdfModelPage targetPage = GetPage(pageNumber);
            // Valid indices run from 1 to TextLength, so a page without text never yields an
            // offset.
            if (pageIndex > targetPage.TextLength)
            {
                return false;
            }

            // Environment.NewLine is two characters on Windows and one elsewhere, so every content
            // offset depends on the platform the code runs on.
            int newLineLength = Environment.NewLine.Length;
            int contentOffsetStart = 0;
            // Each page from the first text page up to, but not including, the target adds its
            // text length plus one newline, empty pages included. With pages of 10 and 5
            // characters and a two-character newline, page 2 index 3 gives 12 + 3 - 1 = 14.
            for (int each = firstPage.Number; each < pageNumber; each++)
            {
                contentOffsetStart += GetPage(each).TextLength + newLineLength;
            }

            contentOffset = contentOffsetStart + pageIndex - 1;
            return true;
        }

        /// <summary>
        /// Returns the content model end offset. The value uses normalized page text plus the exact
        /// document-wide newline inserted by <see cref="GetText(IPDFTextLocation)"/>. It is not a native PDF character
        /// index and it does not include page separators.
        /// </summary>
        public int GetContentLength()
        {
            // Returns 0 when no page has text.
            PdfModelPage firstPage = GetFirstTextPage();
            PdfModelPage lastPage = GetLastTextPage();
            if (firstPage == null || lastPage == null)
            {
                return 0;
            }

            int newLineLength = Environment.NewLine.Length;
            int textOffsetStart = 0;
            // The newline is counted between text pages only, as in the joined text, so the length
            // matches the offsets that the end-of-range resolver accepts.
            for (int each = firstPage.Number; each <= lastPage.Number; each++)
            {
                // Empty pages lying between the first and last text page still add one newline
                // each.
                textOffsetStart += GetPage(each).TextLength + newLineLength;
            }

            // Removes the newline counted after the last text page, so a single text page of 8
            // characters yields 8.
            return textOffsetStart - newLineLength;
        }

        /// <summary>
        /// Resolves a content model offset to a page number and a one-based page index. An offset that falls on a page
        /// break can optionally be clamped to the end of the preceding page that contains text.
        /// </summary>
        private bool TryResolveContentOffset(int contentOffset, bool clampPageBreakToPrecedingPage, out int pageNumber, out int pageIndex)
        {
            // Both outputs start at 0 and stay 0 on failure. Negative offsets, and documents
            // without a text page, fail at once.
            pageNumber = 0;
            pageIndex = 0;
            PdfModelPage firstPage = GetFirstTextPage();
            PdfModelPage lastPage = GetLastTextPage();
            if (firstPage == null || lastPage == null || contentOffset < 0)
            {
                return false;
            }

            int newLineLength = Environment.NewLine.Length;
            // Each page contributes its text length plus one Environment.NewLine, for example with
            // pages of 10 and 5 characters and a two-character newline, page two starts at offset
            // 12 and the content length is 17.
            int textOffsetStart = 0;
            int lastPageWithTextNumber = 0;
            for (int each = firstPage.Number; each <= lastPage.Number; each++)
            {
                int pageTextLength = GetPage(each).TextLength;
                // An offset inside this page's text resolves directly. With pages of 10 and 5
                // characters and a two-character newline, offset 14 falls in page 2, which starts
                // at 12, and gives index 3.
                if (contentOffset < textOffsetStart + pageTextLength)
                {
                    pageNumber = each;
                    // Convert the zero-based content offset into the one-based page index.
                    pageIndex = contentOffset - textOffsetStart + 1;
                    return true;
                }

                // Remembers the latest page that has text, so an offset landing on a later break
                // can be pulled back to a real character.
                if (pageTextLength > 0)
                {
                    lastPageWithTextNumber = each;
                }

                textOffsetStart += pageTextLength + newLineLength;
                // Reaching here means the offset lies in the newline after this page, or at the
                // position of an empty page, which counts as a page break.
                if (contentOffset < textOffsetStart)
                {
                    // Start resolution rejects break offsets. End resolution instead returns the
                    // last character of the nearest preceding text page. In the 10-and-5 example,
                    // offset 10 gives page 1 index 10, and the content length 17 gives page 2
                    // index 5. It fails only if no page with text has been passed yet.
                    if (!clampPageBreakToPrecedingPage || lastPageWithTextNumber == 0)
                    {
                        return false;
                    }

                    pageNumber = lastPageWithTextNumber;
                    pageIndex = GetPage(lastPageWithTextNumber).TextLength;
                    return true;
                }
            }

            // Offsets past the newline that follows the last text page fail.
            return false;
        }

        /// <summary>
        /// Builds an empty selection at index by giving it an end one before its start. The last
        /// constructor argument is false here and true in CreateTextCaretLocationBehind, which is
        /// the only difference between the two.
        /// </summary>
        public IPDFTextLocation CreateTextCaretLocation(int pageNumber, int index)
        {
            // Caret locations (where we search backwards)
            return new PDFTextSelection(pageNumber, index, pageNumber, index - 1, false);
        }

        /// <summary>
        /// End-of-line, end-of-document and next-word moves use this variant.
        /// </summary>
        public IPDFTextLocation CreateTextCaretLocationBehind(int pageNumber, int index)
        {
            // Caret locations (where we search forwards)
            return new PDFTextSelection(pageNumber, index, pageNumber, index - 1, true);
        }

        /// <summary>
        /// Start and end index coincide, and the location is validated.
        /// </summary>
        public PDFTextLocation CreateSingleCharacterTextLocation(int pageNumber, int index)
        {
            return CreateTextLocation(pageNumber, index, pageNumber, index, true);
        }

        /// <summary>
        /// Without validate, the location is returned exactly as constructed. With it, a special
        /// error case detected by TextLocationCorrectionHelper is corrected first, passing this
        /// document. The corrected result is then checked against page text by
        /// ValidateTextLocation, so validation always sees the corrected indices.
        /// </summary>
        public PDFTextLocation CreateTextLocation(int startPageNumber, int startIndex, int endPageNumber, int endIndex, bool validate = false)
        {
            var textLocation = new PDFTextLocation(startPageNumber, startIndex, endPageNumber, endIndex);
            if (validate)
            {
                var error = TextLocationCorrectionHelper.ShouldASpecialErrorCaseBeHandled(textLocation);
                if (error != TextLocationCorrectionHelper.CorrectionType.None)
                {
                    textLocation = TextLocationCorrectionHelper.CorrectLocation(textLocation, this, error);
                }

                textLocation = ValidateTextLocation(textLocation);
            }

            return textLocation;
        }

        public PDFTextLocation ValidateTextLocation(PDFTextLocation textLocation)
        {
            // Each end is checked by its own page: the start by the first page and the end by the
            // last.
            int correctedStart = GetStartPage(textLocation).ValidateTextStart(textLocation.FirstIndex);
            int correctedEnd = GetEndPage(textLocation).ValidateTextEnd(textLocation.LastIndex);
            // The input instance is returned untouched when neither index changes; otherwise a new
            // location with the same pages and corrected indices is built.
            if (correctedStart == textLocation.FirstIndex && correctedEnd == textLocation.LastIndex)
            {
                return textLocation;
            }

            return new PDFTextLocation(textLocation.FirstPage, correctedStart, textLocation.LastPage, correctedEnd);
        }

        /// <summary>
        /// A multi-page result takes the start page from FirstIndex, the GetText(true) text of
        /// every page strictly between, and the end page up to LastIndex. Each later part is
        /// prefixed with Environment.NewLine, so pages 2 to 4 give two newlines. The content
        /// offsets above are built to match this join.
        /// </summary>
        public string GetText(IPDFTextLocation location)
        {
            Contract.RequiresNotNull(location, "location");
            if (location.FirstPage == location.LastPage)
            {
                return GetTextSinglePage(location);
            }

            var textBuilder = new StringBuilder();
            textBuilder.Append(GetStartPage(location).GetTextFrom(location.FirstIndex));
            for (var each = location.FirstPage + 1; each < location.LastPage; ++each)
            {
                PdfModelPage eachPageModel = GetPage(each);
                textBuilder.AppendFormat("{0}{1}", Environment.NewLine, eachPageModel.GetText(true));
            }

            textBuilder.AppendFormat("{0}{1}", Environment.NewLine, GetEndPage(location).GetTextTo(location.LastIndex));
            return textBuilder.ToString();
        }

        /// <summary>
        /// Compute the range that a certain natural (not absolute) location has in a PDF document.
        /// </summary>
        /// <param name="location">The location for which the absolute or none-relative range is computed. Returns empty, if the range is not valid.</param>
        /// <returns>The absoulte range (relative to the complete text) that was requested. If the location cannot be converted, an empty range is returned.</returns>
        public Range GetUnitRange(IPDFTextLocation location)
        {
            Contract.RequiresNotNull(location, "location");

            // Case #1: Deal with the trivial cases first.
            Range unitRange = Range.Empty;
            var pageCount = PageList.Count;
            if (pageCount == 0)
            {
                return unitRange;
            }

            // A reversed location, or one that starts after the last page, has no range and yields
            // Range.Empty.
            if (location.FirstPage > location.LastPage)
            {
                return unitRange;
            }

            if (location.FirstPage > pageCount)
            {
                return unitRange;
            }

            int absoluteStartIndex = 0;
            int absoluteEndIndex = 0;
            // We will never get here when the page number is < 1, because this would be catched in the trivial cases
            int maxPageNumber = location.LastPage.AtMost(pageCount);
            // Visits pages up to the bounded last page by zero-based list position. Each end sums
            // the whole text lengths of the pages before its own page, then adds its own index
            // minus one, with no separator between pages, unlike content offsets. With pages of 10
            // and 5 characters, page 2 index 3 to page 2 index 99 gives start 12 and end 10 + 5 -
            // 1 = 14.
            for (int actPageIndex = 0; actPageIndex < maxPageNumber; actPageIndex++)
            {
                PdfModelPage actPage = PageList[actPageIndex];
                if (actPageIndex == location.FirstPage - 1)
                {
                    // The start index is bounded by AtMost and AtLeast, so an empty start page
                    // adds 1 - 1 = 0.
                    absoluteStartIndex += (((location.FirstIndex).AtMost(actPage.TextLength)).AtLeast(1)) - 1;
                }
                else if (actPageIndex < location.FirstPage - 1)
                {
                    absoluteStartIndex += actPage.TextLength;
                }

                // When LastPage lies beyond the document, maxPageNumber is the page count, so the
                // end lands on the real last page at most at its final character.
                if (actPageIndex == maxPageNumber - 1)
                {
                    absoluteEndIndex += ((location.LastIndex).AtLeast(1)).AtMost(actPage.TextLength) - 1;
                }
                else if (actPageIndex < maxPageNumber - 1)
                {
                    absoluteEndIndex += actPage.TextLength;
                }
            }

            return Range.StartEnd(absoluteStartIndex, absoluteEndIndex);
        }

        public IPDFTextLocation GetTextLocationFromGraphicLocation(IPDFGraphicLocation graphicLocation)
        {
            // Returns null for a missing location or one whose first page is beyond the page
            // count; otherwise the start page maps the graphic area to text.
            if (graphicLocation == null ||
                graphicLocation.FirstPage > PageList.Count)
            {
                return null;
            }

            PdfModelPage page = GetStartPage(graphicLocation);
            if (page == null)
            {
                return null;
            }
            return page.GetTextLocationFor(graphicLocation);
        }

        public IPDFTextLocation GetFullTextLocation(IPDFGraphicLocation location)
        {
            Contract.RequiresNotNull(location, "location");
            // Only the first page of the graphic location is consulted, and null is returned when
            // no page is obtained for it.
            PdfModelPage page = GetStartPage(location);
            if (page == null)
            {
                return null;
            }
            return page.GetFullTextLocation(location);
        }

        public IPDFGraphicLocation GetBoundingGraphicLocationFor(IPDFGraphicLocation firstLocation, IPDFGraphicLocation secondLocation)
        {
            Contract.RequiresNotNull(firstLocation, "firstLocation");
            Contract.RequiresNotNull(secondLocation, "secondLocation");
            // A bounding location exists only when both lie on the same first page; that page then
            // computes it.
            if (secondLocation == null || firstLocation.FirstPage != secondLocation.FirstPage)
            {
                return null;
            }
            return GetStartPage(firstLocation).GetBoundingGraphicLocationFor(firstLocation, secondLocation);
        }

        #region Movements

        public IPDFTextLocation GetLocationRight(IPDFTextLocation location)
        {
            // An in-page move wins. At the end of the page, later pages are tried in order until
            // one returns a start caret, so pages returning null are skipped. Null means no later
            // page has one.
            PdfModelPage movingPage = GetStartPage(location);
            IPDFTextSelection targetLocation = movingPage.GetCaretLocationMovedForward(location);
            if (targetLocation != null)
            {
                return targetLocation;
            }

            int pageNumber = movingPage.Number;
            while (targetLocation == null && pageNumber < Pages.Count)
            {
                ++pageNumber;
                movingPage = GetPage(pageNumber);
                targetLocation = movingPage.GetCaretLocationForStart();
            }

            return targetLocation;
        }

        public IPDFTextLocation GetLocationLeft(IPDFTextLocation location)
        {
            // Mirror of GetLocationRight. Earlier pages, down to page 1, are tried for an end
            // caret, and null is returned if none gives one.
            PdfModelPage actPage = GetStartPage(location);
            IPDFTextSelection targetLocation = actPage.GetCaretLocationMovedBackward(location);
            if (targetLocation != null)
            {
                return targetLocation;
            }

            int actPageNumber = actPage.Number;
            while (targetLocation == null && actPageNumber > 1)
            {
                --actPageNumber;
                actPage = GetPage(actPageNumber);
                targetLocation = actPage.GetCaretLocationForEnd();
            }

            return targetLocation;
        }

        public IPDFTextLocation GetLocationEndLine(IPDFTextLocation location)
        {
            PdfModelPage movingPage = GetStartPage(location);
            int actPageNumber = movingPage.Number;
            int actIndex = location.FirstIndex;
            // A position on no line leaves the location unchanged, while a line without visible
            // characters yields null. Otherwise the caret goes behind the line's last visible
            // character.
            Line actLine = movingPage.GetLineCharacter(actIndex);
            if (actLine == null)
            {
                return location;
            }

            if (actLine.LastVisibleIndex == null)
            {
                return null;
            }

            return CreateTextCaretLocationBehind(actPageNumber, actLine.LastVisibleIndex.Value);
        }

        public IPDFTextLocation GetLocationBeginOfLine(IPDFTextLocation location)
        {
            PdfModelPage movingPage = GetStartPage(location);
            int actPageNumber = movingPage.Number;
            int actIndex = location.FirstIndex;
            // Mirror of GetLocationEndLine: the caret goes before the first visible character of
            // the line.
            Line actLine = movingPage.GetLineCharacter(actIndex);
            if (actLine == null)
            {
                return location;
            }

            if (actLine.FirstVisibleIndex == null)
            {
                return null;
            }

            return CreateTextCaretLocation(actPageNumber, actLine.FirstVisibleIndex.Value);
        }

        public IPDFTextLocation GetLocationBeginOfDocument(IPDFTextLocation caretLocation)
        {
            // The caret argument is ignored. Only the first page is inspected, so the result is
            // null when that page has no visible character, even if later pages have text.
            PdfModelPage actPage = GetFirstPage();
            int? actIndex = actPage.GetFirstVisibleIndex();
            if (actIndex == null)
            {
                return null;
            }

            return CreateTextCaretLocation(actPage.Number, actIndex.Value);
        }

        public IPDFTextLocation GetLocationEndOfDocument(IPDFTextLocation caretLocation)
        {
            // Only the last page is inspected, and the caret goes behind its last visible
            // character.
            PdfModelPage actPage = GetLastPage();
            int? actIndex = actPage.GetLastVisibleIndex();
            if (actIndex == null)
            {
                return null;
            }

            return CreateTextCaretLocationBehind(actPage.Number, actIndex.Value);
        }

        public IPDFTextLocation GetLocationToSelectAll()
        {
            // Spans from the begin-of-document caret to the end-of-document caret. It takes the
            // end caret's IsCaretAtEnd flag, or false when that caret is not a selection, and
            // returns null if either end is missing.
            var startLocation = GetLocationBeginOfDocument(null);
            var endLocation = GetLocationEndOfDocument(null);
            if (startLocation == null || endLocation == null)
            {
                return null;
            }

            return new PDFTextSelection(startLocation.FirstPage, startLocation.FirstIndex, endLocation.FirstPage, endLocation.FirstIndex,
                                        (endLocation as IPDFTextSelection)?.IsCaretAtEnd ?? false);
        }

        public IPDFTextLocation GetLocationNextWord(IPDFTextLocation location)
        {
            var actPage = GetStartPage(location);
            var actPageNumber = actPage.Number;
            int actIndex = location.FirstIndex;
            // Tries the next word on the current page first, then the first visible character of
            // each following page.
            int? newIndex = actPage.GetIndexRightWord(actIndex);
            if (newIndex != null)
            {
                return CreateTextCaretLocation(actPageNumber, newIndex.Value);
            }

            while (newIndex == null && actPageNumber < Pages.Count)
            {
                ++actPageNumber;
                actPage = GetPage(actPageNumber);
                newIndex = actPage.GetFirstVisibleIndex();
                if (newIndex != null)
                {
                    return CreateTextCaretLocation(actPageNumber, newIndex.Value);
                }
            }

            // Reached only when no later page has text. The caret then goes behind the last
            // visible character of the last page checked, which is the current page when it is
            // already the last. If that page has none either, the location is returned unchanged.
            if (newIndex == null)
            {
                newIndex = actPage.GetLastVisibleIndex();
            }

            if (newIndex != null)
            {
                location = CreateTextCaretLocationBehind(actPageNumber, newIndex.Value);
            }

            return location;
        }

        public IPDFTextLocation GetLocationBeginPreviousPage(IPDFTextLocation location)
        {
            PdfModelPage actPage = GetStartPage(location);
            int newIndex;
            // The +1 turns a paragraph start into a page index. On page 1 the caret goes to that
            // page's first paragraph. Otherwise it goes to the previous page's first paragraph,
            // and an empty previous page leaves the caret on the current page at its index.
            if (actPage.Number == 1)
            {
                // First page of document...
                newIndex = TextSplitter.GetParagraphs(actPage.Text, true).First().Start + 1;
            }
            else
            {
                actPage = GetPage(actPage.Number - 1);
                if (actPage.Text.Length == 0)
                {
                    newIndex = location.FirstIndex;
                    actPage = GetStartPage(location);
                }
                else
                {
                    newIndex = TextSplitter.GetParagraphs(actPage.Text, true).First().Start + 1;
                }
            }

            return CreateTextCaretLocation(actPage.Number, newIndex);
        }

        public IPDFTextLocation GetLocationBeginNextPage(IPDFTextLocation location)
        {
            PdfModelPage actPage = GetStartPage(location);
            int newIndex;

            // On the last page the index stays put. An empty next page also keeps the caret where
            // it is; otherwise it moves to the first paragraph of the next page.
            if (PageList.Count() > actPage.Number)
            {
                // Page is not the end page of document...
                actPage = GetPage(actPage.Number + 1);
                if (actPage.Text.Length == 0)
                {
                    newIndex = location.FirstIndex;
                    actPage = GetStartPage(location);
                }
                else
                {
                    newIndex = TextSplitter.GetParagraphs(actPage.Text, true).First().Start + 1;
                }
            }
            else
            {
                newIndex = location.FirstIndex;
            }

            return CreateTextCaretLocation(actPage.Number, newIndex);
        }

        public IPDFTextLocation GetLocationBeginNextParagraph(IPDFTextLocation location)
        {
            PdfModelPage actPage = GetStartPage(location);
            var paragraphs = TextSplitter.GetParagraphs(actPage.Text, true);
            int newIndex = 0;
            bool passedIndex = false;
            // Finds the paragraph containing FirstIndex and takes the start of the one after it,
            // plus one.
            foreach (var each in paragraphs)
            {
                if (passedIndex)
                {
                    newIndex = each.Start + 1;
                    break;
                }

                if (location.FirstIndex >= each.Start && location.FirstIndex < each.End)
                {
                    passedIndex = true;
                    continue;
                }
            }

            // newIndex stays 0 only when FirstIndex is in the last paragraph or in none, since any
            // real start plus one is at least 1. That case moves to the first paragraph of the
            // next page, or keeps the current index on the last page or before an empty next page.
            if (newIndex == 0)
            {
                if (PageList.Count() > actPage.Number)
                {
                    // Page is not the end page of document...
                    actPage = GetPage(actPage.Number + 1);
                    if (actPage.Text.Length == 0)
                    {
                        newIndex = location.FirstIndex;
                        actPage = GetStartPage(location);
                    }
                    else
                    {
                        newIndex = TextSplitter.GetParagraphs(actPage.Text, true).First().Start + 1;
                    }
                }
                else
                {
                    newIndex = location.FirstIndex;
                }
            }

            return CreateTextCaretLocation(actPage.Number, newIndex);
        }

        /// <summary>
        /// Move backward to the previous paragraph (cursor at the beginning)
        /// </summary>
        public IPDFTextLocation GetLocationBeginPreviousParagraph(IPDFTextLocation location)
        {
            // Walks the paragraphs while remembering the previous start. At the containing
            // paragraph, the caret goes to the previous paragraph's start. On page 1 with no
            // earlier paragraph, it goes to the current paragraph's start. Otherwise it goes to
            // the last paragraph of the previous page, or stays put if that page has no text. If
            // no paragraph contains FirstIndex, the caret is built at index 0.
            PdfModelPage actPage = GetStartPage(location);
            var paragraphs = TextSplitter.GetParagraphs(actPage.Text, true);
            int newIndex = 0;
            int previousParagraphStart = -1;
            foreach (var each in paragraphs)
            {
                if (location.FirstIndex >= each.Start && location.FirstIndex < each.End)
                {
                    // We have passed the current paragraph...
                    if (previousParagraphStart != -1)
                    {
                        // There exists a paragraph before the current one
                        newIndex = previousParagraphStart + 1;
                        break;
                    }

                    if (previousParagraphStart == -1 && actPage.Number == 1)
                    {
                        // Current paragraph is the first paragraph on the first page
                        newIndex = each.Start + 1;
                        break;
                    }

                    if (previousParagraphStart != -1)
                    {
                        break;
                    }

                    // look in documents before
                    actPage = GetPage(actPage.Number - 1);
                    if (actPage.Text.Length == 0)
                    {
                        // empty page
                        newIndex = location.FirstIndex;
                        actPage = GetStartPage(location);
                        break;
                    }

                    newIndex = TextSplitter.GetParagraphs(actPage.Text, true).Last().Start + 1;
                    break;
                }

                previousParagraphStart = each.Start;
            }

            return CreateTextCaretLocation(actPage.Number, newIndex);
        }

        public IPDFTextLocation GetLocationBeginSameParagraph(IPDFTextLocation location)
        {
            PdfModelPage actPage = GetStartPage(location);
            var paragraphs = TextSplitter.GetParagraphs(actPage.Text, true);
            int newIndex = 0;
            // Takes the start, plus one, of the paragraph containing FirstIndex; if none contains
            // it, the caret is built at index 0.
            foreach (var each in paragraphs)
            {
                if (location.FirstIndex >= each.Start && location.FirstIndex < each.End)
                {
                    newIndex = each.Start + 1;
                }
            }

            return CreateTextCaretLocation(actPage.Number, newIndex);
        }

        public IPDFTextLocation GetLocationPreviousWord(IPDFTextLocation location)
        {
            PdfModelPage actPage = GetStartPage(location);
            int actPageNumber = actPage.Number;
            int actIndex = location.FirstIndex;
            // Tries the previous word on the current page, then the last visible character of each
            // earlier page. If all fail, the first visible character of the last page checked is
            // used, and failing that the location is returned unchanged.
            int? newIndex = actPage.GetIndexLeftWord(actIndex);
            while (newIndex == null && actPageNumber > 1)
            {
                --actPageNumber;
                actPage = GetPage(actPageNumber);
                newIndex = actPage.GetLastVisibleIndex();
            }

            if (newIndex == null)
            {
                newIndex = actPage.GetFirstVisibleIndex();
            }

            if (newIndex != null)
            {
                return CreateTextCaretLocation(actPageNumber, newIndex.Value);
            }

            return location;
        }

        public IPDFTextLocation GetLocationAbove(IPDFTextLocation location, double horizontalPosition)
        {
            PdfModelPage actPage = GetStartPage(location);
            int actPageNumber = actPage.Number;
            int actIndex = location.FirstIndex;
            // Looks for the line above at the given horizontal position, then for the last line of
            // each earlier page. A page whose GetLastLine is null is skipped, and the location is
            // unchanged if nothing is found.
            int? newIndex = actPage.GetIndexLineBefore(actIndex, horizontalPosition);
            while (newIndex == null && actPageNumber > 1)
            {
                --actPageNumber;
                actPage = GetPage(actPageNumber);
                newIndex = actPage.GetLastLine()?.GetIndex(horizontalPosition, false);
            }

            if (newIndex != null)
            {
                return CreateTextCaretLocation(actPage.Number, newIndex.Value);
            }

            return location;
        }

        public IPDFTextLocation GetLocationUnderneath(IPDFTextLocation location, double horizontalPosition)
        {
            PdfModelPage actPage = GetStartPage(location);
            int actPageNumber = actPage.Number;
            int actIndex = location.FirstIndex;
            // Mirror of GetLocationAbove: it searches downward and uses the first line of each
            // following page.
            int? newIndex = actPage.GetIndexLineNext(actIndex, horizontalPosition);
            while (newIndex == null && actPageNumber < PageList.Count)
            {
                ++actPageNumber;
                actPage = GetPage(actPageNumber);
                newIndex = actPage.GetFirstLine()?.GetIndex(horizontalPosition, false);
            }

            if (newIndex != null)
            {
                return CreateTextCaretLocation(actPage.Number, newIndex.Value);
            }

            return location;
        }

        public IPDFLocation GetBoundingLocationFor(IPDFLocation startLocation, IPDFLocation currentLocation)
        {
            if (startLocation == null || currentLocation == null)
            {
                return null;
            }

            // A graphic start location makes this a graphic bound and needs currentLocation to be
            // graphic too, because it is cast directly. Otherwise the two are combined as a text
            // selection, and a non-text current location is passed as null through the as cast.
            IPDFGraphicLocation graphicLocation = startLocation as IPDFGraphicLocation;
            if (graphicLocation != null)
            {
                return GetBoundingGraphicLocationFor(graphicLocation, (IPDFGraphicLocation)currentLocation);
            }

            return PDFTextSelection.CombineSelection(startLocation, currentLocation as IPDFTextLocation);
        }

        #endregion Movements


        #region SearchResults

        /// <summary>
        /// Build a location in caret coordinates from context range and match range relative to this context range.
        /// </summary>
        /// <param name="contextRange">The range of the raw document in which the match was found.</param>
        /// <param name="matchRange">The range of the match relative to the start of the context range.</param>
        /// <returns>The location of the match.</returns>
        public IPDFTextLocation GetLocationForRetrievalResult(Range contextRange, Range matchRange)
        {
            // The match is relative to the context, so its start is shifted by the context start.
            // Context start 200 and match start 15, length 4, give the absolute range starting at
            // 215 with length 4. ToLocation then maps that range to pages, or to null when it lies
            // off the document.
            Range rangeTotal = Range.StartLength(contextRange.Start + matchRange.Start, matchRange.Length);
            return ToLocation(rangeTotal);
        }

        #endregion SearchResults


        #region helper

        private string GetTextSinglePage(IPDFTextLocation location)
        {
            // Both indices refer to the same page, so only the start page is read.
            PdfModelPage currentPage = GetStartPage(location);
            string text = currentPage.GetText(location.FirstIndex, location.LastIndex);
            return text;
        }

        #endregion helper


        #region ICommonTextAdaptor

        public Range ToRange(ILocation location)
        {
            // Graphic and other non-text locations have no text range and map to Range.Empty.
            IPDFTextLocation textLocation = location as IPDFTextLocation;
            if (textLocation == null)
            {
                return Range.Empty;
            }

            return ToAbsoluteRange(textLocation);
        }

        public string GetText(Range naturalRange)
        {
            // An empty range returns an empty string without resolving a location.
            if (naturalRange.Length == 0)
            {
                return string.Empty;
            }

            IPDFTextLocation textLocation = ToLocation(naturalRange);
            return GetText(textLocation);
        }

        int ICommonTextAdaptor.Length
        {
            get
            {
                // Forwards to the inherited Length; GetContentLength is a separate count that
                // includes the page newlines.
                return base.Length;
            }
        }

        #endregion ICommonTextAdaptor

        #region Extensions

        public IPDFGraphicLocation Normalize(IPDFGraphicLocation location)
        {
            // A first page below 1 becomes page 1. The location is rebuilt on that first page with
            // its rectangle converted by RectConverter, and only the first page number is carried
            // into the result.
            int firstPageNumber = location.FirstPage;
            int lastPageNumber = location.LastPage;
            if (location.FirstPage < 1)
            {
                firstPageNumber = 1;
            }

            if (location.LastPage > Pages.Count)
            {
                lastPageNumber = PageList.Count();
            }

            return new PDFGraphicLocation(firstPageNumber, RectConverter.Convert(location.ToRect()));
        }


        public IPDFTextLocation Normalize(IPDFTextLocation location)
        {
            // A first page below 1 becomes page 1 index 1, and a last page beyond the document
            // becomes the last page at its final character. The result is built without
            // validation.
            int firstPageNumber = location.FirstPage;
            int lastPageNumber = location.LastPage;
            int firstIndex = location.FirstIndex;
            int lastIndex = location.LastIndex;
            if (location.FirstPage < 1)
            {
                firstPageNumber = 1;
                firstIndex = 1;
            }

            if (location.LastPage > Pages.Count)
            {
                lastPageNumber = PageList.Count();
                PdfModelPage lastPage = GetLastPage();
                lastIndex = lastPage.TextLength;
            }

            return CreateTextLocation(firstPageNumber, firstIndex, lastPageNumber, lastIndex);
        }

        #endregion Extensions
    }

    /// <summary>
    /// Sorts ranges by ascending Start and breaks ties by ascending End; ranges equal in both
    /// compare as 0.
    /// </summary>
    internal class RangeComparer : IComparer<Range>
    {
        #region IComparer<Range> Members

        int IComparer<Range>.Compare(Range x, Range y)
        {
            if (x.Start > y.Start)
            {
                return 1;
            }

            if (x.Start < y.Start)
            {
                return -1;
            }

            if (x.End > y.End)
            {
                return 1;
            }

            if (x.End < y.End)
            {
                return -1;
            }

            return 0;
        }

        #endregion
    }
}
