/*
 * Groups a page's character rectangles into lines by comparing their edges and wraps the result in
 * a LineLayoutPolicy. CreateLayout picks the pass by page rotation: 90 and 270 degrees compare
 * right and left edges and ignore characters with no height, while other rotations compare bottom
 * and top edges and ignore characters with no width. Each pass grows one accumulated rectangle per
 * line by union and starts a new Line when the next character's edge lies too far from that
 * rectangle's. Comparisons therefore use the whole line built so far rather than only the previous
 * character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel
{
    internal class LineLayoutBuilder : PageLayoutBuilder
    {
        private const int LineBreakGap = 5; //Gap between body.Bottom and head.Bottom when lines should be separated between two lines with different charater sizes.
        /// <summary>
        /// Larger top-edge tolerance used when the next character is punctuation; only
        /// CreateLayoutRot0 applies it.
        /// </summary>
        private const int LineBreakGapPunktation = 8;

        public LineLayoutBuilder(Page page)
            : base(page)
        {

        }

        public override LayoutPolicy CreateLayout()
        {
            switch (CurrentPage.Rotation)
            {
                case Page.RotationSegment.Deg90:
                case Page.RotationSegment.Deg270:
                    return CreateLayoutRot90();
                default:
                // default shares Deg0's branch, so any rotation other than 90 or 270 uses the
                // horizontal pass.
                case Page.RotationSegment.Deg0:
                    return CreateLayoutRot0();
            }
        }

        /// <summary>
        /// Rectangles 0.1 wide or less are left out of line grouping. Their indices still fall
        /// inside a line's range, because ranges are cut only at split points.
        /// </summary>
        internal static bool HasMinumumWidthForCharacter(Rect rectangle)
        {
            return rectangle.Width > 0.1;
        }

        internal static bool HasMinumumHeightForCharacter(Rect rectangle)
        {
            return rectangle.Height > 0.1;
        }

        /// <summary>
        /// True when MathExtensions.Abs of the bottom difference exceeds minimumGap; reaching the
        /// gap exactly does not count. With gap 5, bottoms 106 and 100 give true, and 105 and 100
        /// give false.
        /// </summary>
        private static bool HasBottomDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return (MathExtensions.Abs(rectangle1.Bottom - rectangle2.Bottom) > minimumGap);
        }
        private static bool HasTopDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return (MathExtensions.Abs(rectangle1.Top - rectangle2.Top) > minimumGap);
        }
        private static bool HasLeftDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return (MathExtensions.Abs(rectangle1.Left - rectangle2.Left) > minimumGap);
        }

        private static bool HasRightDistance(Rect rectangle1, Rect rectangle2, int minimumGap)
        {
            return (MathExtensions.Abs(rectangle1.Right - rectangle2.Right) > minimumGap);
        }

        private LayoutPolicy CreateLayoutRot0()
        {
            var lines = new List<Line>();
            var characters = CurrentPage.CharacterRectangles.ToArray();
            if (characters.Any())
            {
                // Scanning starts at the first character with width. Characters before it still
                // join the first line's index range, because startIndex stays 0.
                int i = Array.FindIndex(characters, r => HasMinumumWidthForCharacter(r));
                if (i >= 0)
                {
                    Rect current = characters[i];
                    int startIndex = 0;
                    for (var j = i + 1; j < characters.Length; j++)
                    {
                        Rect next = characters[j];
                        if (HasMinumumWidthForCharacter(next))
                        {
                            // Bottom edges are compared first. The top edge is tested only when
                            // the bottoms agree, which catches a line change where the bottoms
                            // line up but the tops do not.
                            bool newline = HasBottomDistance(current, next, LineBreakGap);

                            //Look into the future: we need a new buffer - if current is too small but the top is another line.
                            if (!newline && HasMinumumWidthForCharacter(current))
                            {
                                // Text is indexed by the same zero-based j as the rectangles, so
                                // it must be at least as long as CharacterRectangles.
                                var minimumGap = char.IsPunctuation(CurrentPage.Text[j]) ? LineBreakGapPunktation : LineBreakGap;
                                newline = HasTopDistance(current, next, minimumGap);
                            }

                            if (newline)
                            {
                                lines.Add(new Line(startIndex + 1, j, current, CurrentPage));
                                startIndex = j;
                                current = next;
                            }
                            else
                            {
                                // Rect is a value type, so Union widens the local current, which
                                // holds the bounds of the line being built.
                                current.Union(next);
                            }
                        }
                    }

                    //Add last line
                    if (HasMinumumWidthForCharacter(current))
                    {
                        // The final line always ends at the last character, taking in any trailing
                        // narrow characters.
                        lines.Add(new Line(startIndex + 1, characters.Length, current, CurrentPage));
                    }
                }
            }
            return new LineLayoutPolicy(CurrentPage, lines.ToArray());
        }

        private LayoutPolicy CreateLayoutRot90()
        {
            var lines = new List<Line>();
            var characters = CurrentPage.CharacterRectangles.ToArray();
            if (characters.Any())
            {
                int i = Array.FindIndex(characters, r => HasMinumumHeightForCharacter(r));
                if (i >= 0)
                {
                    Rect current = characters[i];
                    int startIndex = 0;
                    for (var j = i + 1; j < characters.Length; j++)
                    {
                        Rect next = characters[j];
                        if (HasMinumumHeightForCharacter(next))
                        {
                            // Rotated text is compared on right edges in place of bottoms, with
                            // the left edge as the second test and no punctuation tolerance.
                            bool newline = HasRightDistance(current, next, LineBreakGap);

                            //Look into the future: we need a new buffer - if current is too small but the top is another line.
                            if (!newline)
                            {
                                newline = HasMinumumHeightForCharacter(current) && HasLeftDistance(current, next, LineBreakGap);
                            }

                            if (newline)
                            {
                                lines.Add(new Line(startIndex + 1, j, current, CurrentPage));
                                startIndex = j;
                                current = next;
                            }
                            else
                            {
                                current.Union(next);
                            }
                        }
                    }

                    //Add last line
                    if (current.Width > 0.1)
                    {
                        // The final line is added only when the accumulated rectangle is wider
                        // than 0.1.
                        lines.Add(new Line(startIndex + 1, characters.Length, current, CurrentPage));
                    }
                }
            }
            return new LineLayoutPolicy(CurrentPage, lines.ToArray());
        }
    }
}
