/*
 * Holds an ordered list of pages and converts between three address forms: 1-based text locations
 * within a page, graphic locations on a page, and 0-based absolute ranges over the text of all
 * pages laid end to end. Pages are appended through AddPage, and GetPage treats list position n-1
 * as page number n, so text extraction, range conversion and caret movement all depend on that
 * append order. Caret movement asks the start page for a new index and, when it has none, steps to
 * neighbouring pages. Length is summed from each page's AbsolutePageRange on first read and then
 * cached. The explicit ICommonTextAdaptor members forward to Length, GetText(Range) and
 * ToAbsoluteRange.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.PDF
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;

  /// <summary>
  /// Implements the pdf document model.
  /// </summary>
  public class CompactPdfDocument : ICommonTextAdaptor
  {
    /// <summary>
    /// Backing list for Pages; the public property hands it out only as a read-only view.
    /// </summary>
    private List<PageModel.Page> PageList { get; set; }
    public IReadOnlyList<PageModel.Page> Pages
    {
      get { return PageList; }
    }

    /// <summary>
    /// Initializes a new instance of the CompactPdfDocument class.
    /// </summary>
    internal CompactPdfDocument()
    {
      PageList = new List<PageModel.Page>();
      // Starts as true; nothing in this class clears it.
      TextOptimizationNecessary = true;
    }

    internal bool CheckAndFixCharacterIssues()
    {
      var retVal = false;
      foreach (var p in Pages)
      {
        // Uses |= rather than ||, so every page is checked and fixed even after an earlier page
        // has already reported a change.
        retVal |= p.CheckAndFixCharacterIssues();
      }
      return retVal;
    }

    public bool TextOptimizationNecessary { get; set; }

    /// <summary>
    /// Returns the page with the provided number.
    /// </summary>
    /// <param name="number">Must be a value between 1 and the number of pages.</param>
    public PageModel.Page GetPage(int number)
    {
      // Only the lower bound is checked here; a number above the page count makes the list indexer
      // throw ArgumentOutOfRangeException.
      if (number < 1)
        throw new ArgumentOutOfRangeException("number", "Page number must not below 1");
      return PageList[number - 1];
    }

    /// <summary>
    /// Returns the first page.
    /// </summary>
    public PageModel.Page GetFirstPage()
    {
      // Throws on a document with no pages, as does GetLastPage.
      return Pages[0];
    }

    /// <summary>
    /// Returns the last page.
    /// </summary>
    public PageModel.Page GetLastPage()
    {
      return Pages[Pages.Count - 1];
    }

    public PageModel.Page GetFirstTextPage()
    {
      // Returns null when no page has any text.
      return PageList.FirstOrDefault(p => p.TextLength > 0);
    }

    public PageModel.Page GetLastTextPage()
    {
      // AsEnumerable makes this the LINQ Reverse, a reversed sequence, rather than List.Reverse,
      // which reorders the list in place and returns nothing.
      return PageList.AsEnumerable().Reverse().FirstOrDefault(p => p.TextLength > 0);
    }

    /// <summary>
    /// If the provided location is on page &lt; 1, sets it to 1.
    /// </summary>
    public IPDFGraphicLocation Normalize(IPDFGraphicLocation location)
    {
      int firstPage = location.FirstPage;
      // Only the lower bound is clamped; the rectangle is carried over unchanged.
      if (location.FirstPage < 1)
        firstPage = 1;
      return new PDFGraphicLocation(firstPage, QuotationLocation.Extensions.ToRect(location));
    }

    /// <summary>
    /// If the provided location is on page &lt; 1, sets it to 1.
    /// If the provided location is on page &gt; Count, sets it to Count.
    /// </summary>
    public IPDFTextLocation Normalize(IPDFTextLocation location)
    {
      int firstPage = location.FirstPage;
      int lastPage = location.LastPage;
      int firstIndex = location.FirstIndex;
      int lastIndex = location.LastIndex;

      // For example, with 3 pages and 40 characters on the last page, a location spanning pages 0
      // to 5 becomes page 1 index 1 through page 3 index 40. The result is not validated.
      if (location.FirstPage < 1)
      {
        firstPage = 1;
        firstIndex = 1;
      }
      if (location.LastPage > Pages.Count)
      {
        lastPage = PageList.Count;
        lastIndex = GetLastPage().TextLength;
      }
      return CreateTextLocation(firstPage, firstIndex, lastPage, lastIndex);
    }

    public PDFTextLocation CreateTextCaretLocation(int pageNumber, int index)
    {
      // The end index is one less than the start, so the result is an empty span that sits just
      // before the character at index.
      return CreateTextLocation(pageNumber, index, pageNumber, index - 1);
    }

    public PDFTextLocation CreateSingleCharacterTextLocation(int pageNumber, int index)
    {
      // Unlike the caret location, this one is validated against the page text.
      return CreateTextLocation(pageNumber, index, pageNumber, index, true);
    }

    /// <summary>
    /// Creates a valid text location corrected if needed
    /// </summary>
    public PDFTextLocation CreateTextLocation(int startPageNumber, int startIndex, int endPageNumber, int endIndex,
      bool validate = false)
    {
      var location = new PDFTextLocation(startPageNumber, startIndex, endPageNumber, endIndex);

      return validate ? ValidateTextLocation(location) : location;
    }

    private PageModel.Page GetStartPage(IPDFLocation location)
    {
      return GetPage(location.FirstPage);
    }

    private PageModel.Page GetEndPage(IPDFLocation location)
    {
      return GetPage(location.LastPage);
    }

    public PDFTextLocation ValidateTextLocation(PDFTextLocation textLocation)
    {
      // The start index is corrected by the start page and the end index by the end page; the page
      // numbers themselves are never changed.
      int firstIndex = GetStartPage(textLocation).ValidateTextStart(textLocation.FirstIndex);
      int lastIndex = GetEndPage(textLocation).ValidateTextEnd(textLocation.LastIndex);
      // The same object is returned when neither index needed correction.
      return (firstIndex == textLocation.FirstIndex && lastIndex == textLocation.LastIndex)
               ? textLocation
               : new PDFTextLocation(textLocation.FirstPage,
                                     firstIndex,
                                     textLocation.LastPage,
                                     lastIndex);
    }

    public string GetText(IPDFTextLocation location)
    {
      Contract.RequiresNotNull(location, "location");
      // Across several pages the text is the tail of the first page from FirstIndex, the whole
      // text of every page in between, and the head of the last page up to LastIndex. No separator
      // is inserted between pages here.
      if (location.FirstPage == location.LastPage)
        return GetTextSinglePage(location);
      var stringBuilder = new StringBuilder();
      stringBuilder.Append(GetStartPage(location).GetTextFrom(location.FirstIndex));
      for (int currentPage = location.FirstPage + 1; currentPage < location.LastPage; currentPage++)
      {
        PageModel.Page page = GetPage(currentPage);
        stringBuilder.Append(page.GetText(true));
      }
      stringBuilder.Append(GetEndPage(location).GetTextTo(location.LastIndex));
      return stringBuilder.ToString();
    }

    public Range GetUnitRange(IPDFTextLocation location)
    {
      Contract.RequiresNotNull(location, "location");

      // Returns an empty range when there are no pages, when the pages are in reverse order, or
      // when the location starts past the last page.
      Range emptyRange = Range.Empty;
      int totalPageCount = PageList.Count;
      if (totalPageCount == 0)
        return emptyRange;
      if (location.FirstPage > location.LastPage)
        return emptyRange;
      if (location.FirstPage > totalPageCount)
        return emptyRange;

      int startIndex = 0;
      int endIndex = 0;

      // The loop adds the TextLength of each page before the first page to the start offset and of
      // each page before the last page to the end offset. For example, with page lengths 10, 20
      // and 30, a location from page 2 index 5 to page 3 index 4 gives a start of 10+4=14 and an
      // end of 10+20+3=33.
      int lastPage = Math.Min(totalPageCount, location.LastPage);
      for (int currentPageNumber = 0; currentPageNumber < lastPage; currentPageNumber++)
      {
        PageModel.Page page = PageList[currentPageNumber];
        if (currentPageNumber == (location.FirstPage - 1))
        {
          // Clamps FirstIndex into 1..TextLength before turning it into a 0-based offset, so index
          // 0 or below maps to the page's first character.
          startIndex += Math.Max(Math.Min(location.FirstIndex, page.TextLength), 1) - 1;
        }
        else if (currentPageNumber < (location.FirstPage - 1))
        {
          startIndex += page.TextLength;
        }
        if (currentPageNumber == (lastPage - 1))
          endIndex += Math.Min(Math.Max(location.LastIndex, 1), page.TextLength) - 1;
        else if (currentPageNumber < (lastPage - 1))
          endIndex += page.TextLength;
      }
      return Range.StartEnd(startIndex, endIndex);
    }

    public PageModel.Page FindPage(int absoluteIndex)
    {
      // Linear search; returns null when no page's absolute range contains the offset.
      return PageList.FirstOrDefault(each => each.AbsolutePageRange.Contains(absoluteIndex));
    }

    public IPDFTextLocation ToLocation(Range range)
    {
      PageModel.Page startPage = FindPage(range.Start);
      if (startPage == null)
        return null;
      // ToLocalIndex gives a 0-based index within the page; adding 1 makes it the 1-based index
      // that text locations use.
      int firstIndex = startPage.ToLocalIndex(range.Start) + 1;

      // Searches again only when the end offset lies beyond the start page.
      PageModel.Page endPage = (startPage.AbsolutePageRange.Contains(range.End)) ? startPage : FindPage(range.End);
      if (endPage == null) return null;
      int lastIndex = endPage.ToLocalIndex(range.End) + 1;

      // The result is validated, so indexes that fall outside visible text are corrected by the
      // pages.
      return CreateTextLocation(startPage.Number, firstIndex, endPage.Number, lastIndex, true);
    }

    /// <summary>
    /// Converts a text location (first index 1-based) to an absolute range (first index 0-based)
    /// </summary>
    public Range ToAbsoluteRange(IPDFTextLocation location)
    {
      var startPage = GetStartPage(location);
      var endPage = location.FirstPage == location.LastPage ? startPage : GetEndPage(location);

      // For example, if a page's absolute range starts at 100, FirstIndex 1 maps to 100 and
      // FirstIndex 5 to 104.
      int firstIndex = startPage.AbsolutePageRange.Start + location.FirstIndex - 1;
      int lastIndex = endPage.AbsolutePageRange.Start + location.LastIndex - 1;

      return Range.StartEnd(firstIndex, lastIndex);
    }

    public string GetText(Range absoluteRange)
    {
      // An empty range returns early and never reaches ToLocation.
      if (absoluteRange.Length == 0) return String.Empty;
      var location = ToLocation(absoluteRange);
      return GetText(location);
    }

    /// <summary>
    /// Null until Length is first read.
    /// </summary>
    private int? _Length;
    public int Length
    {
      get
      {
        if (_Length == null)
          _Length = Pages.Select(each => each.AbsolutePageRange.Length).Aggregate((total, pageLength) => total + pageLength);
        return _Length.Value;
      }
      private set { _Length = value; }
    }


    public IPDFTextLocation GetTextLocationFromGraphicLocation(IPDFGraphicLocation graphicLocation)
    {
      if (graphicLocation == null)
        return null;
      PageModel.Page page = GetStartPage(graphicLocation);
      if (page == null)
        return null;
      // The page turns the graphic rectangle into the text it covers.
      PDFTextLocation textLocation = page.GetTextLocationFor(graphicLocation);
      return textLocation;
    }

    /// <summary>
    /// Returns the text of the page that encloses the graphic location
    /// </summary>
    public IPDFTextLocation GetFullTextLocation(IPDFGraphicLocation location)
    {
      Contract.RequiresNotNull(location, "location");
      PageModel.Page startPage = GetStartPage(location);
      return startPage == null ? null : startPage.GetFullTextLocation(location);
    }

    public IPDFGraphicLocation GetBoundingGraphicLocationFor(IPDFGraphicLocation firstLocation, IPDFGraphicLocation secondLocation)
    {
      Contract.RequiresNotNull(firstLocation, "firstLocation");
      Contract.RequiresNotNull(secondLocation, "secondLocation");
      // Both locations must be on the same page; otherwise there is no bounding location and null
      // is returned.
      if (secondLocation == null || firstLocation.FirstPage != secondLocation.FirstPage)
        return null;
      PageModel.Page firstPage = GetStartPage(firstLocation);
      return firstPage.GetBoundingGraphicLocationFor(firstLocation, secondLocation);
    }

    public IPDFTextLocation GetLocationRight(IPDFTextLocation location)
    {
      PageModel.Page startPage = GetStartPage(location);
      int pageNr = startPage.Number;
      int charIndex = location.FirstIndex;
      // When the start page has no index to the right, the loop moves on to the first visible
      // character of each following page until one is found. If none is found, the original
      // location is returned unchanged.
      int? newIndex = startPage.GetIndexRight(charIndex);
      while (!newIndex.HasValue && pageNr < Pages.Count)
      {
        pageNr++;
        newIndex = GetPage(pageNr).GetFirstVisibleIndex();
      }

      return newIndex.HasValue ? CreateTextCaretLocation(pageNr, newIndex.Value) : location;
    }

    public IPDFTextLocation GetLocationLeft(IPDFTextLocation location)
    {
      PageModel.Page startPage = GetStartPage(location);
      int pageNr = startPage.Number;
      int charIndex = location.FirstIndex;
      // Mirrors GetLocationRight, taking the last visible character of each earlier page in turn.
      int? newIndex = startPage.GetIndexLeft(charIndex);
      while (!newIndex.HasValue && pageNr > 1)
      {
        pageNr--;
        newIndex = GetPage(pageNr).GetLastVisibleIndex();
      }

      return newIndex.HasValue ? CreateTextCaretLocation(pageNr, newIndex.Value) : location;
    }

    public IPDFTextLocation GetLocationEndLine(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      PageModel.Line line = pg.GetLineCharacter(charIndex);
      // With no line at the index the location comes back unchanged, but a line without a visible
      // character yields null.
      if (line == null)
        return location;
      int? newIndex = line.GetLastVisibleIndex();
      return !newIndex.HasValue ? null : CreateSingleCharacterTextLocation(pageNr, newIndex.Value);
    }

    public IPDFTextLocation GetLocationBeginOfLine(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      PageModel.Line line = pg.GetLineCharacter(charIndex);
      if (line == null)
        return location;

      int? newIndex = line.GetFirstVisibleIndex();
      return !newIndex.HasValue ? null : CreateSingleCharacterTextLocation(pageNr, newIndex.Value);
    }

    public IPDFTextLocation GetLocationBeginOfDocument(IPDFTextLocation caretLocation)
    {
      PageModel.Page pg = GetFirstPage();
      // Moves to the first visible character of the document; GetLocationEndOfDocument takes the
      // last visible character of the last page in the same way.
      int? newIndex = pg.GetFirstVisibleIndex();
      return !newIndex.HasValue ? null : CreateSingleCharacterTextLocation(pg.Number, newIndex.Value);
    }

    public IPDFTextLocation GetLocationEndOfDocument(IPDFTextLocation caretLocation)
    {
      PageModel.Page pg = GetLastPage();
      int? newIndex = pg.GetLastVisibleIndex();
      return !newIndex.HasValue ? null : CreateSingleCharacterTextLocation(pg.Number, newIndex.Value);
    }

    public IPDFTextLocation GetLocationNextWord(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      int? newIndex = pg.GetIndexRightWord(charIndex);
      while (!newIndex.HasValue && pageNr < Pages.Count)
      {
        pageNr++;
        pg = GetPage(pageNr);
        newIndex = pg.GetFirstVisibleIndex();
        // The first later page that has a visible character yields a result at once.
        if (newIndex.HasValue)
          return CreateSingleCharacterTextLocation(pageNr, newIndex.Value);
      }

      // When no later page has a visible character, the caret falls back to the last visible
      // character of the last page checked.
      if (!newIndex.HasValue)
        newIndex = pg.GetLastVisibleIndex();

      if (newIndex.HasValue)
        location = CreateSingleCharacterTextLocation(pageNr, newIndex.Value);

      return location;
    }

    public IPDFTextLocation GetLocationBeginPreviousPage(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int newIndex = 0;
      // Paragraph starts are 0-based, so 1 is added to get a text index. On page 1 the caret goes
      // to the start of the first paragraph of the same page.
      if (pg.Number == 1)
        newIndex = TextSplitter.GetParagraphs(pg.Text).First().Start + 1;
      else
      {
        pg = GetPage(pg.Number - 1);
        // If the previous page has no text, the caret keeps its index and stays on its own page.
        if (pg.Text.Length == 0)
        {
          newIndex = location.FirstIndex;
          pg = GetStartPage(location);
        }
        else
          newIndex = TextSplitter.GetParagraphs(pg.Text).First().Start + 1;
      }
      return CreateSingleCharacterTextLocation(pg.Number, newIndex);
    }

    public IPDFTextLocation GetLocationBeginNextPage(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int newIndex = 0;
      // On the last page the caret keeps its index.
      if (PageList.Count() > pg.Number)
      {
        pg = GetPage(pg.Number + 1);
        if (pg.Text.Length == 0)
        {
          newIndex = location.FirstIndex;
          pg = GetStartPage(location);
        }
        else
          newIndex = TextSplitter.GetParagraphs(pg.Text).First().Start + 1;
      }
      else
        newIndex = location.FirstIndex;

      return CreateSingleCharacterTextLocation(pg.Number, newIndex);
    }

    public IPDFTextLocation GetLocationBeginNextParagraph(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      IEnumerable<Range> paragraphs = TextSplitter.GetParagraphs(pg.Text);
      int newIndex = 0;
      bool locationFound = false;
      // Finds the paragraph whose Start..End span contains FirstIndex, then takes the start of the
      // paragraph after it.
      foreach (Range paragraph in paragraphs)
      {
        if (locationFound)
        {
          newIndex = paragraph.Start + 1;
          break;
        }
        else if (location.FirstIndex >= paragraph.Start && location.FirstIndex < paragraph.End)
          locationFound = true;
      }
      // A newIndex of 0 means no following paragraph exists on this page, so the caret moves to
      // the first paragraph of the next page, or keeps its index if there is no next page or that
      // page has no text.
      if (newIndex == 0)
      {
        if (PageList.Count() > pg.Number)
        {
          pg = GetPage(pg.Number + 1);
          if (pg.Text.Length == 0)
          {
            newIndex = location.FirstIndex;
            pg = GetStartPage(location);
          }
          else
            newIndex = TextSplitter.GetParagraphs(pg.Text).First().Start + 1;
        }
        else
          newIndex = location.FirstIndex;
      }

      return CreateSingleCharacterTextLocation(pg.Number, newIndex);
    }

    public IPDFTextLocation GetLocationBeginPreviousParagraph(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      IEnumerable<Range> paragraphs = TextSplitter.GetParagraphs(pg.Text);
      int newIndex = 0;
      // Holds the start of the paragraph seen just before the current one; -1 means the current
      // paragraph is the first on the page.
      int lastParagraphStartIndex = -1;
      foreach (Range paragraph in paragraphs)
      {
        if (location.FirstIndex >= paragraph.Start && location.FirstIndex < paragraph.End)
        {
          if (lastParagraphStartIndex != -1)
          {
            newIndex = lastParagraphStartIndex + 1;
            break;
          }
          // The first paragraph on page 1 has no predecessor, so the caret goes to its own start.
          if (lastParagraphStartIndex == -1 && pg.Number == 1)
          {
            newIndex = paragraph.Start + 1;
            break;
          }
          if (lastParagraphStartIndex != -1)
            break;
          // The first paragraph on a later page steps back to the last paragraph of the previous
          // page, or keeps its index if that page has no text.
          pg = GetPage(pg.Number - 1);
          if (pg.Text.Length == 0)
          {
            newIndex = location.FirstIndex;
            pg = GetStartPage(location);
            break;
          }
          else
          {
            newIndex = TextSplitter.GetParagraphs(pg.Text).Last().Start + 1;
            break;
          }
        }
        lastParagraphStartIndex = paragraph.Start;
      }
      // If no paragraph contains FirstIndex, newIndex stays 0 and is left to the page's
      // validation.
      return CreateSingleCharacterTextLocation(pg.Number, newIndex);
    }

    public IPDFTextLocation GetLocationBeginSameParagraph(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      IEnumerable<Range> paragraphs = TextSplitter.GetParagraphs(pg.Text);
      int newIndex = 0;
      // There is no break, so when several paragraphs match, the last one wins. With no match,
      // index 0 goes through validation.
      foreach (Range paragraph in paragraphs)
      {
        if (location.FirstIndex >= paragraph.Start && location.FirstIndex < paragraph.End)
        {
          newIndex = paragraph.Start + 1;
        }
      }
      return CreateSingleCharacterTextLocation(pg.Number, newIndex);
    }

    public IPDFTextLocation GetLocationPreviousWord(IPDFTextLocation location)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      int? newIndex = pg.GetIndexLeftWord(charIndex);
      // Walks back to the last visible character of earlier pages; if even page 1 has none, it
      // falls back to the first visible character of the last page reached.
      while (!newIndex.HasValue && pageNr > 1)
      {
        pageNr = pageNr - 1;
        pg = GetPage(pageNr);
        newIndex = pg.GetLastVisibleIndex();
      }
      if (!newIndex.HasValue)
        newIndex = pg.GetFirstVisibleIndex();
      return newIndex.HasValue ? CreateSingleCharacterTextLocation(pageNr, newIndex.Value) : location;
    }

    public IPDFTextLocation GetLocationAbove(IPDFTextLocation location, double horizontalPosition)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      int? newIndex = pg.GetIndexLineBefore(charIndex, horizontalPosition);
      while (!newIndex.HasValue && pageNr > 1)
      {
        pageNr = pageNr - 1;
        pg = GetPage(pageNr);
        // A page without lines gives null through ?. and the search continues on the page before.
        newIndex = pg.GetLastLine()?.GetIndex(horizontalPosition, false);
      }
      // Moving up yields an unvalidated caret location, whereas GetLocationUnderneath yields a
      // validated single-character location.
      return newIndex.HasValue ? CreateTextCaretLocation(pg.Number, newIndex.Value) : location;
    }

    public IPDFTextLocation GetLocationUnderneath(IPDFTextLocation location, double horizontalPosition)
    {
      PageModel.Page pg = GetStartPage(location);
      int pageNr = pg.Number;
      int charIndex = location.FirstIndex;
      int? newIndex = pg.GetIndexLineNext(charIndex, horizontalPosition);
      while (!newIndex.HasValue && pageNr < PageList.Count)
      {
        pageNr = pageNr + 1;
        pg = GetPage(pageNr);
        // Takes the character at the same horizontal position on the first line of the next page
        // that has lines.
        newIndex = pg.GetFirstLine()?.GetIndex(horizontalPosition, false);
      }
      return newIndex.HasValue ? CreateSingleCharacterTextLocation(pg.Number, newIndex.Value) : location;
    }

    public IPDFLocation GetBoundingLocationFor(IPDFLocation startLocation, IPDFLocation currentLocation)
    {
      if (startLocation == null || currentLocation == null)
        return null;
      var adapter = startLocation as IPDFGraphicLocation;
      if (adapter != null)
      {
        // The direct cast throws InvalidCastException if the current location is not a graphic
        // location.
        return this.GetBoundingGraphicLocationFor(adapter, (IPDFGraphicLocation)currentLocation);
      }
      long firstAddress = ((IPDFTextLocation)startLocation).AbsoluteStart;
      long currentAddress = ((IPDFTextLocation)currentLocation).AbsoluteStart;
      // Ordering the two absolute starts makes the result independent of drag direction; for
      // example, starts 50 and 20 both give 20 to 50.
      var textloca = PDFTextLocation.FromAbsoluteAddress(Math.Min(firstAddress, currentAddress),
                                       Math.Max(firstAddress, currentAddress));
      return this.ValidateTextLocation(textloca);
    }


    public IPDFTextLocation GetLocationForRetrievalResult(Range contextRange, Range matchRange)
    {
      // Match offsets are relative to the context range. For example, context start 100 and match
      // start 5 with length 3 give absolute range 105 with length 3.
      return ToLocation(Range.StartLength(contextRange.Start + matchRange.Start, matchRange.Length));
    }

    internal void AddPage(PageModel.Page page)
    {
      // The order of calls sets the page numbering used by GetPage.
      PageList.Add(page);
    }

    private string GetTextSinglePage(IPDFTextLocation location)
    {
      return GetStartPage(location).GetText(location.FirstIndex, location.LastIndex);
    }

    int ICommonTextAdaptor.Length
    {
      get { return Length; }
    }

    string ICommonTextAdaptor.GetText(Range naturalRange)
    {
      return GetText(naturalRange);
    }

    Range ICommonTextAdaptor.ToRange(ILocation location)
    {
      var pdfLocation = location as IPDFTextLocation;
      // Any location that is not a text location maps to an empty range.
      return pdfLocation == null ? Range.Empty : ToAbsoluteRange(pdfLocation);
    }

  }
}
