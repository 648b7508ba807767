/*
 * Loads images through an image loader, tests whether a source produces any visible content, and
 * converts between HTML ranges, code-unit ranges over a document's text, and text ranges.
 * HTML-to-code-unit conversion dispatches on the kind of each endpoint, then tries sign variants
 * of the element ids against the document's bookmark lookups and returns the first hit.
 * Code-unit-to-HTML conversion scans the document's bookmark ranges for a bookmark holding each
 * endpoint, or one adjacent to it, ranking candidates with IsPreferredOver. The emptiness test
 * streams a source through a DocumentBuilder into a private destination that throws at the first
 * content it sees.
 */
using System;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text
{
  /// <summary>Provides a set of extension methods for sources.</summary>
  public static class Extensions
  {
    private const int BODY_ELEMENT_ID = 0;

    /// <summary>Creates an image from a relative URL.</summary>
    /// <param name="imageLoader">The <see cref="T:RENVETIX.ElsaTia.Common.Text.Sources.IImageLoader" />.</param>
    /// <param name="relativeUrl">The relative URL.</param>
    /// <returns></returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="imageLoader" /> or <paramref name="relativeUrl" /> is <see langword="null" />.
    /// </exception>
    public static ImageData GetImage(this IImageLoader imageLoader, string relativeUrl)
    {
      // The string is turned into a Uri by ImageUrl.CreateImageUrl first; the null checks on the
      // loader and the resulting Uri happen in the Uri overload.
      return GetImage(imageLoader, ImageUrl.CreateImageUrl(relativeUrl));
    }

    /// <summary>Loads an image</summary>
    /// <param name="imageLoader">The <see cref="T:RENVETIX.ElsaTia.Common.Text.Sources.IImageLoader" />.</param>
    /// <param name="url">The <see cref="P:RENVETIX.ElsaTia.Common.Text.Generation.ImageRun.Url" />.</param>
    /// <returns></returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="imageLoader" /> or <paramref name="url" /> is <see langword="null" />.
    /// </exception>
    public static ImageData GetImage(this IImageLoader imageLoader, Uri url)
    {
      Contract.RequiresNotNull<IImageLoader>(imageLoader, nameof (imageLoader));
      Contract.RequiresNotNull<Uri>(url, nameof (url));
      return ImageData.FromImageLoader(imageLoader, url);
    }

    /// <summary>Tests whether this source emits any contents.</summary>
    /// <param name="self"></param>
    /// <returns>
    /// A value indicating whether this source returns any contents at all: either text, image or paragraph/table.
    /// </returns>
    public static bool IsEmpty(this ISource self)
    {
      Contract.RequiresNotNull<ISource>(self, nameof (self));
      try
      {
        // The test destination is wrapped in a DocumentBuilder, so it receives whatever events the
        // builder passes on. Any content makes it throw ContentsFoundException, which aborts Emit.
        // A normal return therefore means nothing counted as content.
        self.Emit((IDestination) new DocumentBuilder((IDestination) new Extensions.EmptyTestDestination()));
        return true;
      }
      catch (Extensions.EmptyTestDestination.ContentsFoundException)
      {
        // The exception is a stop signal, not an error: the first content was seen and the rest of
        // the source was not emitted.
        return false;
      }
    }

    /// <summary>Convert an HTML range that exists in this source to a text range.</summary>
    /// <param name="document"></param>
    /// <param name="htmlRange">The <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlRange" />.</param>
    /// <returns>The <see cref="T:RENVETIX.ElsaTia.Common.Text.TextRange" /> or null if the HTML range doesn't exists fully in this source</returns>
    public static TextRange? TextRangeForHtmlRange(this Document document, HtmlRange htmlRange)
    {
      Contract.RequiresNotNull<Document>(document, nameof (document));
      // A null code-unit range means the HTML range could not be matched in this document; that
      // null is passed on as a null TextRange.
      Range? nullable = document.CodeUnitRangeForHtmlRange(htmlRange);
      if (!nullable.HasValue)
        return new TextRange?();
      return new TextRange?(document.TextRangeForCodeUnitRange(nullable.Value));
    }

    /// <summary>
    /// Convert an HTML range that exists in this source to a <see cref="T:RENVETIX.ElsaTia.Common.Text.Range" /> of code units within the complete
    /// text of this source.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="htmlRange">The <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlRange" />.</param>
    /// <returns>The range of code units or null if the HTML range doesn't exists fully in this source</returns>
    public static Range? CodeUnitRangeForHtmlRange(this Document document, HtmlRange htmlRange)
    {
      Contract.RequiresNotNull<Document>(document, nameof (document));
      // IsText must be tested before IsAtElementStart, because IsAtElementStart reads
      // ElementLocation, which throws on a text location. An endpoint that is neither text nor
      // element start is treated as element end. The nine combinations map onto four private
      // overloads, which take either an offset or a RelativePosition. For example, start 5/3 with
      // end 7/AtEnd calls the (int, int, int, RelativePosition) overload with (5, 3, 7, AtEnd).
      if (htmlRange.Start.IsText)
      {
        if (htmlRange.End.IsText)
          return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, htmlRange.End.TextOffset);
        if (htmlRange.End.IsAtElementStart)
          return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, RelativePosition.AtStart);
        return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, htmlRange.Start.TextOffset, htmlRange.End.ElementId, RelativePosition.AtEnd);
      }
      if (htmlRange.Start.IsAtElementStart)
      {
        if (htmlRange.End.IsText)
          return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, htmlRange.End.TextOffset);
        if (htmlRange.End.IsAtElementStart)
          return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, RelativePosition.AtStart);
        return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtStart, htmlRange.End.ElementId, RelativePosition.AtEnd);
      }
      if (htmlRange.End.IsText)
        return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, htmlRange.End.TextOffset);
      if (htmlRange.End.IsAtElementStart)
        return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, RelativePosition.AtStart);
      return document.CodeUnitRangeForHtmlRange(htmlRange.Start.ElementId, RelativePosition.AtEnd, htmlRange.End.ElementId, RelativePosition.AtEnd);
    }

    /// <summary>
    /// Tries the ids with signs (+,+), (-,+), (+,-) and (-,-) and returns the first non-null
    /// result. Each id travels with a flag that is true exactly when the id as passed is zero or
    /// negative. For start 4 and end 9 the attempts are (4,9), (-4,9), (4,-9) and (-4,-9). For id 0
    /// both signs coincide and the flag is true either way.
    /// </summary>
    private static Range? CodeUnitRangeForHtmlRange(
      this Document document,
      int startElementId,
      int startOffset,
      int endElementId,
      int endOffset)
    {
      Range? nullable1 = document.CodeUnitRangeForBookmarkRange(startElementId, startOffset, startElementId <= 0, endElementId, endOffset, endElementId <= 0);
      if (nullable1.HasValue)
        return nullable1;
      Range? nullable2 = document.CodeUnitRangeForBookmarkRange(-startElementId, startOffset, startElementId >= 0, endElementId, endOffset, endElementId <= 0);
      if (nullable2.HasValue)
        return nullable2;
      Range? nullable3 = document.CodeUnitRangeForBookmarkRange(startElementId, startOffset, startElementId <= 0, -endElementId, endOffset, endElementId >= 0);
      if (nullable3.HasValue)
        return nullable3;
      return document.CodeUnitRangeForBookmarkRange(-startElementId, startOffset, startElementId >= 0, -endElementId, endOffset, endElementId >= 0);
    }

    /// <summary>
    /// The order here is (+,-), (-,-), (+,+), (-,+), so a negated end id is tried first. As above,
    /// the start flag is true when the start id as passed is zero or negative.
    /// </summary>
    private static Range? CodeUnitRangeForHtmlRange(
      this Document document,
      int startElementId,
      int startOffset,
      int endElementId,
      RelativePosition endRelativePosition)
    {
      Range? nullable1 = document.CodeUnitRangeForBookmarkRange(startElementId, startOffset, startElementId <= 0, -endElementId, endRelativePosition);
      if (nullable1.HasValue)
        return nullable1;
      Range? nullable2 = document.CodeUnitRangeForBookmarkRange(-startElementId, startOffset, startElementId >= 0, -endElementId, endRelativePosition);
      if (nullable2.HasValue)
        return nullable2;
      Range? nullable3 = document.CodeUnitRangeForBookmarkRange(startElementId, startOffset, startElementId <= 0, endElementId, endRelativePosition);
      if (nullable3.HasValue)
        return nullable3;
      return document.CodeUnitRangeForBookmarkRange(-startElementId, startOffset, startElementId >= 0, endElementId, endRelativePosition);
    }

    /// <summary>
    /// The order is (-,+), (-,-), (+,+), (+,-), so a negated start id is tried first. The end flag
    /// is true when the end id as passed is zero or negative.
    /// </summary>
    private static Range? CodeUnitRangeForHtmlRange(
      this Document document,
      int startElementId,
      RelativePosition startRelativePosition,
      int endElementId,
      int endOffset)
    {
      Range? nullable1 = document.CodeUnitRangeForBookmarkRange(-startElementId, startRelativePosition, endElementId, endOffset, endElementId <= 0);
      if (nullable1.HasValue)
        return nullable1;
      Range? nullable2 = document.CodeUnitRangeForBookmarkRange(-startElementId, startRelativePosition, -endElementId, endOffset, endElementId >= 0);
      if (nullable2.HasValue)
        return nullable2;
      Range? nullable3 = document.CodeUnitRangeForBookmarkRange(startElementId, startRelativePosition, endElementId, endOffset, endElementId <= 0);
      if (nullable3.HasValue)
        return nullable3;
      return document.CodeUnitRangeForBookmarkRange(startElementId, startRelativePosition, -endElementId, endOffset, endElementId >= 0);
    }

    /// <summary>
    /// The order is (-,-), (-,+), (+,-), (+,+). The first non-null bookmark lookup wins.
    /// </summary>
    private static Range? CodeUnitRangeForHtmlRange(
      this Document document,
      int startElementId,
      RelativePosition startRelativePosition,
      int endElementId,
      RelativePosition endRelativePosition)
    {
      Range? nullable1 = document.CodeUnitRangeForBookmarkRange(-startElementId, startRelativePosition, -endElementId, endRelativePosition);
      if (nullable1.HasValue)
        return nullable1;
      Range? nullable2 = document.CodeUnitRangeForBookmarkRange(-startElementId, startRelativePosition, endElementId, endRelativePosition);
      if (nullable2.HasValue)
        return nullable2;
      Range? nullable3 = document.CodeUnitRangeForBookmarkRange(startElementId, startRelativePosition, -endElementId, endRelativePosition);
      if (nullable3.HasValue)
        return nullable3;
      return document.CodeUnitRangeForBookmarkRange(startElementId, startRelativePosition, endElementId, endRelativePosition);
    }

    /// <summary>
    /// Convert a text range that exists in this source to an HTML range.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="textRange">The <see cref="T:RENVETIX.ElsaTia.Common.Text.TextRange" /></param>
    /// <returns>The <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlRange" /> or null if the text range doesn't exists fully in this source</returns>
    public static HtmlRange? HtmlRangeForTextRange(this Document document, TextRange textRange)
    {
      Contract.RequiresNotNull<Document>(document, nameof (document));
      // An empty document maps any text range to the whole body, 0/AtStart through 0/AtEnd,
      // without looking at textRange.
      if (document.CodeUnitLength == 0)
        return new HtmlRange?(new HtmlRange(new HtmlLocation(0, ElementLocation.AtStart), new HtmlLocation(0, ElementLocation.AtEnd)));
      Range codeUnitRange = document.CodeUnitRangeForTextRange(textRange);
      return document.HtmlRangeForCodeUnitRange(codeUnitRange);
    }

    /// <summary>
    /// Convert a text range that exists in this source to an HTML range.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="codeUnitRange">The range of code units within the complete text of this source</param>
    /// <returns>The <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlRange" /> or null if the code unit range is invalid</returns>
    public static HtmlRange? HtmlRangeForCodeUnitRange(
      this Document document,
      Range codeUnitRange)
    {
      Contract.RequiresNotNull<Document>(document, nameof (document));
      // A negative start cannot be expressed, so the result is null. An end past the document is
      // clamped: with a document end of 50, the range 40..70 becomes 40..50.
      if (codeUnitRange.Start < 0)
        return new HtmlRange?();
      if (codeUnitRange.End > document.CodeUnitRange.End)
        codeUnitRange = Range.StartEnd(codeUnitRange.Start, document.CodeUnitRange.End);
      // A collapsed or inverted range is only anchored at its start and then returned collapsed.
      bool flag = codeUnitRange.Length <= 0;
      BookmarkRange? nullable1 = new BookmarkRange?();
      BookmarkRange? nullable2 = new BookmarkRange?();
      BookmarkRange? nullable3 = new BookmarkRange?();
      BookmarkRange? existing = new BookmarkRange?();
      // Collects four candidates: a bookmark containing the start, one ending just before the
      // start, one containing the end, and one starting just after the end. Bookmark id 0 is
      // skipped. Among several matches, IsPreferredOver picks the winner.
      foreach (BookmarkRange bookmarkRange in document.BookmarkRanges)
      {
        if (bookmarkRange.BookmarkId != 0)
        {
          Range codeUnitRange1 = bookmarkRange.CodeUnitRange;
          if (codeUnitRange1.Contains(codeUnitRange.Start) && bookmarkRange.IsPreferredOver(nullable1))
            nullable1 = new BookmarkRange?(bookmarkRange);
          if (codeUnitRange1.Contains(codeUnitRange.End) && bookmarkRange.IsPreferredOver(nullable3))
            nullable3 = new BookmarkRange?(bookmarkRange);
          if (codeUnitRange1.End + 1 == codeUnitRange.Start && bookmarkRange.IsPreferredOver(nullable2))
            nullable2 = new BookmarkRange?(bookmarkRange);
          if (codeUnitRange1.Start - 1 == codeUnitRange.End && bookmarkRange.IsPreferredOver(existing))
            existing = new BookmarkRange?(bookmarkRange);
        }
      }
      // Without a bookmark containing the start or one just before it, the start has no HTML
      // location.
      if (!nullable1.HasValue && !nullable2.HasValue)
        return new HtmlRange?();
      // A negative-id bookmark containing the start gives way to a bookmark that ends just before
      // it. The start then becomes AtEnd of that earlier bookmark.
      if (nullable1.HasValue && nullable1.Value.BookmarkId < 0 && nullable2.HasValue)
        nullable1 = new BookmarkRange?();
      // Same rule for the end: a negative-id bookmark containing the end gives way to a bookmark
      // that starts just after it.
      if (nullable3.HasValue && nullable3.Value.BookmarkId < 0 && existing.HasValue)
        nullable3 = new BookmarkRange?();
      // HtmlLocation rejects negative ids, hence the absolute value. The offset is relative to the
      // bookmark's start: with bookmark 12 starting at 20 and a range start of 23, the location is
      // 12/3. Otherwise the start is AtEnd of the preceding bookmark.
      HtmlLocation start = nullable1.HasValue ? new HtmlLocation(MathExtensions.Abs(nullable1.Value.BookmarkId), codeUnitRange.Start - nullable1.Value.CodeUnitRange.Start) : new HtmlLocation(MathExtensions.Abs(nullable2.Value.BookmarkId), ElementLocation.AtEnd);
      if (flag)
        return new HtmlRange?(new HtmlRange(start, start));
      // Fallback end anchor: if the last bookmark in the list ends one code unit before the range
      // end, it is used even though it did not start just after the end.
      if (!existing.HasValue && document.BookmarkRanges.Count != 0 && document.BookmarkRanges[document.BookmarkRanges.Count - 1].CodeUnitRange.End + 1 == codeUnitRange.End)
        existing = new BookmarkRange?(document.BookmarkRanges[document.BookmarkRanges.Count - 1]);
      // An end with no anchor makes the whole conversion fail.
      if (!nullable3.HasValue && !existing.HasValue)
        return new HtmlRange?();
      // The end offset is one past the last code unit relative to the bookmark's start. With the
      // bookmark starting at 20 and a range end of 25, the offset is 6. Otherwise the end is
      // AtStart of the following bookmark.
      HtmlLocation end = nullable3.HasValue ? new HtmlLocation(MathExtensions.Abs(nullable3.Value.BookmarkId), codeUnitRange.End - nullable3.Value.CodeUnitRange.Start + 1) : new HtmlLocation(MathExtensions.Abs(existing.Value.BookmarkId), ElementLocation.AtStart);
      return new HtmlRange?(new HtmlRange(start, end));
    }

    /// <summary>
    /// With no current candidate, self wins. A positive id beats a negative one. If the sign rules
    /// don't decide, only a strictly shorter range wins, so on equal length the earlier bookmark in
    /// list order is kept.
    /// </summary>
    private static bool IsPreferredOver(this BookmarkRange self, BookmarkRange? existing)
    {
      if (!existing.HasValue)
        return true;
      if (existing.Value.BookmarkId < 0 && self.BookmarkId > 0)
        return true;
      if (existing.Value.BookmarkId > 0 && self.BookmarkId < 0)
        return false;
      return self.CodeUnitRange.Length < existing.Value.CodeUnitRange.Length;
    }

    /// <summary>
    /// Treats only three events as content: an image, a text run with non-whitespace characters,
    /// and the start of a list paragraph. Every other event is ignored, including plain paragraphs,
    /// tables, hyperlinks and bookmarks.
    /// </summary>
    private class EmptyTestDestination : IDestination
    {
      private void ContentsFound()
      {
        throw new Extensions.EmptyTestDestination.ContentsFoundException();
      }

      void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
      {
      }

      void IDestination.EmitImage(IImageRun image)
      {
        this.ContentsFound();
      }

      void IDestination.EmitTextRun(ITextRun text)
      {
        // Whitespace-only runs do not count; for example, " \t " trims to length 0 and returns
        // without signalling.
        if (text.Text.Trim().Length <= 0)
          return;
        this.ContentsFound();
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
        // A list paragraph counts as content even before any of its text arrives.
        this.ContentsFound();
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
      /// Thrown only by ContentsFound and caught only in IsEmpty, so it never escapes this class's
      /// caller.
      /// </summary>
      internal class ContentsFoundException : Exception
      {
      }
    }
  }
}
