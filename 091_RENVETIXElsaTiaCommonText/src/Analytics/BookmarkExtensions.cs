/*
 * Extension methods that turn bookmark ids of a document into code-unit positions and ranges, and
 * that find the bookmarks around a given position. Every id lookup is a binary search over
 * BookmarkRanges keyed on BookmarkId, so that list must be ordered by id. An unknown id yields
 * null rather than an exception. The public overloads differ only in how a location inside a
 * bookmark is given: either an offset with an atomic flag or a RelativePosition. Each overload
 * wraps that location in a delegate and passes it to one of two private workers, which do the
 * lookup. BookmarksForCodeUnitIndex works the other way round, scanning all ranges for those that
 * contain an index.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics {
    
    using System;
    using Range = RENVETIX.ElsaTia.Common.Range;
    using System.Linq;
    using RENVETIX.ElsaTia.Common.Text.Exceptions;
    
    internal static class BookmarkExtensions {
        
        /// <summary>
        /// Returns the bookmark whose BookmarkId equals bookmarkId, or null when none matches; the
        /// binary search only works while BookmarkRanges stays ordered by BookmarkId.
        /// </summary>
        public static BookmarkRange? GetBookmarkRange(this IDocumentWithBookmarks self, int bookmarkId) {
            return (self.BookmarkRanges.BinarySearchItem(bookmarkId, (mapping) => mapping.BookmarkId));
        }
        
        /// <summary>
        /// Offset form of the lookup: the offset is resolved inside the found bookmark with
        /// treatAsAtomic passed as false, through the shared worker below.
        /// </summary>
        public static int? CodeUnitIndexForBookmarkPosition(this IDocumentWithBookmarks self, int bookmarkId, int offset) {
            return self.CodeUnitIndexForBookmarkPosition(bookmarkId, (BookmarkRange bookmark) => bookmark.CodeUnitIndexForLocation(offset, false));
        }
        
        /// <summary>
        /// RelativePosition form of the same lookup; the position is handed unchanged to
        /// BookmarkRange.CodeUnitIndexForLocation.
        /// </summary>
        public static int? CodeUnitIndexForBookmarkPosition(this IDocumentWithBookmarks self, int bookmarkId, RelativePosition relativePosition) {
            return self.CodeUnitIndexForBookmarkPosition(bookmarkId, (BookmarkRange bookmark) => bookmark.CodeUnitIndexForLocation(relativePosition));
        }
        
        /// <summary>
        /// Worker for both public overloads: the delegate decides how a location inside the found
        /// bookmark maps to a document index.
        /// </summary>
        private static int? CodeUnitIndexForBookmarkPosition(this IDocumentWithBookmarks self, int bookmarkId, Func<BookmarkRange, int> getCodeUnitIndex) {
            BookmarkRange? bookmark = self.BookmarkRanges.BinarySearchItem(bookmarkId, (mapping) => mapping.BookmarkId);
            if ((bookmark.HasValue == false)) {
                return null;
            }
            // An empty document has only index 0, so the delegate is not consulted; the bookmark
            // must still exist, since a missing id already returned null above.
            if ((self.CodeUnitLength == 0)) {
                return 0;
            }
            return getCodeUnitIndex(bookmark.Value);
        }
        
        /// <summary>
        /// Shortest form: both offsets are resolved with treatAsAtomic false.
        /// </summary>
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, int startOffset, int endBookmarkId, int endOffset) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    startOffset,
                    false,
                    endBookmarkId,
                    endOffset,
                    false);
        }
        
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, int startOffset, bool treatStartAsAtomic, int endBookmarkId, int endOffset, bool treatEndAsAtomic) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    (BookmarkRange start) => start.CodeUnitIndexForLocation(startOffset, treatStartAsAtomic),
                    endBookmarkId,
                    (BookmarkRange end) => end.CodeUnitIndexForLocation(endOffset, treatEndAsAtomic));
        }
        
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, RelativePosition endRelativePosition) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    (BookmarkRange start) => start.CodeUnitIndexForLocation(startRelativePosition),
                    endBookmarkId,
                    (BookmarkRange end) => end.CodeUnitIndexForLocation(endRelativePosition));
        }
        
        /// <summary>
        /// Mixed form with an offset start and a RelativePosition end; the start offset is treated
        /// as non-atomic.
        /// </summary>
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, int startOffset, int endBookmarkId, RelativePosition endRelativePosition) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    startOffset,
                    false,
                    endBookmarkId,
                    endRelativePosition);
        }
        
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, int startOffset, bool treatStartAsAtomic, int endBookmarkId, RelativePosition endRelativePosition) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    (BookmarkRange start) => start.CodeUnitIndexForLocation(startOffset, treatStartAsAtomic),
                    endBookmarkId,
                    (BookmarkRange end) => end.CodeUnitIndexForLocation(endRelativePosition));
        }
        
        /// <summary>
        /// Mixed form with a RelativePosition start and an offset end; the end offset is treated as
        /// non-atomic.
        /// </summary>
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    startRelativePosition,
                    endBookmarkId,
                    endOffset,
                    false);
        }
        
        public static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset, bool treatEndAsAtomic) {
            return self.
                CodeUnitRangeForBookmarkRange(
                    startBookmarkId,
                    (BookmarkRange start) => start.CodeUnitIndexForLocation(startRelativePosition),
                    endBookmarkId,
                    (BookmarkRange end) => end.CodeUnitIndexForLocation(endOffset, treatEndAsAtomic));
        }
        
        /// <summary>
        /// Worker for all range overloads: each side is resolved through its own delegate, and a
        /// missing start or end id gives null.
        /// </summary>
        private static Range? CodeUnitRangeForBookmarkRange(this IDocumentWithBookmarks self, int startBookmarkId, Func<BookmarkRange, int> getStartCodeUnitIndex, int endBookmarkId, Func<BookmarkRange, int> getEndCodeUnitIndex) {
            BookmarkRange? startBookmark = self.BookmarkRanges.BinarySearchItem(startBookmarkId, (mapping) => mapping.BookmarkId);
            if ((startBookmark.HasValue == false)) {
                return null;
            }
            BookmarkRange? endBookmark;
            // The start index is computed before the end bookmark is looked up, so the start
            // delegate runs even when the end id later turns out to be missing.
            int startCodeUnitIndex = getStartCodeUnitIndex(startBookmark.Value);
            // When both ids are equal, the bookmark already found is reused instead of searching a
            // second time.
            if ((startBookmarkId == endBookmarkId)) {
                endBookmark = startBookmark;
            }
            else {
                endBookmark = self.BookmarkRanges.BinarySearchItem(endBookmarkId, (mapping) => mapping.BookmarkId);
            }
            if ((endBookmark.HasValue == false)) {
                return null;
            }
            int endCodeUnitIndex = getEndCodeUnitIndex(endBookmark.Value);
            // The end index is taken as exclusive: a start of 5 and an end of 9 pass 5 and 8 to
            // RangeTo.
            return (startCodeUnitIndex.RangeTo((endCodeUnitIndex - 1)));
        }
        
        /// <summary>
        /// Returns the full extent of a bookmark, built from its CodeUnitIndex and CodeUnitLength,
        /// or null for an unknown id.
        /// </summary>
        public static Range? CodeUnitRangeForBookmarkId(this IDocumentWithBookmarks self, int bookmarkId) {
            BookmarkRange? bookmark = self.BookmarkRanges.BinarySearchItem(bookmarkId, (mapping) => mapping.BookmarkId);
            if ((bookmark.HasValue == false)) {
                return null;
            }
            return (Range.StartLength(bookmark.Value.CodeUnitIndex, bookmark.Value.CodeUnitLength));
        }
        
        /// <summary>
        /// Lists the bookmarks that contain codeUnitIndex. An index equal to CodeUnitLength is
        /// accepted for a non-empty document, but in an empty document any index, including 0,
        /// throws.
        /// </summary>
        public static BookmarkRange[] BookmarksForCodeUnitIndex(this IDocumentWithBookmarks self, int codeUnitIndex) {
            if ((codeUnitIndex < 0)) {
                throw (new CodeUnitIndexOutOfRangeException("codeUnitIndex", codeUnitIndex, "The code unit index is negative.".NlsNeutral()));
            }
            if (((codeUnitIndex > self.CodeUnitLength) 
                        || ((codeUnitIndex == 0) 
                        && (self.CodeUnitLength == 0)))) {
                throw (new CodeUnitIndexOutOfRangeException("codeUnitIndex", codeUnitIndex, "The code unit index is larger than the document length.".NlsNeutral()));
            }
            if ((self.CodeUnitLength == 0)) {
                return (Array.Empty<BookmarkRange>());
            }
            // A linear scan over all ranges is used here, because the binary search is keyed by id
            // and not by position.
            BookmarkRange[] candidates = self.BookmarkRanges.Where((mapping) => mapping.CodeUnitRange.Contains(codeUnitIndex)).ToArray();
            // The shortest bookmark comes first, and ties are broken by the lower start index. For
            // example, with ranges at 0 of length 10 and at 4 of length 3, index 5 yields the one
            // at 4 first, so the innermost bookmark leads.
            Array.Sort<BookmarkRange>(candidates, (a,b) => {
                        int compareByCodeUnitLengthResult = a.CodeUnitLength.CompareTo(b.CodeUnitLength);
                        if ((compareByCodeUnitLengthResult != 0)) {
                            return compareByCodeUnitLengthResult;
                        }
                        return a.CodeUnitIndex.CompareTo(b.CodeUnitIndex);
                    });
            return candidates;
        }
    }
}
