/*
 * Converts between text positions, which carry a run id, and flat code-unit indices of a document.
 * It also converts between text ranges and inclusive code-unit ranges. Position-to-index goes
 * through the document's run-to-index mappings, found by a binary search on run id and cached
 * across the two ends of a range. Index-to-position goes through the content run infos, found with
 * a nearest-at-or-below binary search. Both tables must be sorted ascending by the key searched.
 * Run id 0 stands for the whole document, and the conversions to indices and ranges short-cut an
 * empty document.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
    static class TextPositionExtensions
    {
        /// <summary>
        /// Returns the absolute code-unit index of one position; an unknown run id surfaces as the
        /// InvalidRunIdException thrown by the mapping lookup.
        /// </summary>
        public static int CodeUnitIndexForTextPosition(IDocumentWithTextContent self, TextPosition position)
        {
            // In an empty document every position maps to 0, so the run tables are never read.
            if (self.CodeUnitLength == 0)
            {
                return 0;
            }
            // Empty cache slot; GetIndex fills it with the mapping of the position's run when that
            // run id is not 0.
            RunToCodeUnitIndexMapping runToCodeUnitIndexMapping = default;
            return GetIndex(self, position, ref runToCodeUnitIndexMapping);
        }
        public static Range CodeUnitRangeForTextRange(IDocumentWithTextContent self, TextRange range, bool returnAbsoluteRange = false)
        {
            // An invalid range gives the sentinel start -1 with length 0 instead of throwing.
            if (!range.IsValid)
            {
                return Range.StartLength(-1, 0);
            }
            if (self.CodeUnitLength == 0)
            {
                return Range.StartLength(0, 0);
            }
            RunToCodeUnitIndexMapping runToCodeUnitIndexMapping = default;
            int startCodeUnitIndex = GetIndex(self, range.Start, ref runToCodeUnitIndexMapping);
            // A collapsed range becomes an empty code-unit range at the start index, and the
            // second lookup is skipped.
            if (range.Start == range.End)
            {
                return startCodeUnitIndex.RangeWithLength(0);
            }
            // Reuses the mapping cached by the start lookup when both ends lie in the same run.
            int endCodeUnitIndex = GetIndex(self, range.End, ref runToCodeUnitIndexMapping);
            // Reversed ends are swapped only when returnAbsoluteRange is set; otherwise they are
            // passed on in the order given.
            if (returnAbsoluteRange && endCodeUnitIndex < startCodeUnitIndex)
            {
                (startCodeUnitIndex, endCodeUnitIndex) = (endCodeUnitIndex, startCodeUnitIndex);
            }
            // The end position is exclusive while the Range end is inclusive, hence the -1: start
            // 3 and end 7 give 3..6, four code units.
            return startCodeUnitIndex.RangeTo(endCodeUnitIndex - 1);
        }
        /// <summary>
        /// mapping is a one-entry cache passed by ref, so consecutive lookups in the same run
        /// search the mapping table only once.
        /// </summary>
        static int GetIndex(this IDocumentWithTextContent self, TextPosition position, ref RunToCodeUnitIndexMapping mapping)
        {
            // Run id 0 stands for the document as a whole: its start maps to 0 and anything else
            // maps to the document length.
            if (position.RunId == 0)
            {
                if (position.IsAtomicRun)
                {
                    if (position.IsAtAtomicRunStart)
                    {
                        return 0;
                    }
                    return self.CodeUnitLength;
                }
                if (position.TextOffset == 0)
                {
                    return 0;
                }
                return self.CodeUnitLength;
            }
            if (mapping.RunId != position.RunId)
            {
                mapping = RunToCodeUnitIndexMappingForTextPosition(self, position);
            }
            return mapping.CodeUnitIndexForPosition(position);
        }
        /// <summary>
        /// Returns the position bordering one code unit; location is handed on to the run info's
        /// GetTextPosition.
        /// </summary>
        public static TextPosition TextPositionForCodeUnitIndex(IDocumentWithTextContent self, Located location, int codeUnitIndex)
        {
            if (codeUnitIndex < 0)
            {
                throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitIndex), codeUnitIndex,
                   "The code unit index is negative.".NlsNeutral());
            }
            // Valid indices run from 0 through CodeUnitLength inclusive, which is one past the
            // last unit; an empty document rejects even index 0.
            if (codeUnitIndex > self.CodeUnitLength || (codeUnitIndex == 0 && self.CodeUnitLength == 0))
            {
                throw new CodeUnitIndexOutOfRangeException(nameof(codeUnitIndex), codeUnitIndex,
                   "The code unit index is larger than the document length.".NlsNeutral());
            }
            if (self.CodeUnitLength == 0)
            {
                return new TextPosition(0, RelativePosition.AtStart);
            }
            // Picks the run info with the greatest start index not above codeUnitIndex: with run
            // starts 0, 5 and 9, index 7 picks the run starting at 5.
            int index = InternalBinarySearchNearestIndex(self.CodeUnitIndexContentRunInfos, codeUnitIndex, (r) => r.CodeUnitIndex);
            var info = self.CodeUnitIndexContentRunInfos[index];
            // A zero-length run cannot hold the unit, so the scan moves forward; if it runs past
            // the array, the last info read is used.
            while (info.CodeUnitLength == 0)
            {
                index++;
                if (index >= self.CodeUnitIndexContentRunInfos.Length)
                {
                    break;
                }
                info = self.CodeUnitIndexContentRunInfos[index];
            }
            return info.GetTextPosition(codeUnitIndex, location);
        }
        /// <summary>
        /// A single index i becomes the inclusive one-unit range i..i.
        /// </summary>
        public static TextRange TextRangeForCodeUnitIndex(IDocumentWithTextContent self, int index)
        {
            return TextRangeForCodeUnitRange(self, index.RangeTo(index));
        }
        public static TextRange TextRangeForCodeUnitRange(IDocumentWithTextContent self, Range range)
        {
            // A negative length collapses to an empty range at the start; this also absorbs
            // reversed ranges from CodeUnitRangeForTextRange.
            if (range.Length < 0)
            {
                range = Range.StartLength(range.Start, 0);
            }
            if (range.Start < 0)
            {
                throw new CodeUnitIndexOutOfRangeException(nameof(range), range.Start,
                   "The code unit range start is negative.".NlsNeutral());
            }
            if (range.Start > self.CodeUnitLength)
            {
                throw new CodeUnitIndexOutOfRangeException(nameof(range), range.Start,
                   "The code unit range start is larger than the document length.".NlsNeutral());
            }
            // Start may equal the length (an empty range at the end), but a non-empty range's
            // inclusive end must stay below the length.
            if (range.Length != 0)
            {
                if (range.End < 0)
                {
                    throw new CodeUnitIndexOutOfRangeException(nameof(range), range.End,
                       "The code unit range end is negative.".NlsNeutral());
                }
                if (range.End >= self.CodeUnitLength)
                {
                    throw new CodeUnitIndexOutOfRangeException(nameof(range), range.End,
                       "The code unit range end is larger than the document length.".NlsNeutral());
                }
            }
            // An empty document yields the whole-document range: run 0 from AtStart to AtEnd.
            if (self.CodeUnitLength == 0)
            {
                return new TextRange(new TextPosition(0, RelativePosition.AtStart), new TextPosition(0, RelativePosition.AtEnd));
            }
            // An empty range at the very end anchors after the last unit rather than at index
            // CodeUnitLength.
            if (range.Length == 0 && range.Start == self.CodeUnitLength)
            {
                var posEnd = TextPositionForCodeUnitIndex(self, Located.After, range.Start - 1);
                return new TextRange(posEnd, posEnd);
            }
            TextPosition start;
            // An empty range past 0 also takes the position after the preceding unit, so start 4
            // with length 0 becomes After unit 3. Start 0, or any non-empty range, uses Before the
            // start unit.
            if (range.Length == 0 && range.Start > 0)
            {
                start = TextPositionForCodeUnitIndex(self, Located.After, range.Start - 1);
            }
            else
            {
                start = TextPositionForCodeUnitIndex(self, Located.Before, range.Start);
            }
            if (range.Length == 0)
            {
                return new TextRange(start, start);
            }
            // A non-empty range ends after its inclusive last unit, so 3..6 gives Before 3 to
            // After 6.
            var end = TextPositionForCodeUnitIndex(self, Located.After, range.End);
            return new TextRange(start, end);
        }
        /// <summary>
        /// Normalizes a range by a round trip through code units. Reversed ends come back in order,
        /// and positions naming the same boundary come back as one form.
        /// </summary>
        public static TextRange GetCanonicalTextRange(IDocumentWithTextContent self, TextRange range)
        {
            if (!range.IsValid) { return range; } // invalid range is invalid
            Range cur = CodeUnitRangeForTextRange(self, range, true);
            return TextRangeForCodeUnitRange(self, cur);
        }
        /// <summary>
        /// Needs RunToCodeUnitIndexMappings sorted by RunId for the binary search; a missing id
        /// throws InvalidRunIdException.
        /// </summary>
        static RunToCodeUnitIndexMapping RunToCodeUnitIndexMappingForTextPosition(IDocumentWithTextContent self, TextPosition position)
        {
            var mapping = self.RunToCodeUnitIndexMappings
               .BinarySearchItem(position.RunId, mapping => mapping.RunId);
            if (mapping == null)
            {
                throw new InvalidRunIdException(string.Format("Cannot find information about content run with id #{0}.".NlsNeutral(),
                   position.RunId), position.RunId);
            }
            return mapping.Value;
        }
        /// <summary>
        /// Nullable wrapper over the nearest-index search: null when no key is at or below value.
        /// </summary>
        internal static TItem? InternalBinarySearchNearestItem<TItem>(this IReadOnlyList<TItem> array, int value, Func<TItem, int> accessor) where TItem : struct
        {
            int index = InternalBinarySearchNearestIndex(array, value, accessor);
            if (index == -1)
            {
                return null;
            }
            return array[index];
        }
        /// <summary>
        /// Binary search over a list sorted ascending by accessor. Returns the exact match, or else
        /// the index of the greatest key below value. Returns -1 when value is below every key or
        /// the list is empty.
        /// </summary>
        internal static int InternalBinarySearchNearestIndex<TItem>(this IReadOnlyList<TItem> array, int value, Func<TItem, int> accessor)
        {
            int mid = 0;
            int low = 0, high = array.Count - 1, comp = 0;
            while (low <= high)
            {
                // Computing the midpoint as low plus half the gap avoids the int overflow that low
                // + high could cause.
                mid = low + ((high - low) >> 1);
                var item = array[mid];
                comp = accessor(item).CompareTo(value);
                if (comp == 0)
                {
                    return mid;
                }
                else if (comp < 0)
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid - 1;
                }
            }
            // The loop ended on a key below value, so mid is the predecessor: keys 0, 5, 9 and
            // value 10 return 2.
            if (comp < 0)
            {
                return mid;
            }
            else if (mid > 0)
            {
                // mid's key is above value, so the predecessor is at mid-1: keys 0, 5, 9 and value
                // 7 end with mid 2 and return 1.
                return mid - 1;
            }
            // Reached when value is below the first key; for an empty list comp and mid both stay
            // 0, which also lands here.
            return -1;
        }
    }
}
