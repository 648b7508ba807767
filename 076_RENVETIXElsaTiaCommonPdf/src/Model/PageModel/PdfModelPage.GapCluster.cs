/*
 * Splits a page's characters into lines and wraps them in a LineLayoutPolicy. CreateLayout picks a
 * horizontal pass for unrotated, 180-degree or unknown rotations and an edge-based pass for 90 and
 * 270 degree pages. The horizontal pass walks CurrentPage.CharacterInfos in order, skips invalid
 * characters, and asks the nested LineTracker whether each character continues the pending line.
 * The tracker keeps the pending line's union rectangle and a running average size of recent
 * characters, and it flags sharply larger or smaller glyphs as IsExtraLarge. Both passes emit Line
 * objects over one-based inclusive character ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
    internal class LineLayoutBuilder : PageLayoutBuilder
    {
        /// <summary>
        /// Largest left or right edge difference, in page units, that keeps a rectangle in the
        /// current line in the rotated pass. The test is strict, so a difference of exactly 5 does
        /// not break the line.
        /// </summary>
        private const int LineBreakGap = 5;

        private const int LineBreakGapPunktation = 8;


        public LineLayoutBuilder(PdfModelPage page) : base(page) { }

        /// <summary>
        /// Only the 90 and 270 cases get the edge-based grouping; Deg180 shares the unrotated pass.
        /// </summary>
        public override LayoutPolicy CreateLayout()
        {
            switch (CurrentPage.Rotation)
            {
                case PdfModelPage.RotationSegment.Deg0:
                    return CreateLayoutRot0();

                case PdfModelPage.RotationSegment.Deg90:
                case PdfModelPage.RotationSegment.Deg270:
                    return CreateLayoutRot90();

                default:
                    return CreateLayoutRot0();
            }
        }

        /// <summary>
        /// PdfModelPage uses this 0.1 threshold to mark characters valid on pages that are not
        /// turned by 90 or 270 degrees; a zero-width rectangle is invalid.
        /// </summary>
        internal static bool HasMinumumWidthForCharacter(Rect rectangle)
        {
            return (rectangle.Width > 0.1D);
        }

        /// <summary>
        /// The same threshold applied to height. It decides validity on 90 and 270 degree pages and
        /// selects the usable rectangles in CreateLayoutRot90.
        /// </summary>
        internal static bool HasMinumumHeightForCharacter(Rect rectangle)
        {
            return (rectangle.Height > 0.1D);
        }

        /// <summary>
        /// Each of these four helpers compares one edge of two rectangles and is true only when the
        /// absolute difference exceeds minimumGap; for example, right edges 200 and 206 with a gap
        /// of 5 give 6 &gt; 5, which is true.
        /// </summary>
        private static bool HasBottomDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return ((rectangle1.Bottom - rectangle2.Bottom).Abs() > minimumGap);
        }

        private static bool HasTopDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return ((rectangle1.Top - rectangle2.Top).Abs() > minimumGap);
        }

        private static bool HasLeftDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return ((rectangle1.Left - rectangle2.Left).Abs() > minimumGap);
        }

        private static bool HasRightDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return ((rectangle1.Right - rectangle2.Right).Abs() > minimumGap);
        }

        /// <summary>
        /// Line ranges are one-based and inclusive. When the character at zero-based i starts a new
        /// line, the closed line covers pendingLineStart+1 through i; for example, a start of 0 and
        /// a break at i = 12 give characters 1..12. The first line starts at 0 even when the
        /// leading characters are invalid, so those characters are counted in it.
        /// </summary>
        private LayoutPolicy CreateLayoutRot0()
        {
            Rect[] characterPositions = CurrentPage.CharacterRectangles;
            PdfCharacterInfo firstVisibleCharacter = CurrentPage.CharacterInfos.FirstOrDefault(ci => ci.Validity);
            // With no rectangles or no valid character there is nothing to group, and an empty
            // policy is returned instead of null.
            if (!characterPositions.Any() || (firstVisibleCharacter == null))
            {
                return new LineLayoutPolicy(CurrentPage, Array.Empty<Line>());
            }
            List<Line> lines = new();
            int pendingLineStart = 0;
            var tracker = new LineTracker(firstVisibleCharacter);

            // Zuerst die Zeilen identifizieren, die Rechtecke darin erst einmal zusammenlegen.

            for (int i = firstVisibleCharacter.ZeroBasedIndex + 1; i < characterPositions.Length; i++)
            {
                // CharacterInfos is indexed with the rectangle index, which relies on the page
                // creating both arrays with the same length.
                PdfCharacterInfo currentCharacter = CurrentPage.CharacterInfos[i];
                if (!currentCharacter.Validity)
                    continue;

                // Wir iterieren über alle Rechtecke. Immer wenn wir eine grössere Lücke zum vorhergehenden oder Nachfolger haben, gehen wir von
                // einem Linienwechsel aus.

                LineTracker.CharacterRelation relation = tracker.CheckIfBelongsToCurrentLine(currentCharacter);
                if (relation == LineTracker.CharacterRelation.WithinCurrentLineBounds
                     && FixHugeRectangles0(ref characterPositions, pendingLineStart, i))
                {
                    i = pendingLineStart;
                    currentCharacter = CurrentPage.CharacterInfos[i];
                    tracker.InitializeForNewLine(currentCharacter);
                    continue;
                }
                // Because i starts after the first valid character, i - 1 is never negative. If
                // that previous entry is invalid it is not visible, and the size check returns
                // false.
                bool characterBeforeIsInitialCharacter = CharacterBeforeIsInitialCharacter(CurrentPage.CharacterInfos[i], CurrentPage.CharacterInfos[i - 1]);
                // Every relation other than continuing the line closes the pending line, and so
                // does a sharp height drop. The current character then seeds the next line.
                if (relation != LineTracker.CharacterRelation.SubsequentCharacterInLine || characterBeforeIsInitialCharacter)
                {
                    lines.Add(new Line(pendingLineStart + 1, i, tracker.PendingLineBounds, CurrentPage));
                    pendingLineStart = i;
                    tracker.InitializeForNewLine(currentCharacter);
                }
            }
            // The last pending line is closed at the end of the array, so any trailing invalid
            // characters are included in it.
            lines.Add(new Line((pendingLineStart + 1), characterPositions.Length, tracker.PendingLineBounds, CurrentPage));
            return new LineLayoutPolicy(CurrentPage, lines.ToArray());
        }

        /// <summary>
        /// Both characters must be visible and neither punctuation nor symbol, and the current
        /// character must be taller than 0.5 so that tiny rectangles never force a break. For
        /// example, a previous height of 12 and a current height of 5 give 10 &lt; 12, which is
        /// true.
        /// </summary>
        private bool CharacterBeforeIsInitialCharacter(PdfCharacterInfo characterInfo, PdfCharacterInfo previousCharacterInfo)
        {
            // Ist ein sichtbares Zeichen weniger als halb so hoch wie das vorhergehende, gehen wir von einem
            // Zeilenwechsel aus...
            if (characterInfo.IsVisibleCharacter
                 && !characterInfo.IsPunctuation
                 && !characterInfo.IsSymbol
                 && previousCharacterInfo.IsVisibleCharacter
                 && !previousCharacterInfo.IsPunctuation
                 && !previousCharacterInfo.IsSymbol)
            {
                if (characterInfo.Rectangle.Height > 0.5D)
                {
                    if (characterInfo.Rectangle.Height * 2.0 < previousCharacterInfo.Rectangle.Height)
                    {
                        // Das erste Zeichen der Zeile ist kleiner, als die Hälfte...
                        return true;
                    }
                }
            }
            return false;
        }

        private bool FixHugeRectangles0(ref Rect[] rectangles, int pendingLineStart, int conflictingCharacterIndex)
        {
            bool lineBreakFound = false;
            var filler = rectangles[pendingLineStart];
            for (int i = pendingLineStart + 1; !lineBreakFound && i < rectangles.Length; i++)
            {
                var rect = rectangles[i];
                lineBreakFound = ((filler.Top - rect.Top).Abs() > 0.2);
                if (!lineBreakFound)
                {
                    double proportionHeight = filler.Height / rect.Height;
                    double proportionWidth = filler.Width / rect.Width;
                    if (proportionHeight > 5.0 && proportionWidth > 5.0)
                    {
                        continue;
                    }
                    if (proportionHeight < 0.2 && proportionWidth < 0.2)
                    {
                        continue;
                    }
                    if (proportionHeight > 5.0 || proportionWidth > 5.0 || proportionHeight < 0.2)
                    {
                        continue;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Vertical grouping for 90 and 270 degree pages, working on a copy of the raw rectangles
        /// instead of CharacterInfos. Rectangles with height 0.1 or less are skipped but still
        /// counted in the index ranges. A new line starts when the right edge, or else the left
        /// edge, differs from the running bounds by more than LineBreakGap.
        /// </summary>
        private LayoutPolicy CreateLayoutRot90()
        {
            List<Line> lines = new();
            var characterPositions = CurrentPage.CharacterRectangles.ToArray();

            if (characterPositions.Any())
            {
                // A page with no rectangle taller than 0.1 produces an empty policy.
                int firstRect = Array.FindIndex(characterPositions, r => HasMinumumHeightForCharacter(r));
                if (firstRect >= 0)
                {
                    int pendingLineStart = 0;
                    Rect bounds = characterPositions[firstRect];
                    for (int i = (firstRect + 1); i < characterPositions.Length; i++)
                    {
                        Rect rect = characterPositions[i];
                        if (HasMinumumHeightForCharacter(rect))
                        {
                            bool breaksLine = HasRightDistance(bounds, rect, LineBreakGap);
                            if (!breaksLine)
                            {
                                breaksLine = HasMinumumHeightForCharacter(bounds) && HasLeftDistance(bounds, rect, LineBreakGap);
                            }
                            if (breaksLine)
                            {
                                lines.Add(new Line((pendingLineStart + 1), i, bounds, CurrentPage));
                                pendingLineStart = i;
                                bounds = rect;
                            }
                            else
                            {
                                // A continuing rectangle is merged into bounds, so later edge
                                // comparisons are made against the union of the whole line so far.
                                bounds.Union(rect);
                            }
                        }
                    }
                    // The final line is kept only when its merged bounds have some width.
                    if (bounds.Width > 0.1)
                    {
                        lines.Add(new Line((pendingLineStart + 1), characterPositions.Length, bounds, CurrentPage));
                    }
                }
            }
            return new LineLayoutPolicy(CurrentPage, lines.ToArray());
        }

        /// <summary>
        /// Holds the horizontal pass's state for the pending line: the line's union rectangle and a
        /// short character history used for the average size. The history is not cleared when a new
        /// line starts, so the average carries across line breaks. InitializeForNewLine appends
        /// without the 15-entry cap that RegisterCharacterRectangle applies.
        /// </summary>
        private class LineTracker
        {
            /// <summary>
            /// Only SubsequentCharacterInLine keeps a character in the pending line; the caller
            /// starts a new line on every other value.
            /// </summary>
            public enum CharacterRelation
            {
                SubsequentCharacterInLine,
                BeforeCurrentLineEnd,
                WithinCurrentLineBounds,
                TooFarBehindLineEnd,
                TooFarAboveLine,
                TooFarBelowLine
            }

            /// <summary>
            /// Union of every rectangle accepted into the pending line; it is reset to the first
            /// character's rectangle whenever a new line starts.
            /// </summary>
            public Rect PendingLineBounds;

            private readonly List<PdfCharacterInfo> LastCharacters = new();
            private Size AverageSizeOfLastBounds = new(0, 0);

            public LineTracker(PdfCharacterInfo characterInfo)
            {
                InitializeForNewLine(characterInfo);
            }

            public void InitializeForNewLine(PdfCharacterInfo characterInfo)
            {
                PendingLineBounds = characterInfo.Rectangle;
                LastCharacters.Add(characterInfo);
                UpdateAverageSize();
            }

            /// <summary>
            /// Averages width and height over the history; an empty history gives 0 by 0, which
            /// makes the horizontal window in DescribesSubsequentCharacterInCurrentLine zero wide.
            /// </summary>
            private void UpdateAverageSize()
            {
                int count = LastCharacters.Count;
                Size averageSizeOfLastBounds = new Size(0, 0);
                if (count > 0)
                {
                    Size size = LastCharacters.Aggregate(new Size(0, 0), (seed, ce) => new Size(seed.Width + ce.Rectangle.Width, seed.Height + ce.Rectangle.Height));
                    averageSizeOfLastBounds = new Size(size.Width / count, size.Height / count);
                }
                AverageSizeOfLastBounds = averageSizeOfLastBounds;
            }

            /// <summary>
            /// Only an accepted character is added to the bounds and the history; a rejected
            /// character leaves the tracker unchanged until the caller reinitializes it.
            /// </summary>
            public CharacterRelation CheckIfBelongsToCurrentLine(PdfCharacterInfo characterInfo)
            {
                var description = DescribesSubsequentCharacterInCurrentLine(characterInfo);
                if (description != CharacterRelation.SubsequentCharacterInLine)
                {
                    return description;
                }
                RegisterCharacterRectangle(characterInfo);
                return description;
            }

            private void RegisterCharacterRectangle(PdfCharacterInfo characterInfo)
            {
                PendingLineBounds.Union(characterInfo.Rectangle);
                // The oldest entry is dropped before the new one is added, so registration alone
                // never grows the history past 15.
                if (LastCharacters.Count >= 15)
                {
                    LastCharacters.RemoveAt(0);
                }

                // The check runs before the character is added, so it is compared with earlier
                // characters and never with itself.
                CheckExtraLargeChracter(characterInfo);

                LastCharacters.Add(characterInfo);

                UpdateAverageSize();
            }

            /// <summary>
            /// Compares heights with the most recent visible character in the history that is
            /// neither punctuation nor symbol. A ratio above 3 marks the new character, for example
            /// 13 / 4 = 3.25, and a ratio below one third marks the earlier one. A reference
            /// smaller than 0.2 in either dimension is skipped to avoid dividing by a near-zero
            /// height.
            /// </summary>
            private void CheckExtraLargeChracter(PdfCharacterInfo characterInfo)
            {
                if (!characterInfo.IsVisibleCharacter || characterInfo.IsPunctuation || characterInfo.IsSymbol || !LastCharacters.Any())
                {
                    return;
                }
                // Reversing the copy makes the search start with the newest entry.
                var lastCharacter = LastCharacters.ToArray().Reverse().FirstOrDefault(lc => lc.IsVisibleCharacter && !lc.IsPunctuation && !lc.IsSymbol);
                if (lastCharacter == null)
                {
                    return;
                }

                var lastCharacterRectangle = lastCharacter.Rectangle;
                if (lastCharacterRectangle.Width < 0.2 || lastCharacterRectangle.Height < 0.2)
                {
                    return;
                }

                var referenceSize = characterInfo.Rectangle.Height / lastCharacterRectangle.Height;

                if (referenceSize > 3.0)
                {
                    characterInfo.IsExtraLarge = true;
                }
                else if (referenceSize < 1 / 3.0)
                {
                    lastCharacter.IsExtraLarge = true;
                }
            }

            /// <summary>
            /// The horizontal test comes first: the character's centre must lie between the line's
            /// right edge and that edge plus twice the average width. With Right 100 and an average
            /// width of 6 the window is 100..112, so a centre at 105 passes and one at 115 is
            /// TooFarBehindLineEnd. A centre left of 100 gives WithinCurrentLineBounds when the
            /// line rectangle contains the character, otherwise BeforeCurrentLineEnd.
            /// </summary>
            private CharacterRelation DescribesSubsequentCharacterInCurrentLine(PdfCharacterInfo characterInfo)
            {
                Rect cRect = characterInfo.Rectangle;
                double min = PendingLineBounds.Right;
                double max = PendingLineBounds.Right + (AverageSizeOfLastBounds.Width * 2.0);
                double centerX = (cRect.Left + cRect.Right) / 2.0;
                double distanceFromMinimum = centerX - min;
                if (distanceFromMinimum < 0.0)
                {
                    return PendingLineBounds.Contains(cRect) ? CharacterRelation.WithinCurrentLineBounds : CharacterRelation.BeforeCurrentLineEnd;
                }
                double distanceToMaximum = max - centerX;
                if (distanceToMaximum < 0.0)
                {
                    return CharacterRelation.TooFarBehindLineEnd;
                }
                // The vertical test allows one average height beyond Top and beyond Bottom; with
                // Top 50, Bottom 60 and an average height of 10, centres from 40 to 70 pass.
                min = PendingLineBounds.Top - (1.0 * AverageSizeOfLastBounds.Height);
                max = PendingLineBounds.Bottom + (1.0 * AverageSizeOfLastBounds.Height);
                double centerY = (cRect.Top + cRect.Bottom) / 2.0;
                if ((centerY - min) < 0.0)
                {
                    return CharacterRelation.TooFarAboveLine;
                }
                if ((max - centerY) < 0.0)
                {
                    return CharacterRelation.TooFarBelowLine;
                }
                return CharacterRelation.SubsequentCharacterInLine;
            }
        }
    }
}
