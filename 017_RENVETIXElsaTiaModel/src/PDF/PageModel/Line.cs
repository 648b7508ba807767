/*
 * Models one visual line of text on a PDF page as the inclusive range Start..End of 1-based page
 * character indices, and maps between those indices and screen geometry. The constructor builds
 * one rectangle per character from the page's character rectangles, stretching each to the line's
 * vertical bounds and synthesizing rectangles for characters that fail LineLayoutBuilder's
 * minimum-size test; every later query reads that array. Hit testing (GetIndex, BestIndex) turns
 * points into indices, GetSelectionRectangles turns index ranges into a highlight rectangle, and
 * the caret helpers step left or right by character, cluster or word while skipping characters
 * that fail the width test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel
{
    internal class Line
    {
        public Page Page { get; }

        public int Start { get; }
        public int End { get; }

        /// <summary>
        /// Assigning Bounds later does not rebuild Rectangles, which were fitted to the bounds
        /// given to the constructor.
        /// </summary>
        public Rect Bounds { get; set; }

        /// <summary>
        /// One entry per character: slot i describes page index Start + i. The constructor fills it
        /// once and every query reads it.
        /// </summary>
        private Rect[] Rectangles { get; set; }

        /// <summary>
        /// Inclusive character count, e.g. Start 5 and End 9 give 5.
        /// </summary>
        private int Length { get; }

        /// <summary>
        /// start and end are 1-based page indices (the character at start is Page.Text[start - 1]),
        /// and page must not be null. Page and Bounds are assigned before CalculateRectangles
        /// because it reads both.
        /// </summary>
        public Line(int start, int end, Rect bounds, Page page)
        {
            Contract.RequiresNotNull(page, nameof(page));

            Start = start;
            End = end;
            Length = End - Start + 1;
            Bounds = bounds;
            Page = page;

            CalculateRectangles();
        }

        public bool ContainsIndex(int index)
        {
            return index.IsBetween(Start, End);
        }

        private void CalculateRectangles()
        {
            // Deg90 and Deg270 share one pass; Deg0 and any other rotation value use the 0° pass.
            switch (Page.Rotation)
            {
                case Page.RotationSegment.Deg90:
                case Page.RotationSegment.Deg270:
                    CalculateRectanglesRot90();
                    break;
                case Page.RotationSegment.Deg0:
                default:
                    CalculateRectanglesRot0();
                    break;
            }
        }

        /// <summary>
        /// Characters passing the width test keep their horizontal extent but take the line's Y and
        /// Height, so all hits and highlights share one band. A narrower character gets a
        /// synthesized rectangle starting at the previous slot's right edge; if the character at i
        /// == 0 fails the test, slot 0 keeps the default Rect.
        /// </summary>
        private void CalculateRectanglesRot0()
        {
            Rectangles = new Rect[Length];
            var emptyRect = Rect.Empty;

            for (var i = 0; i < Length; i++)
            {
                // Page rectangles are indexed like Page.Text, so page index Start + i sits at
                // position Start + i - 1.
                var charRect = Page.CharacterRectangles[Start + i - 1];

                if (LineLayoutBuilder.HasMinumumWidthForCharacter(charRect))
                {
                    charRect.Y = Bounds.Y;
                    charRect.Height = Bounds.Height;

                    Rectangles[i] = charRect;
                }
                else
                {
                    var character = Page.Text[Start + i - 1];
                    if (character != '\r' && character != '\n' && i > 0)
                    {
                        charRect.Y = Bounds.Y;
                        charRect.X = Rectangles[i - 1].Right;
                        charRect.Height = Bounds.Height;

                        var width = 0.0;
                        var nextCharRect = emptyRect;
                        // i < End - Start means i is not the last slot (with Start 5 and End 9 the
                        // last i is 4). Such a character fills the gap up to the next character's
                        // left edge: previous right 20 and next left 26 give width 6. An overlap
                        // clamps to 0, and a next character that also fails the test leaves width
                        // 0.
                        if (i < End - Start)
                        {
                            nextCharRect = Page.CharacterRectangles[Start + i];

                            if (LineLayoutBuilder.HasMinumumWidthForCharacter(nextCharRect))
                            {
                                width = (nextCharRect.Left - Rectangles[i - 1].Right).AtLeast(0);
                            }
                        }
                        else
                        {
                            // The last character reuses the previous width, capped at the distance
                            // from the previous slot's X to Bounds.Right: previous X 90, width 8
                            // and Bounds.Right 95 give 5.
                            width = (Rectangles[i - 1].Width.AtMost(Bounds.Right - Rectangles[i - 1].X)).AtLeast(0);
                        }

                        charRect.Width = width;

                        Rectangles[i] = charRect;
                    }
                    else if (i > 0)
                    {
                        charRect.Y = Bounds.Y;
                        charRect.X = Rectangles[i - 1].Right;
                        charRect.Height = Bounds.Height;
                        charRect.Width = 1;

                        Rectangles[i] = charRect;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the 0° pass, except that a character is kept as-is when it passes the height
        /// test instead of the width test; the synthesized rectangles are still placed along X, and
        /// the next character is still checked with the width test.
        /// </summary>
        private void CalculateRectanglesRot90()
        {
            Rectangles = new Rect[Length];
            var emptyRect = Rect.Empty;

            for (var i = 0; i < Length; i++)
            {
                var charRect = Page.CharacterRectangles[Start + i - 1];

                if (LineLayoutBuilder.HasMinumumHeightForCharacter(charRect))
                {
                    charRect.Y = Bounds.Y;
                    charRect.Height = Bounds.Height;

                    Rectangles[i] = charRect;
                }
                else
                {
                    var character = Page.Text[Start + i - 1];
                    if (character != '\r' && character != '\n' && i > 0)
                    {
                        charRect.Y = Bounds.Y;
                        charRect.X = Rectangles[i - 1].Right;
                        charRect.Height = Bounds.Height;

                        var width = 0.0;
                        var nextCharRect = emptyRect;
                        if (i < End - Start)
                        {
                            nextCharRect = Page.CharacterRectangles[Start + i];

                            if (LineLayoutBuilder.HasMinumumWidthForCharacter(nextCharRect))
                            {
                                width = (nextCharRect.Left - Rectangles[i - 1].Right).AtLeast(0);
                            }
                        }
                        else
                        {
                            width = (Rectangles[i - 1].Width.AtMost(Bounds.Right - Rectangles[i - 1].X)).AtLeast(0);
                        }

                        charRect.Width = width;

                        Rectangles[i] = charRect;
                    }
                    else if (i > 0)
                    {
                        charRect.Y = Bounds.Y;
                        charRect.X = Rectangles[i - 1].Right;
                        charRect.Height = Bounds.Height;
                        charRect.Width = 1;

                        Rectangles[i] = charRect;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the page index of the first visible character rectangle that contains the point.
        /// The result is null when the point is outside Bounds, falls in a gap, or lands on a
        /// character that fails the width test.
        /// </summary>
        internal int? GetIndex(double x, double y)
        {
            if (!Bounds.Contains(x, y))
            {
                return null;
            }

            for (var i = 0; i < Length; i++)
            {
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(Rectangles[i]) && Rectangles[i].Contains(x, y))
                {
                    return Start + i;
                }
            }

            return null;
        }

        /// <summary>
        /// Horizontal-only lookup: left of the line gives the first visible index, right of it the
        /// last. Otherwise it grows the union of visible rectangles from Start to Start + i and
        /// returns the first i whose union covers x, so a gap counts toward the following
        /// character: with rectangles [0,10] and [12,20], x = 11 yields Start + 1. An x inside
        /// Bounds that no union covers gives null.
        /// </summary>
        internal int? GetIndex(double x, bool validateForEndIndex = false)
        {
            if (x < Bounds.Left)
            {
                return GetFirstVisibleIndex();
            }

            if (x > Bounds.Right)
            {
                return GetLastVisibleIndex();
            }

            for (var i = 0; i < Length; i++)
            {
                var rects = GetSelectionRectangles(Start, Start + i);
                if (rects.Any())
                {
                    Rect r = rects.First();
                    if (LineLayoutBuilder.HasMinumumWidthForCharacter(r) && x.IsBetween(r.Left, r.Right))
                    {
                        var result = Start + i;
                        // With validateForEndIndex the hit moves forward to the last character
                        // that shares its rectangle, so a selection end does not split a cluster.
                        if (validateForEndIndex)
                        {
                            result = ValidateTextEnd(result);
                        }
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first visible character whose rectangle intersects the given rectangle, or
        /// null when the rectangle misses the line's Bounds or every visible character.
        /// </summary>
        internal int? GetIndex(Rect rectangle)
        {
            if (!Bounds.IntersectsWith(rectangle))
            {
                return null;
            }

            for (var i = 0; i < Length; i++)
            {
                Rect r = Rectangles[i];
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(r) && r.IntersectsWith(rectangle))
                {
                    return Start + i;
                }
            }

            return null;
        }

        /// <summary>
        /// Clamps the range to Start..End and unions the visible character rectangles into at most
        /// one rectangle. An empty array means nothing visible was covered; this includes ranges
        /// lying wholly outside the line, where start ends up above end and the loop never runs.
        /// </summary>
        internal Rect[] GetSelectionRectangles(int start, int end)
        {
            start = start.AtLeast(Start);
            end = end.AtMost(End);

            var startIndex = start - Start;
            var endIndex = end - Start;

            var emptyRect = Rect.Empty;

            // Starting from Rect.Empty lets the first Union adopt the first visible rectangle
            // unchanged.
            var crossedRect = emptyRect;
            for (var i = startIndex; i < endIndex + 1; i++)
            {
                var rect = Rectangles[i];

                if (LineLayoutBuilder.HasMinumumWidthForCharacter(rect))
                {
                    crossedRect.Union(rect);
                }
            }

            if (crossedRect.IsEmpty)
            {
                return Array.Empty<Rect>();
            }

            return new[] { crossedRect };

        }

        internal Rect[] GetSelectionRectangles()
        {
            return GetSelectionRectangles(Start, End);
        }

        public string GetText()
        {
            return GetText(Start, End);
        }

        public string GetText(int start, int end)
        {
            return Page.GetText(start, end);
        }

        /// <summary>
        /// Appends the inclusive range and the line's text to the base type name, e.g. [5-9]
        /// followed by the text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + $"[{Start}-{End}]{GetText()}".NlsNeutral();
        }

        /// <summary>
        /// An exact hit through GetIndex(x, y) returns at distance 0. Otherwise the visible
        /// character whose centre is nearest wins, and ties go to the earlier one because the
        /// comparison is strict. A line with no visible characters returns Start with distance
        /// Double.MaxValue.
        /// </summary>
        internal int BestIndex(double x, double y, out double distanceOfBest)
        {
            int? rawIndex = GetIndex(x, y);
            if (rawIndex.HasValue)
            {
                distanceOfBest = 0;
                return rawIndex.Value;
            }

            var best = Double.MaxValue;
            var bestIndex = 0;

            for (var i = 0; i < Length; i++)
            {
                Rect r = Rectangles[i];
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(r))
                {
                    var distance = r.DistanceToCenter(x, y);
                    if (distance < best)
                    {
                        best = distance;
                        bestIndex = i;
                    }
                }
            }

            distanceOfBest = best;
            return bestIndex + Start;
        }

        internal int BestIndex(double x, double y)
        {
            return BestIndex(x, y, out var _);
        }

        /// <summary>
        /// Converts a page index to its slot; index must lie within Start..End or the array access
        /// throws.
        /// </summary>
        private Rect GetRectangleAtPageIndex(int index)
        {
            return Rectangles[index - Start];
        }

        /// <summary>
        /// Page text is 1-based here: page index 1 is Text[0].
        /// </summary>
        private char GetCharacterAtPageIndex(int index)
        {
            return Page.Text[index - 1];
        }

        /// <summary>
        /// Two characters count as one cluster only when their stored rectangles are exactly equal.
        /// </summary>
        private bool BelongsToSameCharacterCluster(int firstIndex, Rect firstRect, int secondIndex, Rect secondRect)
        {
            return firstRect == secondRect;
        }

        /// <summary>
        /// Visits the neighbours of initialIndex one step at a time in the given direction, never
        /// initialIndex itself. It stops on leaving Start..End or when action returns false.
        /// </summary>
        private void WithMovedIndexAndRectDoWhile(int initialIndex, bool forward, Func<int, Rect, bool> action)
        {
            var index = initialIndex;
            bool shouldCheckForward;
            do
            {
                index = forward ? index + 1 : index - 1;
                shouldCheckForward = forward ? index <= End : index >= Start;

                if (!shouldCheckForward)
                {
                    return;
                }

                var relativeRect = GetRectangleAtPageIndex(index);
                shouldCheckForward = action.Invoke(index, relativeRect);
            } while (shouldCheckForward);
        }

        internal int ValidateTextStart(int initialIndex)
        {
            return ValidateCharacterClusterBoundary(initialIndex, false);
        }

        internal int ValidateTextEnd(int initialIndex)
        {
            return ValidateCharacterClusterBoundary(initialIndex, true);
        }

        /// <summary>
        /// Extends initialIndex across consecutive neighbours with an identical rectangle and
        /// returns the farthest one: if indices 5, 6 and 7 share a rectangle, forward from 5 gives
        /// 7 and backward from 7 gives 5. ValidateTextStart searches backward and ValidateTextEnd
        /// forward.
        /// </summary>
        internal int ValidateCharacterClusterBoundary(int initialIndex, bool forward)
        {
            var initialRect = GetRectangleAtPageIndex(initialIndex);
            var validatedIndex = initialIndex;

            WithMovedIndexAndRectDoWhile(initialIndex, forward, (currentIndex, currentRect) =>
            {
                var hasSameRectangle = BelongsToSameCharacterCluster(initialIndex, initialRect, currentIndex, currentRect);
                if (hasSameRectangle)
                {
                    validatedIndex = currentIndex;
                }
                return hasSameRectangle;
            });

            return validatedIndex;
        }

        /// <summary>
        /// Finds the next caret stop to the right. It returns null at End or when nothing further
        /// qualifies; otherwise it returns the first later character that passes the width test and
        /// whose rectangle differs from the starting one, so a whole cluster is stepped over.
        /// </summary>
        internal int? GetIndexRight(int initialIndex)
        {
            if (initialIndex == End)
            {
                return null;
            }

            var relativeCharRect = GetRectangleAtPageIndex(initialIndex);
            var relativeCharacter = GetCharacterAtPageIndex(initialIndex);
            var hasEmptyRect = !LineLayoutBuilder.HasMinumumWidthForCharacter(relativeCharRect) || relativeCharacter == '\r' || relativeCharacter == '\n';

            var index = initialIndex + 1;
            while (index <= End)
            {
                var currentCharRect = GetRectangleAtPageIndex(index);
                var currentCharacter = GetCharacterAtPageIndex(index);

                // && binds tighter than ||, so every '\r' and every character failing the width
                // test is skipped, but a '\n' only when the starting character was itself
                // invisible or a line break.
                if (!LineLayoutBuilder.HasMinumumWidthForCharacter(currentCharRect) || currentCharacter == '\r' || currentCharacter == '\n' && hasEmptyRect)
                {
                    index++;
                    continue;
                }

                var hasSameRectangle = BelongsToSameCharacterCluster(initialIndex, relativeCharRect, index, currentCharRect);
                if (!hasSameRectangle)
                {
                    return index;
                }

                index++;
            }

            return index > End ? null : (int?)index;
        }

        /// <summary>
        /// Mirror of GetIndexRight, moving left. The loop stops before examining Start, so when no
        /// earlier stop is found the result is Start itself, without the visibility or cluster
        /// checks.
        /// </summary>
        internal int? GetIndexLeft(int initialIndex)
        {
            if (initialIndex == Start)
            {
                return null;
            }

            var relativeCharRect = GetRectangleAtPageIndex(initialIndex);
            var relativeCharacter = GetCharacterAtPageIndex(initialIndex);
            var hasEmptyRect = !LineLayoutBuilder.HasMinumumWidthForCharacter(relativeCharRect) || relativeCharacter == '\r' || relativeCharacter == '\n';

            var index = initialIndex - 1;
            while (index > Start)
            {
                var currentCharRect = GetRectangleAtPageIndex(index);
                var currentCharacter = GetCharacterAtPageIndex(index);

                if (!LineLayoutBuilder.HasMinumumWidthForCharacter(currentCharRect) || currentCharacter == '\r' || currentCharacter == '\n' && hasEmptyRect)
                {
                    index--;
                    continue;
                }

                var hasSameRectangle = BelongsToSameCharacterCluster(initialIndex, relativeCharRect, index, currentCharRect);
                if (!hasSameRectangle)
                {
                    return index;
                }

                index--;
            }

            return index < Start ? null : (int?)index;
        }

        /// <summary>
        /// Jumps to the start of the next word. The first loop walks over the current run of
        /// visible non-separator characters; the second walks over space and line separators plus
        /// control characters such as '\r' and '\n'. With page text "ab cd" and Start 1, index 1
        /// stops at the space (3) and then returns 4. The result is null when the first loop
        /// reaches End or the second runs past it.
        /// </summary>
        internal int? GetIndexRightWord(int index)
        {
            if (index == End)
            {
                return null;
            }

            var currentIndex = index;
            for (; currentIndex <= End; currentIndex++)
            {
                var currentCharRect = Rectangles[currentIndex - Start];
                var currentCharacterCategory = CharUnicodeInfo.GetUnicodeCategory(Page.Text[currentIndex - 1]);

                if (!LineLayoutBuilder.HasMinumumWidthForCharacter(currentCharRect)
                    || currentCharacterCategory == UnicodeCategory.LineSeparator
                    || currentCharacterCategory == UnicodeCategory.SpaceSeparator)
                {
                    break;
                }
            }

            if (currentIndex >= End)
            {
                return null;
            }

            for (; currentIndex <= End; currentIndex++)
            {
                var currentCharacterCategory = CharUnicodeInfo.GetUnicodeCategory(Page.Text[currentIndex - 1]);

                if (currentCharacterCategory != UnicodeCategory.LineSeparator
                    && currentCharacterCategory != UnicodeCategory.SpaceSeparator
                    && currentCharacterCategory != UnicodeCategory.Control
                )
                {
                    break;
                }
            }

            return currentIndex > End ? null : (int?)currentIndex;
        }

        /// <summary>
        /// Moves one caret stop left with GetIndexLeft, skips separators leftward, then backs up to
        /// the first character of that word. Returns null at Start or when GetIndexLeft finds
        /// nothing.
        /// </summary>
        internal int? GetIndexLeftWord(int index)
        {
            if (index == Start)
            {
                return null;
            }

            var prevIndex = GetIndexLeft(index);
            if (!prevIndex.HasValue)
            {
                return null;
            }

            var skippedSeparators = SkipSeparatorsLeft(prevIndex ?? index);
            var wordStart = GetWordStart(skippedSeparators);

            if (wordStart < Start)
            {
                return null;
            }

            return wordStart;
        }

        /// <summary>
        /// Walks left while the character at the current index is a space or line separator, and
        /// stops at Start even if Start is itself a separator.
        /// </summary>
        private int SkipSeparatorsLeft(int index)
        {
            if (index == Start)
            {
                return index;
            }

            var currentIndex = index;
            for (; currentIndex > Start; currentIndex--)
            {
                var currentCharacterCategory = CharUnicodeInfo.GetUnicodeCategory(Page.Text[currentIndex - 1]);

                if (currentCharacterCategory != UnicodeCategory.LineSeparator && currentCharacterCategory != UnicodeCategory.SpaceSeparator)
                {
                    break;
                }
            }

            return currentIndex;
        }

        /// <summary>
        /// Checks the character before currentIndex (Text[currentIndex - 2] is page index
        /// currentIndex - 1) and stops once that character is a separator, returning the first
        /// character after it, or Start. For "ab cd" with Start 1, starting from 2 reaches Start
        /// and returns 1, while starting from 5 sees the space at 3 and returns 4.
        /// </summary>
        private int GetWordStart(int index)
        {
            if (index == Start)
            {
                return index;
            }

            var currentIndex = index;
            for (; currentIndex > Start; currentIndex--)
            {
                var currentCharacterCategory = CharUnicodeInfo.GetUnicodeCategory(Page.Text[currentIndex - 2]);

                if (currentCharacterCategory == UnicodeCategory.LineSeparator || currentCharacterCategory == UnicodeCategory.SpaceSeparator)
                {
                    break;
                }
            }

            return currentIndex;
        }

        /// <summary>
        /// First index in the line that passes the width test, or null when none does.
        /// </summary>
        internal int? GetFirstVisibleIndex()
        {
            var index = Start;
            for (; index <= End && !LineLayoutBuilder.HasMinumumWidthForCharacter(GetRectangleAtPageIndex(index)); index++)
            {
            }
            return index > End ? null : (int?)index;
        }

        /// <summary>
        /// Last index that passes the width test, scanning back from End, or null when none does.
        /// </summary>
        internal int? GetLastVisibleIndex()
        {
            var index = End;
            for (; index >= Start && !LineLayoutBuilder.HasMinumumWidthForCharacter(GetRectangleAtPageIndex(index)); index--)
            {
            }
            return index < Start ? null : (int?)index;
        }

    }
}
