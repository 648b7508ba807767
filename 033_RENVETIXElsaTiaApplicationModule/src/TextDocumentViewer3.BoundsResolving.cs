/*
 * Maps document character positions to points on cached layout pages so that annotation bounds can
 * be computed. CreatePage fetches pages from DocumentLayout into ResolvedPages, which is kept
 * sorted by page index under a lock on itself. Each addition bumps ResolvedPagesVersion, so a
 * FindElement binary search running at the same time starts over. GetPageRelativePointForPosition
 * turns a range's start or end into an element through FindElement, then takes X from a table
 * cell, character or element and Y from the enclosing row or cell. FormattingCompleted runs on the
 * dispatcher thread once layout is done; it loads every page, marks page ranges reliable or
 * unreliable, computes vertical page offsets and sets IsDocumentFormattingCompleted, which changes
 * how unresolved positions are reported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using DevExpress.XtraRichEdit.API.Layout;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Utilities;
using Direction = RENVETIX.ElsaTia.Common.Text.DocumentModel.Direction;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    partial class TextDocumentViewer3
    {
        private partial class AnnotationBoundsCalculator
        {
            internal partial class LayoutCache : DispatcherObject
            {
                /// <summary>
                /// A resolved point with a page and X/Y coordinates, or one of two markers:
                /// NotRendered (layout not available yet) or NotFound (no usable element). Callers
                /// must check IsNotRendered and IsNotFound first, because Page returns null for
                /// both markers.
                /// </summary>
                internal struct PageRelativePoint
                {
                    /// <summary>
                    /// A private page object with index -1 that serves only as an identity marker.
                    /// IsNotRendered compares against it by reference, so no real page can be taken
                    /// for it.
                    /// </summary>
                    private static readonly CachedPage NotRenderedPage = new(-1);
                    public static readonly PageRelativePoint NotRendered = new(NotRenderedPage, 0, 0);
                    /// <summary>
                    /// A null page marks NotFound, so default(PageRelativePoint) also reports
                    /// IsNotFound.
                    /// </summary>
                    public static readonly PageRelativePoint NotFound = new(null, 0, 0);

                    private readonly double x;
                    private readonly double y;
                    private readonly CachedPage _Page;

                    public double X => x;
                    public double Y => y;
                    /// <summary>
                    /// Hides the marker page so callers never receive the -1 page object; both
                    /// marker states give null here.
                    /// </summary>
                    public CachedPage Page => IsNotRendered ? null : _Page;
                    public bool IsNotRendered => _Page == NotRenderedPage;
                    public bool IsNotFound => _Page == null;

                    public PageRelativePoint(CachedPage page, double x, double y)
                    {
                        _Page = page;
                        this.x = x;
                        this.y = y;
                    }

                    public override string ToString()
                        => IsNotFound
                            ? "Not-Found".NlsNeutral()
                            : IsNotRendered
                                ? "Not-Rendered".NlsNeutral()
                                : $"{Page} @{X}x{Y}";
                }

                /// <summary>
                /// Gives a page a vertical offset by chaining page heights from the first cached
                /// page, and reports whether the page now has one. Example: page 0 has offset 0 and
                /// height 100, and page 1 has offset -1, so page 1 gets 100 and page 2 gets 100
                /// plus page 1's height. A gap in page indices stops the walk and returns false.
                /// </summary>
                private bool CalculatePageOffsets(CachedPage page)
                {
                    // A page that already has an offset needs no work, even if the cached page set
                    // has changed since.
                    if (page.PageOffset >= 0)
                        return true;

                    lock (ResolvedPages)
                    {
                        // One full pass is done for each ResolvedPagesVersion. Later calls for
                        // pages still without an offset return false at once until a page is added
                        // and the version changes.
                        if (PageOffsetCalculatedVersion == ResolvedPagesVersion)
                        {
                            // to void re-calculating?
                            return false;
                        }

                        PageOffsetCalculatedVersion = ResolvedPagesVersion;

                        // With no cached pages there is nothing to chain from.
                        if (!ResolvedPages.Any())
                            return false;

                        var current = ResolvedPages[0];

                        // Every offset derives from the first cached page, so without its offset
                        // nothing can be computed.
                        if (current.PageOffset < 0)
                        {
                            Debug.WriteLine("first page has no offset?");
                            return false;
                        }

                        // ResolvedPages is sorted by PageIndex, so walking it in order visits
                        // pages top to bottom. Pages that already have an offset are kept as they
                        // are and only become the base for the next page.
                        for (var i = 1; i < ResolvedPages.Count; i++)
                        {
                            var next = ResolvedPages[i];
                            if (next.PageOffset < 0)
                            {
                                // A height can only be added across directly consecutive pages. If
                                // the page between them is not cached, its height is unknown and
                                // the walk gives up.
                                if (next.PageIndex != current.PageIndex + 1)
                                {
                                    Debug.WriteLine("pages are not adjucent");
                                    return false;
                                }

                                next.PageOffset = current.PageOffset + current.Page.Bounds.Height;
                            }

                            current = next;
                        }

                        // The pass may have stopped before reaching this page, so the result
                        // reports whether this particular page received an offset.
                        return page.PageOffset >= 0;
                    }
                }

                /// <summary>
                /// Picks the character that represents a range edge. The start uses start. The end
                /// uses the last character inside the range, end - 1, except for an empty range
                /// where it uses end. Example: start 10, length 5, end 15 gives 10 for the start
                /// and 14 for the end.
                /// </summary>
                private static int GetPosition(int start, int length, int end, bool isEnd)
                    => ! isEnd ? start : end - (length != 0 ? 1 : 0);

                /// <summary>
                /// Resolves one edge of a range and retries when the lookup lands on a row or
                /// column that has no enclosing row. Each retry moves the chosen edge one position
                /// inward: the end moves backwards, the start moves forwards. Example: end 120 with
                /// length 20 is retried as end 119 with length 19, so position 118 is looked up.
                /// Retrying stops after 500 shifts, on a hit, or when nothing matched at all.
                /// </summary>
                private PageRelativePoint GetPageRelativePointForPosition(DocumentPositionRange documentRange, bool isEnd, bool onlyVerticalCoordinates, AnnotationBoundsCalculatorDiagnostics diagnostics)
                {
                    var positionShift = 0;
                    var direction = isEnd ? documentRange.EndDirection : documentRange.StartDirection;

                    // this loop is necessary as DevExpress might attribute some trailing position information into another unrendered page. Need to check how to overcome that instread of brute-forcing a solution :(
                    var result = GetPageRelativePointForPosition(diagnostics, documentRange.Start, documentRange.Length, documentRange.End, isEnd, direction, onlyVerticalCoordinates, out var foundPartialMatch);
                    // NotRendered means the layout is not there yet; shifting the position cannot
                    // help, so the result goes straight back to the caller.
                    if (result.IsNotRendered)
                        return result;
                    while ((result.IsNotFound && foundPartialMatch) && positionShift < 500)
                    {
                        positionShift++;
                        if (isEnd)
                            result = GetPageRelativePointForPosition(diagnostics, documentRange.Start, documentRange.Length - positionShift, documentRange.End - positionShift, isEnd, direction, onlyVerticalCoordinates, out foundPartialMatch);
                        else
                            result = GetPageRelativePointForPosition(diagnostics, documentRange.Start + positionShift, documentRange.Length - positionShift, documentRange.End, isEnd, direction, onlyVerticalCoordinates, out foundPartialMatch);
                        if (result.IsNotRendered)
                            return result;
                    }

                    return result;
                }

                /// <summary>
                /// Works out the edge position, finds its element and reports the result and the
                /// partial-match flag to the diagnostics object, which may be null.
                /// </summary>
                private PageRelativePoint GetPageRelativePointForPosition(AnnotationBoundsCalculatorDiagnostics diagnostics, int start, int length, int end, bool isEnd, Direction direction, bool onlyVerticalCoordinates, out bool foundPartialMatch)
                {
                    var position = GetPosition(start, length, end, isEnd);

                    var elementResult = FindElement(diagnostics, position, onlyVerticalCoordinates);
                    
                    var result = GetPageRelativePointForPosition(diagnostics, start, length, isEnd, position, elementResult, direction, onlyVerticalCoordinates, out foundPartialMatch);
                    diagnostics?.GotPageRelativePointForPosition(result, foundPartialMatch);
                    return result;
                }

                /// <summary>
                /// Turns a found element into a point. Vertical position always comes from the
                /// enclosing table cell or row, not from the text element itself. foundPartialMatch
                /// is set only when the element is itself a row or column and no enclosing row is
                /// found.
                /// </summary>
                private PageRelativePoint GetPageRelativePointForPosition(AnnotationBoundsCalculatorDiagnostics diagnostics, int start, int length, bool isEnd, int position, ElementResult elementResult, Direction direction, bool onlyVerticalCoordinates, out bool foundPartialMatch)
                {
                    diagnostics?.GetPageRelativePointForPosition(start, length, isEnd, position, elementResult, direction, onlyVerticalCoordinates);
                    foundPartialMatch = false;

                    if (elementResult.IsNotRendered)
                        return PageRelativePoint.NotRendered;

                    if (elementResult.IsNotFount)
                        return PageRelativePoint.NotFound;

                    var element = elementResult.Element;

                    System.Drawing.Rectangle bounds;
                    double left, right;

                    // Table cells are used only for non-empty ranges. The walk goes up from the
                    // element and stops at the first column, so only cells inside the current
                    // column count.
                    if (length > 0)
                    {
                        for (LayoutElement test = element; test != null; test = test.Parent)
                        {
                            if (test is LayoutTableCell lastTableCell)
                            {
                                var currentRange = lastTableCell.Range;
                                // A cell is used only if the range covers it completely, from cell
                                // start to cell end. Example: range 50..80 and cell 55..70 is
                                // accepted; cell 45..70 stops the search and normal row-based
                                // resolution is used.
                                if (start > currentRange.Start || currentRange.Start + currentRange.Length > start + length)
                                    break;

                                var cellBounds = lastTableCell.Bounds;
                                // Min and Max give the physical left and right even if the bounds
                                // come reversed. The twips values are converted to WPF units.
                                var cellLeft = UtilityExtensions.TwipsToWpf(Math.Min(cellBounds.Left, cellBounds.Right));
                                var cellRight = UtilityExtensions.TwipsToWpf(Math.Max(cellBounds.Left, cellBounds.Right));

                                var returnable = UtilityExtensions.TwipsToWpf(isEnd ? cellBounds.Bottom : cellBounds.Top);
                                // For left-to-right text the end edge is the cell's right side;
                                // for right-to-left text start and end are mirrored.
                                if (direction == Direction.LeftToRight)
                                    return new (elementResult.Page, isEnd ? cellRight : cellLeft, returnable);
                                return new(elementResult.Page, isEnd ? cellLeft : cellRight, returnable);
                            }

                            if (test is LayoutColumn)
                                break;
                        }
                    }

                    bounds = element.Bounds;

                    // In vertical-only mode the element's own horizontal extent is enough, so the
                    // per-character split is skipped.
                    if (onlyVerticalCoordinates)
                    {
                        left = UtilityExtensions.TwipsToWpf(Math.Min(bounds.Left, bounds.Right));
                        right = UtilityExtensions.TwipsToWpf(Math.Max(bounds.Left, bounds.Right));

                        // since we don't rely on horizontal position, let's just unfortunately get a rough estimate for the text direction by checking the direction for the textelement. 
                        if (element is Box box)
                            direction = box.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;
                    }
                    else
                    {
                        // we use horizontal coordinates as per the character boundaries, because the enclosing boundary might just be too coarse.
                        for (LayoutElement test = element; test != null; test = test.Parent)
                        {
                            // The search for a text box stays inside the current row.
                            if (test is LayoutRow)
                                break;

                            if (test is PlainTextBox textBox)
                            {
                                // Narrows the bounds to the single character at the position.
                                // Example: a box whose range starts at 40 with position 43 uses
                                // character 3. The index is clamped, so a position past the split
                                // characters uses the last one.
                                var splitCharacters = DocumentLayout.Split(textBox);

                                var index = position - textBox.Range.Start;

                                index = MathExtensions.Clamp(index, 0, splitCharacters.Count - 1);

                                bounds = splitCharacters[index].Bounds;
                                break;
                            }
                        }

                        // The element's own right-to-left flag replaces the range's direction,
                        // which decides which side counts as start and which as end below.
                        if (element is Box box)
                            direction = box.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

                        left = UtilityExtensions.TwipsToWpf(Math.Min(bounds.Left, bounds.Right));
                        right = UtilityExtensions.TwipsToWpf(Math.Max(bounds.Left, bounds.Right));
                    }

                    // In vertical-only mode the found element may itself be the row; otherwise
                    // only an enclosing row is accepted.
                    var parentRow = onlyVerticalCoordinates ? element as LayoutRow ?? element.GetParentByType<LayoutRow>() : element.GetParentByType<LayoutRow>();
                    if (parentRow == null)
                    {
                        // A row or column hit with no row above it is reported as a partial match.
                        // That flag makes the outer overload retry with a shifted position.
                        foundPartialMatch = element is LayoutRow || element is LayoutColumn;
                        return PageRelativePoint.NotFound;
                    }

                    // Y comes from the row, not the character, so a start edge sits at the row top
                    // and an end edge at the row bottom, covering the full line height.
                    bounds = parentRow.Bounds;

                    var returnableY = UtilityExtensions.TwipsToWpf(isEnd ? bounds.Bottom : bounds.Top);

                    if (direction == Direction.LeftToRight)
                        return new(elementResult.Page, isEnd ? right : left, returnableY);

                    return new(elementResult.Page, isEnd ? left : right, returnableY);
                }

                /// <summary>
                /// Binary-searches the sorted ResolvedPages for a page whose range holds the
                /// position and asks that page for its element. The page list is locked only
                /// briefly for each step, so the layout call EnsurePageRangeIsReliable runs outside
                /// the lock.
                /// </summary>
                private ElementResult FindElement(AnnotationBoundsCalculatorDiagnostics diagnostics, int position, bool onlyVerticalCoordinates = false)
                {
                    diagnostics?.FindElement(position, onlyVerticalCoordinates);

                    while (true)
                    {
                        int section;
                        int resolvedPagesVersion;
                        int lo;
                        int hi;
                        var restart = false;
                        // Takes the search bounds and the version together, so later steps can
                        // tell whether the list changed in the meantime.
                        lock (ResolvedPages)
                        {
                            lo = 0;
                            hi = ResolvedPages.Count - 1;
                            resolvedPagesVersion = ResolvedPagesVersion;
                        }
                        while (lo <= hi)
                        {
                            // Midpoint written as lo + (hi - lo) / 2 with a shift, which avoids
                            // overflowing the sum lo + hi.
                            section = (lo + ((hi - lo) >> 1));                        
                            CachedPage page;
                            lock (ResolvedPages)
                            {
                                if (resolvedPagesVersion != ResolvedPagesVersion)
                                {
                                    // pages were added or so, could have changed the boundaries, start over.
                                    restart = true;
                                    break;
                                }
                                page = ResolvedPages[section];
                            }
                            // Makes sure the page range is reliable before Range is read and
                            // compared with the position.
                            page.EnsurePageRangeIsReliable();
                            var pageRange = page.Range;
                            diagnostics?.FindElementCheckPage(section, page, pageRange, position);

                            if (pageRange.Contains(position))
                            {
                                // In this page, get all elemnts (some are overlapping?), making sure we pick up the smallest one.
                                if (page.HasOverlappingRange)
                                {
                                    var overlappingMatches = new List<(CachedPage page, RangedLayoutElement element)>();
                                    overlappingMatches.Add((page, page.FindElement(position, onlyVerticalCoordinates)));
                                    for (int i = section - 1; i >= 0; i--)
                                    {
                                        page = ResolvedPages[i];
                                        if (!page.Range.Contains(position))
                                            break;
                                        overlappingMatches.Add((page, page.FindElement(position, onlyVerticalCoordinates)));
                                    }
                                    for (int i = section + 1; i < ResolvedPages.Count; i++)
                                    {
                                        page = ResolvedPages[i];
                                        if (!page.Range.Contains(position))
                                            break;
                                        overlappingMatches.Add((page, page.FindElement(position, onlyVerticalCoordinates)));
                                    }
                                    page = overlappingMatches[0].page;
                                    var element = overlappingMatches[0].element;
                                    // The element with the shortest range wins. On equal lengths
                                    // the earlier entry is kept, so the page found by the binary
                                    // search is preferred.
                                    for (var i = 1; i < overlappingMatches.Count; i++)
                                    {
                                        var nextElement = overlappingMatches[i].element;
                                        if (nextElement.Range.Length < element.Range.Length)
                                        {
                                            page = overlappingMatches[i].page;
                                            element = nextElement;
                                        }
                                    }
                                    return new ElementResult(page, element);
                                }
                                return new ElementResult(page, page.FindElement(position, onlyVerticalCoordinates));
                            }

                            // Ranges increase with page index, so a page starting before the
                            // position sends the search right and any other page sends it left.
                            if (pageRange.Start < position)
                                lo = section + 1;
                            else
                                hi = section - 1;
                        }

                        // The page list changed during the search, so the whole search runs again
                        // from a fresh snapshot.
                        if (restart)
                            continue;

                        // it might be outside of the document - or we did not render any pages yet.
                        // So we could possibly wait. Or we might assume that the position is just unavailable.

                        if (IsDocumentFormattingCompleted)
                            return ElementResult.NotFound;

                        // Before formatting completes, a miss can mean the page is not cached yet.
                        // A position outside the span of cached pages, or a list with no pages, is
                        // reported as NotRendered so that callers can try again later.
                        lock (ResolvedPages)
                        {
                            // in case pages were added we need to restart
                            if (resolvedPagesVersion != ResolvedPagesVersion)
                                continue;

                            if (ResolvedPages.Count == 0)
                                return ElementResult.NotRendered;

                            if (position < ResolvedPages[0].Range.Start)
                                return ElementResult.NotRendered;

                            if (position > ResolvedPages[ResolvedPages.Count - 1].Range.End)
                                return ElementResult.NotRendered;
                        }

                        // The position lies inside the span of cached pages but in none of their
                        // ranges, for example between two cached pages that are not adjacent.
                        return ElementResult.NotFound;
                    }
                }

                public bool CreatePage(int pageIndex)
                    => CreatePage(pageIndex, out _);

                /// <summary>
                /// Returns the cached page for an index, or creates and caches it. The lock is
                /// released while the layout is asked for the page. The new page is used only if
                /// the GetPageAsync callback has already set it when the call returns; otherwise
                /// the method returns false with a null page.
                /// </summary>
                private bool CreatePage(int pageIndex, out CachedPage page)
                {
                    lock (ResolvedPages)
                    {
                        for (var k = ResolvedPages.Count - 1; k >= 0; k--)
                        {
                            var resolved = ResolvedPages[k];
                            if (resolved.PageIndex == pageIndex)
                            {
                                page = resolved;
                                return true;
                            }
                        }
                    }

                    LayoutPage newLayoutPage = null;
                    DocumentLayout.GetPageAsync(pageIndex, x => newLayoutPage = x);
                    if (newLayoutPage == null)
                    {
                        page = null;
                        return false;
                    }

                    page = new(newLayoutPage, pageIndex);

                    // Another thread may have cached the same index while the lock was released.
                    // The existing page is then returned, so each index appears only once in the
                    // list.
                    lock (ResolvedPages)
                    {
                        for (var k = ResolvedPages.Count - 1; k >= 0; k--)
                        {
                            var resolved = ResolvedPages[k];
                            if (resolved.PageIndex == pageIndex)
                            {
                                page = resolved;
                                return true;
                            }
                        }

                        ResolvedPages.Add(page);
                        // Sorting keeps the page-index order that the binary search, the neighbour
                        // scans and the offset chaining depend on.
                        ResolvedPages.Sort((a, b) => a.PageIndex.CompareTo(b.PageIndex));

                        // The lock is re-entrant for the same thread, so calling a method that
                        // takes the same lock again is fine here.
                        CheckForPageRangeConflicts(page, pageIndex);
                        // Bumping the version makes running FindElement searches restart and lets
                        // CalculatePageOffsets make a new pass.
                        ResolvedPagesVersion += 1;
                    }

                    return true;
                }

                /// <summary>
                /// Sets HasOverlappingRange on the new page and on each adjacent page whose range
                /// overlaps it. Scanning stops on each side at the first page that does not
                /// overlap. Flags are only ever set here, never cleared.
                /// </summary>
                private void CheckForPageRangeConflicts(CachedPage page, int pageIndex)
                {
                    lock (ResolvedPages)
                    {
                        for (var i = ResolvedPages.Count - 1; i >= 0; i--)
                        {
                            if (ResolvedPages[i].PageIndex == pageIndex)
                            { 
                                for (var l = i - 1; l >= 0; l--)
                                {
                                    if (! page.Range.OverlapsWith(ResolvedPages[l].Range))
                                        break;
                                    page.HasOverlappingRange = true;
                                    ResolvedPages[l].HasOverlappingRange = true;
                                }
                                for (var r = i + 1; r < ResolvedPages.Count; r++)
                                {
                                    if (! page.Range.OverlapsWith(ResolvedPages[r].Range))
                                        break;
                                    page.HasOverlappingRange = true;
                                    ResolvedPages[r].HasOverlappingRange = true;
                                }
                                break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Runs on the dispatcher thread when layout formatting reports completion. If the
                /// layout says it is not complete, the completed flag is cleared and nothing else
                /// changes.
                /// </summary>
                public void FormattingCompleted(DevExpress.XtraRichEdit.API.Native.DocumentRange documentRange)
                {
                    VerifyAccess();

                    if (!DocumentLayout.IsDocumentFormattingCompleted)
                    {
                        IsDocumentFormattingCompleted = false;
                        return;
                    }

                    int pageCount;
                    try
                    {
                        // A NullReferenceException here returns early and leaves
                        // IsDocumentFormattingCompleted at its previous value.
                        pageCount = DocumentLayout.GetPageCount();
                    }
                    catch (NullReferenceException ex)
                    {
                        // Exception on shutdown
                        return;
                    }

                    // Try to resolve range issues due to tables crossing page boundaries
                    var nextPageResolveStart = documentRange?.Start?.ToInt() ?? 0;
                    // A page is marked reliable when its range starts where the previous page
                    // ended plus one, or at the document range start (0 if there is none) for the
                    // first page, and ends one before the next page's start. Example: pages 0..99
                    // and 100..199 make the first page reliable; if the second starts at 90, both
                    // fail the check.
                    CachedPage lastPage = null;

                    for (var i = 0; i < pageCount; i++)
                    {
                        // make sure that all pages have a correct range
                        CreatePage(i, out var page);
                        // Pages that CreatePage could not load are skipped, so each check compares
                        // consecutive loaded pages.
                        if (page != null)
                        {
                            if (lastPage != null)
                            {
                                if (lastPage.Range.Start == nextPageResolveStart && lastPage.Range.End == (page.Range.Start - 1))
                                {
                                    // this seems to be resolved
                                    lastPage.SetRangeReliable();
                                }
                                else
                                {
                                    lastPage.SetRangeUnreliable();
                                }
                                // The expected start of the next page always follows the previous
                                // page's end, even if that page failed its check.
                                nextPageResolveStart = lastPage.Range.End + 1;
                            }
                            lastPage = page;
                        }
                    }
                    if (lastPage != null)
                    {
                        // The last page must end just before the document range end; without a
                        // document range it is always marked unreliable.
                        if (documentRange != null && (lastPage.Range.Start == nextPageResolveStart && lastPage.Range.End == (documentRange.End.ToInt() - 1)))
                        {
                            // this seems to be resolved
                            lastPage.SetRangeReliable();
                        }
                        else
                        {
                            lastPage.SetRangeUnreliable();
                        }
                    }

                    //update offsets of all pages
                    PreviousLayoutPageOffsets.Clear();
                    // Offsets are rebuilt from scratch, and only successful results are stored by
                    // page index for later lookups.
                    lock (ResolvedPages)
                    {
                        foreach (var resolvedPage in ResolvedPages)
                        {
                            if (CalculatePageOffsets(resolvedPage))
                            {
                                // we save previous data in case some exports might slip through unnoticed
                                PreviousLayoutPageOffsets[resolvedPage.PageIndex] = resolvedPage.PageOffset;
                            }
                        }
                    }

                    // Set last so that FindElement reports NotFound instead of NotRendered only
                    // after all pages and offsets are in place.
                    IsDocumentFormattingCompleted = true;
                }

                /// <summary>
                /// Builds a text dump of the cache state for diagnostics and must be called on the
                /// dispatcher thread.
                /// </summary>
                public string GetDiagnosticInfo()
                {
                    VerifyAccess();

                    var sb = new StringBuilder();

                    sb.AppendLine($"{nameof(IsDocumentFormattingCompleted)}: {IsDocumentFormattingCompleted}");
                    sb.AppendLine($"{nameof(HadPageOffsetEstimations)}: {HadPageOffsetEstimations}");
                    sb.AppendLine($"{nameof(ResolvedPagesVersion)}: {ResolvedPagesVersion}");
                    sb.AppendLine($"{nameof(PageOffsetCalculatedVersion)}: {PageOffsetCalculatedVersion}");

                    sb.AppendLine();
                    sb.AppendLine("ResolvedPages:");
                    foreach (var page in ResolvedPages)
                        page.PrintDiagnosticInfo(sb);

                    sb.AppendLine();
                    sb.AppendLine("PreviousLayoutPageOffsets:");
                    foreach (var keyValuePair in PreviousLayoutPageOffsets.OrderBy(pair => pair.Key))
                        sb.AppendLine($" - {keyValuePair.Key}: {keyValuePair.Value}");

                    // Prints each cached point in key order with its page state and coordinates
                    // rounded to one decimal place.
                    void PrintLastPoints(Dictionary<int, PageRelativePoint> dic)
                    {
                        foreach (var keyValuePair in dic.OrderBy(pair => pair.Key))
                        {
                            sb.Append($" - {keyValuePair.Key}: ");
                            if (keyValuePair.Value.IsNotFound)
                                sb.Append("Page Not Found".NlsNeutral());
                            else if (keyValuePair.Value.IsNotRendered)
                                sb.Append("Page Not Rendered".NlsNeutral());
                            else
                                sb.Append($"Page {keyValuePair.Value.Page.PageIndex}");
                            sb.AppendLine($" {keyValuePair.Value.X:N1} x {keyValuePair.Value.Y:N1}");
                        }
                    }

                    sb.AppendLine();
                    sb.AppendLine("ResolvedVerticalOnlyStartPoints:");
                    PrintLastPoints(ResolvedVerticalOnlyStartPoints);
                    
                    sb.AppendLine();
                    sb.AppendLine("ResolvedVerticalOnlyEndPoints:");
                    PrintLastPoints(ResolvedVerticalOnlyEndPoints);

                    sb.AppendLine();
                    sb.AppendLine("ResolvedFullStartPoints:");
                    PrintLastPoints(ResolvedFullStartPoints);

                    sb.AppendLine();
                    sb.AppendLine("ResolvedFullEndPoints:");
                    PrintLastPoints(ResolvedFullEndPoints);

                    return sb.ToString();
                }

                internal partial struct ElementResult
                {
                    private readonly CachedPage _Page;

                    public RangedLayoutElement Element { get; }

                    public CachedPage Page => IsNotRendered ? null : _Page;
                    public bool IsNotRendered => _Page == NotRenderedPage;
                    public bool IsNotFount => _Page == null;

                    public ElementResult(CachedPage page, RangedLayoutElement element)
                    {
                        _Page = page;
                        Element = element;
                    }
                }
            }
        }
    }
}
