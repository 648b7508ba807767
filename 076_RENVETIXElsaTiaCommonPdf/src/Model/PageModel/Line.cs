/*
 * Models one text line of a PDF page as the range of page positions Start..End. The positions are
 * one-based, while the page's CharacterInfos and Text are zero-based. The constructor finds the
 * first and last visible positions, links each character info to this line and widens the bounds
 * to take in extra-large characters. It then computes one rectangle per character and stores it
 * both in Rectangles and on the page; the rectangle pass reads the final Bounds, so this order
 * matters. Hit testing, selection rectangles, caret and word movement and cluster reports all work
 * from these cached rectangles and the page text. Characters with equal rectangles count as one
 * cluster, which the caret skips as a unit.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using RENVETIX.ElsaTia.Common.Geometry;

    public class Line
    {
        public PdfModelPage Page { get; }
        public int Start { get; }
        /// <summary>
        /// Page position of the first character the page reports as valid, or null when none in
        /// Start..End is; LastVisibleIndex is the backward counterpart, and both are fixed in the
        /// constructor.
        /// </summary>
        public int? FirstVisibleIndex { get; }
        public int End { get; }
        public int? LastVisibleIndex { get; }
        /// <summary>
        /// Starts as the constructor argument and may be enlarged when the line holds extra-large
        /// characters; all later rectangle and hit-test math uses the final value.
        /// </summary>
        public Rect Bounds { get; set; }

        /// <summary>
        /// Per-character rectangles indexed by offset from Start (offset 0 is Start), filled by
        /// CalculateRectangles and read by every hit-test and navigation method.
        /// </summary>
        private Rect[] Rectangles { get; set; }
        private int Length { get; } // char count: end - start + 1

        public Line(int start, int end, Rect bounds, PdfModelPage page)
        {
            Contract.RequiresNotNull(page, nameof(page));
            this.Start = start;
            this.End = end;
            // Both ends are inclusive, so Start 5 and End 9 give 5 characters.
            this.Length = this.End - this.Start + 1;
            this.Rectangles = new Rect[this.Length];
            this.Bounds = bounds;
            this.Page = page;

            // Visibility comes from the page's own validity test, so it does not depend on the
            // bounds or rectangles computed below.
            this.FirstVisibleIndex = this.GetFirstVisibleIndex();
            this.LastVisibleIndex = this.GetLastVisibleIndex();

            // Must run before CalculateRectangles, because that pass aligns character rectangles
            // to Bounds, which this step may enlarge.
            this.RegisterCharacterInfosAndValidateBounds(); 
            this.CalculateRectangles();
        }

        /// <summary>
        /// Visits the page's character infos for Start..End in order; the minus one converts the
        /// one-based page position to the zero-based list, so Start 5 reads list items 4 onward.
        /// </summary>
        public void WithCharacterInfosDo(Action<PdfCharacterInfo> action)
        {
            for (int i = 0; i < this.Length; i++)
            {
                var info = this.Page.CharacterInfos[this.Start + i - 1];
                action(info);
            }
        }

        // registers character infos with this line object (property 'Line'), updates line bounds with extra large characters
        private void RegisterCharacterInfosAndValidateBounds()
        {
            // First pass links every character to this line and notes whether any is extra-large;
            // without one, the bounds passed to the constructor are kept.
            bool containsExtraLargeCharacter = false;
            this.WithCharacterInfosDo(characterInfo =>
            {
                characterInfo.Line = this;
                containsExtraLargeCharacter = containsExtraLargeCharacter || characterInfo.IsExtraLarge;
            });
            if (!containsExtraLargeCharacter)
            {
                return;
            }
            // Second pass builds the union of the rectangles of valid, normal-sized characters,
            // giving the line's extent without the oversized glyphs.
            var newBounds = new Rect();
            bool first = true;

            this.WithCharacterInfosDo(characterInfo =>
            {
                if (!characterInfo.Validity || characterInfo.IsExtraLarge)
                {
                    return;
                }
                if (first)
                {
                    newBounds = characterInfo.Rectangle;
                    first = false;
                }
                else
                {
                    newBounds.Union(characterInfo.Rectangle);
                }
            });
            // Third pass lets each extra-large character add only its extent along the line, with
            // the span across the line taken from the union above, so it can lengthen the line but
            // not widen it across.
            this.WithCharacterInfosDo(characterInfo =>
            {
                if (!characterInfo.IsExtraLarge)
                {
                    return;
                }
                Rect newRect;

                // At 0 and 180 degrees the character keeps its horizontal extent and takes the
                // line's vertical one; at 90 and 270 the axes swap.
                if (this.Page.Rotation == PdfModelPage.RotationSegment.Deg0 ||
                    this.Page.Rotation == PdfModelPage.RotationSegment.Deg180)
                {
                    newRect = new Rect(
                        characterInfo.Rectangle.Left,
                        newBounds.Top,
                        characterInfo.Rectangle.Width,
                        newBounds.Height);
                }
                else
                {
                    newRect = new Rect(
                        newBounds.Left,
                        characterInfo.Rectangle.Top,
                        newBounds.Width,
                        characterInfo.Rectangle.Height);
                }
                // The union is updated per character, so a later extra-large character already
                // sees the bounds widened by earlier ones.
                newBounds.Union(newRect);
            });

            this.Bounds = newBounds;
        }

        public bool ContainsIndex(int index)
        {
            return index.IsBetween(this.Start, this.End);
        }

        /// <summary>
        /// Degrees 90 and 270 use the rotated variant; every other rotation value, including 0 and
        /// 180, uses the unrotated one.
        /// </summary>
        private void CalculateRectangles()
        {
            switch (this.Page.Rotation)
            {
                case PdfModelPage.RotationSegment.Deg90:
                case PdfModelPage.RotationSegment.Deg270:
                    this.CalculateRectanglesRot90();
                    break;
                default:
                    this.CalculateRectanglesRot0();
                    break;
            }
        }

        /// <summary>
        /// Keeps the line's cached rectangle and the page's copy identical. The page gets the
        /// zero-based position in its character list: offset 2 on a line starting at page position
        /// 5 becomes 6.
        /// </summary>
        private void UpdateCharacterRectangle(int zeroBasedIndex, Rect newRectangle)
        {
            this.Rectangles[zeroBasedIndex] = newRectangle;
            int pageIndex = zeroBasedIndex + this.Start - 1;
            this.Page.UpdateCharacterRectangle(pageIndex, newRectangle);
        }

        /// <summary>
        /// Gives characters the line's vertical span and fills in rectangles for invalid characters
        /// from their neighbours. Unlike the rotated variant, extra-large valid characters keep
        /// their own Y and Height.
        /// </summary>
        private void CalculateRectanglesRot0()
        {
            for (int index = 0; index < this.Length; ++index)
            {
                var info = this.Page.CharacterInfos[this.Start + index - 1];
                var rect = info.Rectangle;

                // Three cases follow. Valid characters are aligned to the line. Invalid characters
                // after offset 0 are placed right after their predecessor. An invalid character at
                // offset 0 matches no branch, so it keeps its original rectangle on the page and a
                // default entry in Rectangles.
                if (info.Validity)
                {
                    if (!info.IsExtraLarge)
                    {
                        rect.Y = this.Bounds.Y;
                        rect.Height = this.Bounds.Height;
                    }
                    this.UpdateCharacterRectangle(index, rect);
                    continue;
                }

                // index is zero based

                char ch = info.Character;

                /* an invalid character that is NOT the first character of a line
                 * sets it's vertical span to line bounds, horizontal position behind it's
                 * left predecessor and width to start of next distant rectangle */
                if (ch != '\r' && ch != '\n' && index > 0)
                {
                    rect.Y = this.Bounds.Y;
                    // Reads the predecessor computed earlier in this loop; after an invalid first
                    // character, offset 1 sees that character's default entry.
                    var predecessorRect = this.Rectangles[index - 1];
                    rect.X = predecessorRect.Right;
                    rect.Height = this.Bounds.Height;

                    double width = 0.0;
                    // End - Start equals Length - 1, so this holds for every offset but the last.
                    // Inside the line, the gap up to the next valid character becomes the width,
                    // never negative: predecessor Right 50 and next Left 58 give 8, while next
                    // Left 45 gives 0. A missing or invalid next character leaves the width at 0.
                    if (index < this.End - this.Start)
                    {
                        var nextInfo = info.Next;
                        if (nextInfo != null && nextInfo.Validity)
                        {
                            width = (nextInfo.Rectangle.Left - predecessorRect.Right).AtLeast(0.0);
                        }
                    }
                    else
                    {
                        // On the last offset the width copies the predecessor's but may not pass
                        // the line's right edge: predecessor X 90, width 10 and Bounds.Right 95
                        // give min(10, 5) = 5.
                        width = (predecessorRect.Width.AtMost(this.Bounds.Right - predecessorRect.X)).AtLeast(0.0);
                    }
                    rect.Width = width;
                    this.UpdateCharacterRectangle(index, rect);
                }

                /* an invalid line break character that is NOT the first character of a line
                 * gets a width of 1.0 */
                else if (index > 0)
                {
                    rect.Y = this.Bounds.Y;
                    var predecessorRect = this.Rectangles[index - 1];
                    rect.X = predecessorRect.Right;
                    rect.Height = this.Bounds.Height;
                    rect.Width = 1.0;
                    this.UpdateCharacterRectangle(index, rect);
                }
            }
        }

        /// <summary>
        /// Valid characters get the line's vertical span, so their Y is aligned to the line as in
        /// the 0 degree case.
        /// </summary>
        private void CalculateRectanglesRot90()
        {
            // Same as CalculateRectanglesRot0, except that extra-large valid characters are
            // stretched as well; invalid ones are still placed along X after their predecessor.
            for (int index = 0; index < this.Length; ++index)
            {
                var info = this.Page.CharacterInfos[this.Start + index - 1];
                var rect = info.Rectangle;

                if (info.Validity)
                {
                    rect.Y = this.Bounds.Y;
                    rect.Height = this.Bounds.Height;
                    this.UpdateCharacterRectangle(index, rect);
                    continue;
                }

                // index is zero based

                char ch = info.Character;

                /* an invalid character that is NOT the first character of a line
                 * sets it's vertical span to line bounds, horizontal position behind it's
                 * left predecessor and width to start of next distant rectangle */
                if (ch != '\r' && ch != '\n' && index > 0)
                {
                    rect.Y = this.Bounds.Y;
                    var predecessorRect = this.Rectangles[index - 1];
                    rect.X = predecessorRect.Right;
                    rect.Height = this.Bounds.Height;

                    double width = 0.0;
                    // Same width rule as the unrotated pass: the gap to the next valid character
                    // inside the line, or the predecessor's width capped at Bounds.Right on the
                    // last offset, never negative.
                    if (index < this.End - this.Start)
                    {
                        var nextInfo = info.Next;
                        if (nextInfo != null && nextInfo.Validity)
                        {
                            width = (nextInfo.Rectangle.Left - predecessorRect.Right).AtLeast(0.0);
                        }
                    }
                    else
                    {
                        width = (predecessorRect.Width.AtMost(this.Bounds.Right - predecessorRect.X)).AtLeast(0.0);
                    }
                    rect.Width = width;
                    this.UpdateCharacterRectangle(index, rect);
                }

                /* an invalid line break character that is NOT the first character of a line
                 * gets a width of 1.0 */
                else if (index > 0)
                {
                    rect.Y = this.Bounds.Y;
                    var predecessorRect = this.Rectangles[index - 1];
                    rect.X = predecessorRect.Right;
                    rect.Height = this.Bounds.Height;
                    rect.Width = 1.0;
                    this.UpdateCharacterRectangle(index, rect);
                }
            }
        }

        /// <summary>
        /// Returns the page position of the first character, scanning left to right, whose
        /// rectangle has usable width and contains the point. Returns null when the point is
        /// outside Bounds or hits only zero-width rectangles.
        /// </summary>
        internal int? GetIndex(double x, double y)
        {
            if (!this.Bounds.Contains(x, y))
            {
                return null;
            }

            for (int index = 0; index < this.Length; ++index)
            {
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(this.Rectangles[index]))
                {
                    if (this.Rectangles[index].Contains(x, y))
                    {
                        return this.Start + index;
                    }
                }
            }
            return null;
        }

        /* x is horizontal page coordinate
         * if set true, validateForEndIndex causes a re-validation to the valid end index of the character cluster
         * returns page index of the character that is hit by x */
        public int? GetIndex(double x, bool validateForEndIndex = false)
        {
            // x is outside of the line: match to first or last visible character
            if (x < this.Bounds.Left)
            {
                return this.FirstVisibleIndex;
            }

            if (x > this.Bounds.Right)
            {
                return this.LastVisibleIndex;
            }

            // For each offset, the first selection rectangle from Start grows as more characters
            // are included, and the first offset whose accumulated rectangle spans x is returned.
            // Because runs are merged, an x in the gap between two characters of a run resolves to
            // the later one.
            for (int globalIndex = 0; globalIndex < this.Length; ++globalIndex)
            {
                var rectangles = this.GetSelectionRectangles(this.Start, this.Start + globalIndex);
                if (rectangles.Any())
                {
                    var first = rectangles.First();
                    if (LineLayoutBuilder.HasMinumumWidthForCharacter(first) &&
                        x.IsBetween(first.Left, first.Right))
                    {
                        int index = this.Start + globalIndex;
                        // Widening to the end of the cluster makes a hit anywhere in a shared
                        // rectangle resolve to the cluster's last character.
                        if (validateForEndIndex)
                        {
                            index = this.ValidateTextEnd(index);
                        }
                        return index;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the page position of the first usable character rectangle that intersects the
        /// given rectangle, or null when there is none.
        /// </summary>
        public int? GetIndex(Rect rectangle)
        {
            if (!this.Bounds.IntersectsWith(rectangle))
            {
                return null;
            }

            for (int index = 0; index < this.Length; ++index)
            {
                var factoredRect = this.Rectangles[index];

                if (LineLayoutBuilder.HasMinumumWidthForCharacter(factoredRect) && factoredRect.IntersectsWith(rectangle))
                {
                    return this.Start + index; // returns the page index
                }
            }
            return null;
        }

        /* parameters are page indices
         * returned rectangles apply to start .. end */
        internal Rect[] GetSelectionRectangles(int start, int end)
        {
            // The range is clamped to the line, so callers may pass one that extends past either
            // end.
            start = start.AtLeast(this.Start);
            end = end.AtMost(this.End);

            int offsetStartIndex = start - this.Start;
            // Offsets from Start, both inclusive.
            int offsetEndIndex = end - this.Start; // offset includes last index

            var resultList = new List<Rect>();

            PdfCharacterInfo firstSelectedValidInfo = null;
            PdfCharacterInfo lastCharacterInfo = null;
            // A new rectangle starts at the first valid character and after each extra-large one;
            // other valid characters are merged into the last rectangle. Invalid characters are
            // skipped without splitting a run. Example: A, invalid space, B, extra-large X, C
            // yields A∪B, X, C.
            bool changedToValid = true; // see latest character was invalid

            for (int index = offsetStartIndex; index < offsetEndIndex + 1; ++index)
            {
                var info = this.Page.CharacterInfos[this.Start + index - 1];
                lastCharacterInfo = info;

                if (!info.Validity)
                {
                    continue;
                }

                if (firstSelectedValidInfo == null)
                {
                    firstSelectedValidInfo = info;
                }

                if (changedToValid || info.IsExtraLarge)
                {
                    resultList.Add(info.Rectangle);
                }
                else
                {
                    var lastRect = resultList[resultList.Count - 1];
                    lastRect.Union(info.Rectangle);
                    resultList[resultList.Count - 1] = lastRect;
                }

                changedToValid = info.IsExtraLarge;
            }

            if (!resultList.Any()) // selection has no valid characters
            {
                // take first visible character from backwards search
                if (lastCharacterInfo != null) // end of line: first backwards for previous
                {
                    firstSelectedValidInfo = this.FindBackwardFirstValidCharacterInfo(lastCharacterInfo);
                    if (firstSelectedValidInfo != null)
                    {
                        resultList.Add(firstSelectedValidInfo.Rectangle);
                    }
                    else if (this.FirstVisibleIndex != null)
                    {
                        // No valid character exists before the scanned position within the line,
                        // so the first visible character is used.
                        resultList.Add(this.Rectangles[this.FirstVisibleIndex.Value - this.Start]);
                    }
                }
                else if (this.LastVisibleIndex != null && end > this.LastVisibleIndex.Value)
                {
                    // This branch and the next are reached only when clamping left start greater
                    // than end, so nothing was scanned; the range is mapped to the nearest visible
                    // edge.
                    resultList.Add(this.Rectangles[this.LastVisibleIndex.Value - this.Start]);
                }
                else if (this.FirstVisibleIndex != null && start < this.FirstVisibleIndex.Value)
                {
                    resultList.Add(this.Rectangles[this.FirstVisibleIndex.Value - this.Start]);
                }

                // This is used only when no fallback above applied.
                if (!resultList.Any() && this.LastVisibleIndex != null)
                {
                    resultList.Add(this.Rectangles[this.LastVisibleIndex.Value - this.Start]);
                }
            }

            // Empty when no fallback applies, for example when the line has no visible character.
            return resultList.ToArray();
        }

        /// <summary>
        /// Walks backwards through the linked character infos from the given one and returns the
        /// first with Validity set. It stops before the line's first visible position, which is
        /// FirstVisibleIndex - 1 in zero-based terms. Returns null if the line has no visible
        /// character or none is found.
        /// </summary>
        private PdfCharacterInfo FindBackwardFirstValidCharacterInfo(PdfCharacterInfo lastCharacterInfo)
        {
            if (this.FirstVisibleIndex == null)
            {
                return null;
            }
            int startZeroBasedIndex = this.FirstVisibleIndex.Value - 1;
            for (var info = lastCharacterInfo; (info != null) && (info.ZeroBasedIndex >= startZeroBasedIndex);
                 info = info.Previous)
            {
                if (info.Validity)
                {
                    return info;
                }
            }
            return null;
        }

        internal Rect[] GetSelectionRectangles()
        {
            return this.GetSelectionRectangles(this.Start, this.End);
        }

        public string GetText()
        {
            return this.GetText(this.Start, this.End);
        }

        /// <summary>
        /// Indices are page positions; extraction is left to the page.
        /// </summary>
        public string GetText(int start, int end)
        {
            return this.Page.GetText(start, end);
        }

        public override string ToString()
        {
            return base.ToString() +
                   string.Format("[{0}-{1}]{2}".NlsNeutral(), this.Start, this.End, this.GetText());
        }

        /// <summary>
        /// An exact hit returns distance 0. Otherwise it picks the usable rectangle whose centre is
        /// nearest to the point. If no rectangle has usable width, it returns Start with distance
        /// double.MaxValue.
        /// </summary>
        internal int BestIndex(double x, double y, out double distanceOfBest)
        {
            var index = this.GetIndex(x, y);
            if (index.HasValue)
            {
                distanceOfBest = 0.0;
                return index.Value;
            }

            double minDistance = double.MaxValue;
            int bestIndex = 0;

            for (int r = 0; r < this.Length; r++)
            {
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(this.Rectangles[r]))
                {
                    double d = this.Rectangles[r].DistanceToCenter(x, y);
                    if (d < minDistance)
                    {
                        minDistance = d;
                        bestIndex = r;
                    }
                }
            }
            distanceOfBest = minDistance;
            return bestIndex + this.Start;
        }

        /// <summary>
        /// Checks whether x lies right of the horizontal centre of the character at globalIndex. If
        /// it does and a later usable character exists, globalIndex moves to that character and
        /// false is returned. True is returned only when x is past the centre and no later usable
        /// character follows.
        /// </summary>
        internal bool CheckIfPositionIsBehind(double x, double y, ref int globalIndex)
        {
            int index = globalIndex - this.Start;
            var rect = this.Rectangles[index];
            var c = rect.Left + rect.Width / 2.0;
            var isBehind = x > c;

            if (isBehind)
            {
                var nextIndex = this.NextValidCharacterIndexStartingAt(index + 1);
                if (nextIndex != null)
                {
                    globalIndex = nextIndex.Value + this.Start;
                    isBehind = false;
                }
            }

            return isBehind;
        }

        /// <summary>
        /// Takes and returns an offset into Rectangles, not a page position.
        /// </summary>
        private int? NextValidCharacterIndexStartingAt(int index)
        {
            while (index < this.Rectangles.Length)
            {
                if (LineLayoutBuilder.HasMinumumWidthForCharacter(this.Rectangles[index]))
                {
                    return index;
                }
                ++index;
            }
            return null;
        }

        internal int BestIndex(double x, double y)
        {
            return this.BestIndex(x, y, out _);
        }

        private Rect GetRectangleAtPageIndex(int index)
        {
            return this.Rectangles[index - this.Start];
        }

        /// <summary>
        /// Text is zero-based, so page position 1 is Text[0]; GetRectangleAtPageIndex likewise
        /// turns a page position into a Rectangles offset.
        /// </summary>
        private char GetCharacterAtPageIndex(int index)
        {
            return this.Page.Text[index - 1];
        }

        /// <summary>
        /// Characters form one cluster when their computed rectangles are equal; the indices are
        /// not consulted.
        /// </summary>
        private bool BelongsToSameCharacterCluster(int firstIndex, Rect firstRect, int secondIndex, Rect secondRect)
        {
            return firstRect == secondRect;
        }

        /// <summary>
        /// Steps one position at a time from initialIndex (exclusive) in the chosen direction and
        /// passes each position and its rectangle to action. Stops when action returns false or the
        /// next step would leave Start..End.
        /// </summary>
        private void WithMovedIndexAndRectDoWhile(int initialIndex, bool forward, Func<int, Rect, bool> action)
        {
            int currentIndex = initialIndex;
            bool whileCondition;
            do
            {
                currentIndex = forward ? currentIndex + 1 : currentIndex - 1;

                whileCondition = forward
                    ? currentIndex <= this.End
                    : currentIndex >= this.Start;
                if (!whileCondition)
                {
                    return;
                }

                var currentRect = this.GetRectangleAtPageIndex(currentIndex);
                whileCondition = action(currentIndex, currentRect);
            }
            while (whileCondition);
        }

        internal int ValidateTextStart(int initialIndex)
        {
            return this.ValidateCharacterClusterBoundary(initialIndex, false);
        }

        internal int ValidateTextEnd(int initialIndex)
        {
            return this.ValidateCharacterClusterBoundary(initialIndex, true);
        }

        /// <summary>
        /// Returns the farthest position in the chosen direction that shares initialIndex's
        /// rectangle without interruption. Example: positions 10 to 12 share a rectangle and 13
        /// does not; forward from 10 gives 12. Without a matching neighbour, the index comes back
        /// unchanged.
        /// </summary>
        internal int ValidateCharacterClusterBoundary(int initialIndex, bool forward)
        {
            var initialRect = this.GetRectangleAtPageIndex(initialIndex);

            int validatedIndex = initialIndex;

            this.WithMovedIndexAndRectDoWhile(initialIndex, forward, (currentIndex, currentRect) =>
            {
                bool whileCondition =
                    this.BelongsToSameCharacterCluster(initialIndex, initialRect, currentIndex, currentRect);
                if (whileCondition)
                {
                    validatedIndex = currentIndex;
                }
                return whileCondition;
            });

            return validatedIndex;
        }

        /// <summary>
        /// Finds the next caret stop after initialIndex. A character counts as invalid when its
        /// rectangle lacks usable width or it is CR or LF. Following positions are skipped while
        /// both they and the start are invalid, or while they share the start's rectangle. The
        /// first other position is returned with isCaretAtEnd cleared.
        /// </summary>
        public int? GetNextVisiblePageIndexUpToEndOfLine(int initialIndex, ref bool isCaretAtEnd)
        {
            if (initialIndex > this.End)
            {
                return null;
            }

            var initialCurrentRect = this.GetRectangleAtPageIndex(initialIndex);
            char initialChar = this.GetCharacterAtPageIndex(initialIndex);

            bool isInitialInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(initialCurrentRect) ||
                                    initialChar == '\r' || initialChar == '\n';

            int index = initialIndex + 1;

            while (index <= this.End)
            {
                var planCurrentRect = this.GetRectangleAtPageIndex(index);
                var planChar = this.GetCharacterAtPageIndex(index);

                bool isPlanInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(planCurrentRect) ||
                                     planChar == '\r' || planChar == '\n';

                if (isPlanInvalid && isInitialInvalid)
                {
                    ++index;
                    continue;
                }

                if (this.BelongsToSameCharacterCluster(initialIndex, initialCurrentRect, index, planCurrentRect))
                {
                    ++index;
                    continue;
                }

                isCaretAtEnd = false;
                return index;
            }

            // Ran past End. A visible start character yields one more stop on itself with
            // isCaretAtEnd set, placing the caret behind it. Example: with End 9 and a visible
            // character at 9, the first call from 9 returns 9 and sets the flag; the next call
            // returns null.
            if (index > this.End)
            {
                if (!isInitialInvalid && !isCaretAtEnd)
                {
                    isCaretAtEnd = true;
                    return initialIndex;
                }

                return null;
            }

            isCaretAtEnd = false;
            return index;
        }

        /// <summary>
        /// Mirror of the end-of-line search, without the caret flag. The loop stops above Start, so
        /// when every position down to Start + 1 is skipped, Start is returned without being
        /// tested; null comes back when initialIndex is already Start.
        /// </summary>
        public int? GetNextVisiblePageIndexUpToStartOfLine(int initialIndex)
        {
            if (initialIndex == this.Start)
            {
                return null;
            }

            var initialCurrentRect = this.GetRectangleAtPageIndex(initialIndex);
            char initialChar = this.GetCharacterAtPageIndex(initialIndex);

            bool isInitialInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(initialCurrentRect) ||
                                    initialChar == '\r' || initialChar == '\n';
            int index = initialIndex - 1;

            while (index > this.Start)
            {
                var planCurrentRect = this.GetRectangleAtPageIndex(index);
                var planChar = this.GetCharacterAtPageIndex(index);
                bool isPlanInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(planCurrentRect) ||
                                     planChar == '\r' || planChar == '\n';

                if (isPlanInvalid && isInitialInvalid)
                {
                    --index;
                    continue;
                }

                if (this.BelongsToSameCharacterCluster(initialIndex, initialCurrentRect, index, planCurrentRect))
                {
                    --index;
                    continue;
                }

                return index;
            }

            if (index < this.Start)
            {
                return null;
            }

            return index;
        }

        /// <summary>
        /// Same search as GetNextVisiblePageIndexUpToStartOfLine: one caret stop to the left,
        /// skipping the rest of the current cluster and runs of invalid characters.
        /// </summary>
        internal int? GetIndexLeft(int initialIndex)
        {
            if (initialIndex == this.Start)
            {
                return null;
            }

            var initialCurrentRect = this.GetRectangleAtPageIndex(initialIndex);
            char initialChar = this.GetCharacterAtPageIndex(initialIndex);

            bool isInitialInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(initialCurrentRect) ||
                                    initialChar == '\r' || initialChar == '\n';
            int index = initialIndex - 1;

            while (index > this.Start)
            {
                var planCurrentRect = this.GetRectangleAtPageIndex(index);
                var planChar = this.GetCharacterAtPageIndex(index);
                bool isPlanInvalid = !LineLayoutBuilder.HasMinumumWidthForCharacter(planCurrentRect) ||
                                     planChar == '\r' || planChar == '\n';

                if (isPlanInvalid && isInitialInvalid)
                {
                    --index;
                    continue;
                }

                if (this.BelongsToSameCharacterCluster(initialIndex, initialCurrentRect, index, planCurrentRect))
                {
                    --index;
                    continue;
                }

                return index;
            }

            if (index < this.Start)
            {
                return null;
            }

            return index;
        }

        /// <summary>
        /// Moves to the start of the next word. Example with text "ab cd" at positions 1 to 5: from
        /// 1, the first loop stops at the space at 3, and the second skips it and returns 4.
        /// </summary>
        internal int? GetIndexRightWord(int index)
        {
            if (index == this.End)
            {
                return null;
            }
            else
            {
                // 1st cycle skips to end of current word
                while (index <= this.End)
                {
                    var planCurrentRect = this.Rectangles[index - this.Start];
                    var planCharCategory = char.GetUnicodeCategory(this.Page.Text[index - 1]);

                    // A character without usable width ends the current word just as a space or
                    // line separator does.
                    if (!LineLayoutBuilder.HasMinumumWidthForCharacter(planCurrentRect) ||
                        planCharCategory == System.Globalization.UnicodeCategory.LineSeparator ||
                        planCharCategory == System.Globalization.UnicodeCategory.SpaceSeparator)
                    {
                        break;
                    }

                    ++index;
                }

                // If the first loop reaches End, even on a separator, there is no next word in
                // this line.
                if (index >= this.End)
                {
                    return null;
                }

                // 2nd cycle moves to beginning of next word
                while (index <= this.End)
                {
                    var planCurrentRect = this.Rectangles[index - this.Start];
                    var planCharCategory = char.GetUnicodeCategory(this.Page.Text[index - 1]);

                    // CR and LF fall in the Control category, so line breaks are skipped here too.
                    if (planCharCategory == System.Globalization.UnicodeCategory.LineSeparator ||
                        planCharCategory == System.Globalization.UnicodeCategory.SpaceSeparator ||
                        planCharCategory == System.Globalization.UnicodeCategory.Control)
                    {
                        ++index;
                        continue;
                    }
                    break;
                }

                if (index > this.End)
                {
                    return null;
                }

                return index;
            }
        }

        /// <summary>
        /// Moves to the start of the current or previous word: one caret step left, then left over
        /// separators, then back to where the word begins. Example with "ab cd" at positions 1 to
        /// 5, from 4: the step lands on the space at 3 if it has its own rectangle, skipping
        /// separators leads to 2, and the word start is 1.
        /// </summary>
        internal int? GetIndexLeftWord(int index)
        {
            if (index == this.Start)
            {
                return null;
            }

            var indexLeft = this.GetIndexLeft(index);

            if (indexLeft == null)
            {
                return null;
            }

            int wordStart = this.SkipSeparatorsLeft(indexLeft.GetValueOrDefault(index));
            wordStart = this.GetWordStart(wordStart);

            if (wordStart < this.Start)
            {
                return null;
            }

            return wordStart;
        }

        /// <summary>
        /// Moves left while the character at index is a space or line separator; Start itself is
        /// never tested, so the result is never below Start.
        /// </summary>
        private int SkipSeparatorsLeft(int index)
        {
            if (index == this.Start)
            {
                return index;
            }

            while (index > this.Start)
            {
                var planCharCategory = char.GetUnicodeCategory(this.Page.Text[index - 1]);

                if (planCharCategory == System.Globalization.UnicodeCategory.LineSeparator ||
                    planCharCategory == System.Globalization.UnicodeCategory.SpaceSeparator)
                {
                    --index;
                    continue;
                }
                break;
            }

            return index;
        }

        /// <summary>
        /// Moves left while the character before index is not a separator, so index ends on the
        /// first character of its word; Text[index - 2] is page position index - 1. Example with
        /// "ab cd": from 5 the character before is 'c', giving 4, and before 4 is a space, so 4 is
        /// returned.
        /// </summary>
        private int GetWordStart(int index)
        {
            if (index == this.Start)
            {
                return index;
            }

            while (index > this.Start)
            {
                var planCharCategory = char.GetUnicodeCategory(this.Page.Text[index - 2]);

                if (planCharCategory == System.Globalization.UnicodeCategory.LineSeparator ||
                    planCharCategory == System.Globalization.UnicodeCategory.SpaceSeparator)
                {
                    break;
                }
                --index;
            }

            /* boundary is word start as expected */
            return index;
        }

        private bool IsCharacterAtIndexVisible(int pageIndex)
        {
            return this.Page.IsCharacterAtIndexValid(pageIndex);
        }

        /// <summary>
        /// Scans forward with the page's validity test and returns null when no position in the
        /// line passes; it runs in the constructor, before any rectangle exists.
        /// </summary>
        internal int? GetFirstVisibleIndex()
        {
            int index = this.Start;

            while (index <= this.End && !this.IsCharacterAtIndexVisible(index))
            {
                ++index;
            }

            if (index > this.End)
            {
                return null;
            }
            return index;
        }

        /// <summary>
        /// Backward counterpart of GetFirstVisibleIndex; since both use the same test, both are
        /// null together for a line without visible characters.
        /// </summary>
        internal int? GetLastVisibleIndex()
        {
            int index = this.End;

            while (index >= this.Start && !this.IsCharacterAtIndexVisible(index))
            {
                --index;
            }

            if (index < this.Start)
            {
                return null;
            }
            return index;
        }

        /// <summary>
        /// Appends the one-based line number, the bounds, the number of clusters and how many span
        /// more than one character, and the text.
        /// </summary>
        internal void Debug_GetClusterReport(StringBuilder sb, int lineIndex)
        {
            var clusters = this.GetCharacterClusters();
            var multiClusters = clusters.Where(cl => cl.Item2 > 1).ToArray();

            sb.AppendLine();
            sb.AppendLine(string.Format("  *** Line {0} - Bounds: {1}"
                .NlsNeutral(), lineIndex + 1, this.Bounds));
            sb.AppendLine(string.Format("  +++ Clusters {0} - MultiCLusters: {1}"
                .NlsNeutral(), clusters.Count, multiClusters.Length));
            sb.AppendLine(string.Format(" Text: \"{0}\"".NlsNeutral(), this.GetText()));
        }

        /// <summary>
        /// Splits the line into runs of consecutive positions with equal rectangles, each given as
        /// (first position, count, rectangle). Example: positions 10 to 12 with rectangles A, A, B
        /// give (10, 2, A) and (12, 1, B). A one-character line returns an empty list.
        /// </summary>
        private IReadOnlyCollection<Tuple<int, int, Rect>> GetCharacterClusters()
        {
            var result = new List<Tuple<int, int, Rect>>();
            var start = this.Start;
            if (start == this.End)
            {
                return result;
            }

            var currentRect = this.GetRectangleAtPageIndex(start);

            for (int planIndex = start + 1; planIndex <= this.End; ++planIndex)
            {
                var planRect = this.GetRectangleAtPageIndex(planIndex);
                if (!this.BelongsToSameCharacterCluster(start, currentRect, planIndex, planRect))
                {
                    result.Add(new Tuple<int, int, Rect>(start, planIndex - start, currentRect));
                    start = planIndex;
                    currentRect = planRect;
                    continue;
                }
            }

            // Adds the final run, which the loop never closes.
            if (start <= this.End)
            {
                result.Add(new Tuple<int, int, Rect>(start, this.End + 1 - start, currentRect));
            }

            return result;
        }
    }
}
