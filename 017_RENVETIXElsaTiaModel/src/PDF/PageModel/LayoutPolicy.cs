/*
 * Maps character indices, points and rectangles on a page to lines and selection rectangles, and
 * moves a caret index left, right, by word or between lines. LayoutPolicy holds the Page and
 * declares the queries, where a null index means no matching character. LineLayoutPolicy answers
 * them from an ordered Line array: it finds the containing line by linear search, lets that Line
 * do the work, and falls back to neighbouring lines when a step runs off a line's edge.
 * PlainLayoutPolicy answers selection directly from the page's character rectangles and forwards
 * line lookup to Page.Layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel
{
    /// <summary>
    /// Fixes only selection and line lookup; hit testing and caret movement stay abstract for
    /// subclasses.
    /// </summary>
    internal abstract class PlainLayoutPolicy : LayoutPolicy
    {
        public PlainLayoutPolicy(Page page)
            : base(page)
        {
        }

        /// <summary>
        /// start and end are one-based positions, so both are shifted down by one to match
        /// zero-based positions in CharacterRectangles; start 1, end 3 tests rectangles 0 to 2
        /// through IsBetween.
        /// </summary>
        public override Rect[] GetSelectionRectangles(int start, int end)
        {
            int s = start - 1;
            int e = end - 1;
            return Page.CharacterRectangles.Where((rec, index) => index.IsBetween(s, e)).ToArray();
        }
        public override Rect[] GetSelectionRectangles()
        {
            return Page.CharacterRectangles.ToArray();
        }

        public override Line GetLine(int index)
        {
            // Keeps no lines of its own and asks whatever layout the page currently holds.
            return Page.Layout.GetLine(index);
        }
    }

    /// <summary>
    /// Contract shared by layouts: index queries return null when no character qualifies, and Line
    /// queries return null past the first or last line or when nothing matches, as LineLayoutPolicy
    /// implements them.
    /// </summary>
    internal abstract class LayoutPolicy
    {
        /// <summary>
        /// Page whose characters and text the layout describes; set by the constructor.
        /// </summary>
        protected Page Page;
        public abstract Rect[] GetSelectionRectangles(int start, int end);
        public abstract Rect[] GetSelectionRectangles();
        public abstract int? GetIndex(double x, double y, double tolerance);
        public abstract int? GetIndex(Rect rect);

        public abstract int? GetIndexLeft(int index);
        public abstract int? GetIndexRight(int index);

        public abstract Line GetLine(int index);
        public abstract Line GetLineForCharacterIndex(int index);
        public abstract Line GetLineBefore(Line line);
        public abstract Line GetLineAfter(Line line);
        public abstract Line GetFirstLine();
        public abstract Line GetLastLine();
        internal abstract int? GetFirstVisibleIndex();
        internal abstract int? GetLastVisibleIndex();
        internal abstract int? GetIndexLineBefore(int index, double horizontalPosition);
        internal abstract int? GetIndexLineNext(int index, double horizontalPosition);
        internal abstract int? GetIndexRightWord(int index);
        internal abstract int? GetIndexLeftWord(int index);
        internal abstract int ValidateTextStart(int index);
        internal abstract int ValidateTextEnd(int index);

        protected LayoutPolicy(Page page)
        {
            Page = page;
        }

    }

    internal class LineLayoutPolicy : LayoutPolicy
    {
        /// <summary>
        /// Lines in the order the caller passes them; neighbour lookups, caret steps and selection
        /// all depend on that order. Positions in this array are line numbers, not character
        /// indices.
        /// </summary>
        private readonly Line[] Lines;

        public LineLayoutPolicy(Page page, Line[] lines)
            : base(page)
        {
            Lines = lines;
        }

        public override Line GetLineForCharacterIndex(int index)
        {
            // The line's position in the array is discarded; methods that need it call
            // GetLineForIndex directly.
            int lineIndex;
            return GetLineForIndex(index, out lineIndex);
        }

        public override Line GetLineBefore(Line line)
        {
            if (Lines.Length == 0)
            {
                return null;
            }

            // A match at position 0 has no predecessor, which is why the loop below can start at 1
            // and keep Lines[i - 1] in range.
            if (Lines[0] == line)
            {
                return null; //line is already the first one
            }
            for (int i = 1; i < Lines.Length; i++)
            {
                if (Lines[i] == line)
                {
                    return Lines[i - 1];
                }
            }
            // line is not in the array.
            return null;
        }

        public override Line GetLineAfter(Line line)
        {
            if (Lines.Length == 0)
            {
                return null;
            }

            // Without this check, a match on the last element in the loop would read Lines[i + 1]
            // past the end of the array.
            if (Lines[Lines.Length - 1] == line)
            {
                return null; //line is already the last one
            }
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Lines[i] == line)
                {
                    return Lines[i + 1];
                }
            }
            return null;
        }

        public override Line GetFirstLine()
        {
            if (Lines.Length == 0)
            {
                return null;
            }
            return Lines[0];
        }

        public override Line GetLastLine()
        {
            if (Lines.Length == 0)
            {
                return null;
            }
            return Lines[Lines.Length - 1];
        }

        public override Rect[] GetSelectionRectangles(int start, int end)
        {
            var list = new List<Rect>();
            foreach (Line line in Lines)
            {
                bool containsStart = line.ContainsIndex(start);
                bool containsEnd = line.ContainsIndex(end);
                // The range lies within a single line, so no later line can contribute.
                if (containsStart && containsEnd)
                {
                    list.AddRange(line.GetSelectionRectangles(start, end));
                    break;
                }
                if (containsStart)
                {
                    list.AddRange(line.GetSelectionRectangles(start, line.End));
                }
                else if (start < line.Start && end > line.End)
                {
                    // Neither endpoint is on this line, but the range extends past it on both
                    // sides.
                    list.AddRange(line.GetSelectionRectangles());
                }
                else if (containsEnd)
                {
                    list.AddRange(line.GetSelectionRectangles(line.Start, end));
                    // The line holding end closes the selection; later lines are not examined.
                    break;
                }

            }
            return list.ToArray();
        }

        public override Rect[] GetSelectionRectangles()
        {
            var list = new List<Rect>();
            foreach (Line line in Lines)
            {
                list.AddRange(line.GetSelectionRectangles());
            }
            return list.ToArray();
        }

        public override Line GetLine(int index)
        {
            if (index >= Lines.Length || index < 0)
            {
                return null;
            }
            return Lines[index];
        }

        public override int? GetIndex(double x, double y, double tolerance)
        {
            // A zero-size rectangle at the point, grown by tolerance on every side, so candidate
            // lines are those touching a square 2 × tolerance wide around (x, y); tolerance 3
            // gives a 6 by 6 square.
            var test = new Rect(x, y, 0, 0);
            test.Inflate(tolerance, tolerance);
            var lines = Lines.Where(l => l.Bounds.IntersectsWith(test)).ToArray();
            if (lines.Length == 0)
            {
                return null;
            }
            // A line whose bounds contain the point wins outright, taking the first such line in
            // array order.
            Line direkthit = lines.FirstOrDefault(l => l.Bounds.Contains(x, y));
            if (direkthit != null)
            {
                return direkthit.BestIndex(x, y);
            }
            //Exact hit not found, find nearest
            double diff = Double.MaxValue;
            int index = 0;
            // Otherwise the candidate whose BestIndex reports the smallest distance wins; because
            // the test is strict, ties keep the earlier line.
            foreach (var line in lines)
            {
                double lineDiff;
                int lineIndex = line.BestIndex(x, y, out lineDiff);
                if (lineDiff < diff)
                {
                    diff = lineDiff;
                    index = lineIndex;
                }
            }
            return index;
        }

        public override int? GetIndex(Rect rect)
        {
            // Only the first intersecting line is asked, even if the rectangle touches several.
            var line = Lines.FirstOrDefault(l => l.Bounds.IntersectsWith(rect));
            if (line == null)
            {
                return null;
            }
            return line.GetIndex(rect);
        }


        /// <summary>
        /// Linear search that returns the first line containing characterIndex and its position in
        /// Lines, or null with lineIndex -1.
        /// </summary>
        private Line GetLineForIndex(int characterIndex, out int lineIndex)
        {
            for (int i = 0; i < Lines.Length; i++)
            {
                var line = Lines[i];
                if (line.ContainsIndex(characterIndex))
                {
                    lineIndex = i;
                    return line;
                }
            }
            lineIndex = -1;
            return null;
        }

        public override int? GetIndexLeft(int index)
        {
            if (!Lines.Any())
            {
                return null;
            }
            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }

            // Step within the line first; a null result means no further index to the left on this
            // line.
            int? resultIndex = line.GetIndexLeft(index);
            if (resultIndex.HasValue)
            {
                return resultIndex;
            }

            // Fall back to the last visible index of the nearest earlier line, skipping lines that
            // have none.
            while (lineNumber > 0)
            {
                line = Lines[--lineNumber];
                resultIndex = line.GetLastVisibleIndex();
                if (resultIndex.HasValue)
                {
                    return resultIndex;
                }
            }
            return null;
        }



        public override int? GetIndexRight(int index)
        {
            if (!Lines.Any())
            {
                return null;
            }
            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }
            // Mirror of GetIndexLeft: step within the line, otherwise take the first visible index
            // of the nearest later line that has one.
            int? resultIndex = line.GetIndexRight(index);
            if (resultIndex.HasValue)
            {
                return resultIndex;
            }

            while (lineNumber < Lines.Length - 1)
            {
                line = Lines[++lineNumber];
                resultIndex = line.GetFirstVisibleIndex();
                if (resultIndex.HasValue)
                {
                    return resultIndex;
                }
            }
            return null;
        }


        internal override int ValidateTextStart(int index)
        {
            // Requires index to lie in some line; otherwise the lookup returns null and this call
            // throws NullReferenceException.
            return GetLineForCharacterIndex(index).ValidateTextStart(index);
        }

        internal override int ValidateTextEnd(int index)
        {
            return GetLineForCharacterIndex(index).ValidateTextEnd(index);
        }

        internal override int? GetFirstVisibleIndex()
        {
            int? result = null;
            foreach (Line line in Lines)
            {
                result = line.GetFirstVisibleIndex();
                if (result != null)
                {
                    return result;
                }
            }
            return result;
        }

        internal override int? GetLastVisibleIndex()
        {
            int? result = null;
            // Enumerable.Reverse iterates the array back to front without changing Lines, so the
            // last line that has a visible index wins.
            foreach (Line line in Lines.Reverse())
            {
                result = line.GetLastVisibleIndex();
                if (result != null)
                {
                    return result;
                }
            }
            return result;
        }


        internal override int? GetIndexLineBefore(int index, double horizontalPosition)
        {
            if (!Lines.Any())
            {
                return null;
            }

            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }

            // The first line has nothing above it, so moving up returns null rather than wrapping.
            if (lineNumber == 0)
            {
                return null;
            }

            // The previous line picks its index at the caller's horizontal position, so vertical
            // moves keep the caret's x rather than its character offset.
            return Lines[lineNumber - 1].GetIndex(horizontalPosition, false);
        }

        internal override int? GetIndexLineNext(int index, double horizontalPosition)
        {
            if (!Lines.Any())
            {
                return null;
            }

            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }

            // The last line has nothing below it.
            if (lineNumber == Lines.Length - 1)
            {
                return null;
            }

            return Lines[lineNumber + 1].GetIndex(horizontalPosition, false);
        }

        internal override int? GetIndexRightWord(int index)
        {
            if (!Lines.Any())
            {
                return null;
            }
            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }
            // Word step within the line; when it yields null, continue to the first visible index
            // of the next line that has one, as GetIndexRight does.
            int? resultIndex = line.GetIndexRightWord(index);
            if (resultIndex.HasValue)
            {
                return resultIndex;
            }

            while (lineNumber < Lines.Length - 1)
            {
                line = Lines[++lineNumber];
                resultIndex = line.GetFirstVisibleIndex();
                if (resultIndex.HasValue)
                {
                    return resultIndex;
                }
            }
            return null;
        }

        internal override int? GetIndexLeftWord(int index)
        {
            if (!Lines.Any())
            {
                return null;
            }
            int lineNumber;
            Line line = GetLineForIndex(index, out lineNumber);
            if (line == null)
            {
                return null;
            }

            int? resultIndex = line.GetIndexLeftWord(index);
            if (resultIndex.HasValue)
            {
                return resultIndex;
            }

            // An earlier line is entered at its last visible index, and the line's word-left step
            // is then applied from there; a line where either step yields null is skipped.
            while (lineNumber > 0)
            {
                line = Lines[--lineNumber];
                resultIndex = line.GetLastVisibleIndex();
                if (resultIndex.HasValue)
                {
                    resultIndex = line.GetIndexLeftWord(resultIndex.Value);
                }
                if (resultIndex.HasValue)
                {
                    return resultIndex;
                }
            }
            return null;
        }
    }
}
