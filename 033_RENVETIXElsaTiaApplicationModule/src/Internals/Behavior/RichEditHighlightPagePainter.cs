/*
 * Paints highlight fills behind or over rich-edit layout elements whose document ranges fall in
 * one of two range lists, each list with its own color. The constructor sorts and merges each
 * list. While rendering, the Draw overrides ask GetRangeAndBrush for a matching range and brush;
 * it prefers the first list and falls back to the second. A shared flag decides whether nested
 * elements may paint: it is set only while a page area is drawn, and a table row or cell filled as
 * a whole clears it for its contents. Text fills are drawn before the text and clipped to the
 * matched characters, while pictures get a half-alpha fill drawn on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Export.Xl;
using DevExpress.Printing.Native;
using DevExpress.Services;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Xpf.RichEdit;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using Range = RENVETIX.ElsaTia.Common.Range;
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Behavior
{
    class RichEditHighlightPagePainter : PagePainter
    {
        #region Fields

        /// <summary>
        /// Primary ranges, sorted and merged, checked first on every lookup; null when none were
        /// passed in.
        /// </summary>
        private readonly FixedRange[] RangesForHighlight;
        /// <summary>
        /// Secondary ranges, used only when no primary range matches.
        /// </summary>
        private readonly FixedRange[] AllRangesForHighlight;
        private readonly RichEditControl RichEditControl;
        /// <summary>
        /// Stays at its default value when no primary ranges were given, and GetBrush then yields
        /// no brush for it.
        /// </summary>
        private readonly Color HighlightColor;
        private readonly Color AllHighlightColor;
        /// <summary>
        /// True only inside DrawPageArea, and cleared again inside a table row or cell that was
        /// already filled as a whole, so that its contents are not filled a second time.
        /// </summary>
        private bool IsHighlightingAllowed;

        #endregion // Fields

        public RichEditHighlightPagePainter(
            RichEditControl richEdit,
            IEnumerable<FixedRange> rangesForHighlight,
            Color highlightColor,
            IEnumerable<FixedRange> allRangesForHighlight,
            Color allHighlightColor
            )
        {
            this.RichEditControl = richEdit;

            // Null entries are dropped, and overlapping ranges are merged into one, so a lookup
            // finds a single covering range instead of fragments.
            if (rangesForHighlight != null && rangesForHighlight.Count() > 0)
            {
                this.RangesForHighlight = Range.SortAndMergeOverlapping(rangesForHighlight
                   .ExceptNulls()
                   .Select(r => Range.StartLength(r.Start, r.Length)), true)
                   .Select(r => new FixedRange(r.Start, r.Length))
                   .ToArray();

                this.HighlightColor = highlightColor;
            }

            if (allRangesForHighlight != null && allRangesForHighlight.Count() > 0)
            {
                this.AllRangesForHighlight = Range.SortAndMergeOverlapping(allRangesForHighlight
                    .ExceptNulls()
                    .Select(r => Range.StartLength(r.Start, r.Length)), true)
                    .Select(r => new FixedRange(r.Start, r.Length))
                    .ToArray();

                this.AllHighlightColor = allHighlightColor;
            }
        }

        public override void DrawPage(LayoutPage page)
        {
            base.DrawPage(page);
        }

        public override void DrawPageArea(LayoutPageArea pageArea)
        {
            // Only elements drawn during a page area can be highlighted; the flag is reset
            // afterwards, so anything drawn outside DrawPageArea stays plain.
            this.IsHighlightingAllowed = true;

            base.DrawPageArea(pageArea);

            this.IsHighlightingAllowed = false;
        }

        public override void DrawColumn(LayoutColumn column)
        {
            base.DrawColumn(column);
        }

        /// <summary>
        /// Tables themselves are not filled; highlighting is decided per row and per cell.
        /// </summary>
        public override void DrawTable(LayoutTable table)
        {
            base.DrawTable(table);
        }

        public override void DrawTableRow(LayoutTableRow tableRow)
        {
            // The previous flag value is saved and restored after the base call, so a filled row
            // disables highlighting only for its own cells and text and not for the rows that
            // follow.
            bool isHighlighting = this.IsHighlightingAllowed;

            // A row is filled only when a single highlight range contains its whole range; if it
            // is filled, its contents skip highlighting.
            if (HighlightAtomicElement(tableRow))
            {
                this.IsHighlightingAllowed = false;
            }

            base.DrawTableRow(tableRow);

            this.IsHighlightingAllowed = isHighlighting;
        }

        public override void DrawTableCell(LayoutTableCell tableCell)
        {
            // Same save, fill and restore as for table rows, one level deeper.
            bool isHighlighting = this.IsHighlightingAllowed;

            if (HighlightAtomicElement(tableCell))
            {
                this.IsHighlightingAllowed = false;
            }

            base.DrawTableCell(tableCell);

            this.IsHighlightingAllowed = isHighlighting;
        }

        public override void DrawRow(LayoutRow row)
        {
            base.DrawRow(row);
        }

        public override void DrawPlainTextBox(PlainTextBox plainTextBox)
        {
            // The fill is drawn before the base call so that the text is painted on top of it.
            HighlightElement(plainTextBox);

            base.DrawPlainTextBox(plainTextBox);
        }

        public override void DrawPageNumberBox(PlainTextBox pageNumberBox)
        {
            HighlightElement(pageNumberBox);

            base.DrawPageNumberBox(pageNumberBox);
        }

        public override void DrawSpaceBox(PlainTextBox spaceBox)
        {
            HighlightElement(spaceBox);

            base.DrawSpaceBox(spaceBox);
        }

        public override void DrawTabSpaceBox(PlainTextBox tabSpaceBox)
        {
            HighlightElement(tabSpaceBox);

            base.DrawTabSpaceBox(tabSpaceBox);
        }

        public override void DrawHyphenBox(PlainTextBox hyphen)
        {
            HighlightElement(hyphen);

            base.DrawHyphenBox(hyphen);
        }

        public override void DrawColumnBreakBox(PlainTextBox columnBreakBox)
        {
            HighlightElement(columnBreakBox);

            base.DrawColumnBreakBox(columnBreakBox);
        }

        public override void DrawLineBreakBox(PlainTextBox lineBreakBox)
        {
            HighlightElement(lineBreakBox);

            base.DrawLineBreakBox(lineBreakBox);
        }

        public override void DrawNonBreakingHyphenBox(PlainTextBox nonBreakingHyphenBox)
        {
            HighlightElement(nonBreakingHyphenBox);

            base.DrawNonBreakingHyphenBox(nonBreakingHyphenBox);
        }

        public override void DrawPageBreakBox(PlainTextBox pageBreakBox)
        {
            HighlightElement(pageBreakBox);

            base.DrawPageBreakBox(pageBreakBox);
        }

        public override void DrawParagraphMarkBox(PlainTextBox paragraphMarkBox)
        {
            HighlightElement(paragraphMarkBox);

            base.DrawParagraphMarkBox(paragraphMarkBox);
        }

        public override void DrawSectionBreakBox(PlainTextBox sectionBreakBox)
        {
            HighlightElement(sectionBreakBox);

            base.DrawSectionBreakBox(sectionBreakBox);
        }

        public override void DrawSoftHyphenBox(PlainTextBox softHyphen)
        {
            HighlightElement(softHyphen);

            base.DrawSoftHyphenBox(softHyphen);
        }

        public override void DrawSpecialTextBox(PlainTextBox specialTextBox)
        {
            HighlightElement(specialTextBox);

            base.DrawSpecialTextBox(specialTextBox);
        }

        /// <summary>
        /// Lookup uses intersection, so a box partly inside a range still gets highlighted, but
        /// only over the characters that the range covers.
        /// </summary>
        private void HighlightElement(PlainTextBox element)
        {
            if (!this.IsHighlightingAllowed)
            {
                return;
            }

            var rangeAndBrush = GetRangeAndBrush(element.Range, true, false);

            if (rangeAndBrush == null)
            {
                return;
            }

            var selectionRange = rangeAndBrush.Item1;

            var selectionBrush = rangeAndBrush.Item2;

            if (selectionRange is null)
            {
                return;
            }

            if (selectionBrush is null)
            {
                return;
            }

            // The row's top and bottom give the fill the full line height rather than the glyph
            // box height.
            var parentRow = element.GetParentByType<LayoutRow>();

            if (parentRow is null)
            {
                return;
            }

            int top = parentRow.Bounds.Top;

            int bottom = parentRow.Bounds.Bottom;

            // When the matched range is exactly the box's own range, the whole box width is filled
            // without splitting it into characters.
            if (selectionRange.Equals(element.Range))
            {
                this.Canvas.FillRectangle(selectionBrush, Rectangle.FromLTRB(element.Bounds.Left, top, element.Bounds.Right, bottom));
            }
            else // Если range выделения таков, что часть текста выходит за пределы "бокса"
            {
                // Splits the box into per-character boxes to find the horizontal span of the
                // matched characters.
                CharacterBoxCollection characterBoxCollection = this.RichEditControl.DocumentLayout.Split(element);

                // Defaults to the first and last characters, which are kept when the range starts
                // before or ends after this box.
                CharacterBox min = characterBoxCollection[0];

                CharacterBox max = characterBoxCollection[characterBoxCollection.Count - 1];

                // Example: a box covering 10..19 with a matched range of start 14, length 3 sets
                // min to the character at 14 and max to the one ending at 17, so only characters
                // 14 to 16 are filled.
                foreach (var item in characterBoxCollection)
                {
                    if (item.Range.Start == selectionRange.Start)
                    {
                        min = item;
                    }

                    if (item.Range.Start + item.Range.Length == selectionRange.Start + selectionRange.Length)
                    {
                        max = item;
                    }
                }

                // Taking the minimum and maximum of both edges keeps the rectangle valid even when
                // the end character lies to the left of the start character.
                var xMin = Math.Min(min.Bounds.X, max.Bounds.X);

                var xMax = Math.Max(min.Bounds.Right, max.Bounds.Right);

                this.Canvas.FillRectangle(selectionBrush, Rectangle.FromLTRB(Math.Min(xMin, xMax), top, Math.Max(xMin, xMax), bottom));
            }
        }

        public override void DrawInlineDrawingObject(InlineDrawingObjectBox inlineDrawingObjectBox)
        {
            base.DrawInlineDrawingObject(inlineDrawingObjectBox);

            // The fill comes after the base call, so it is drawn over the picture and uses a
            // translucent brush so that the image stays visible.
            HighlightImageElement(inlineDrawingObjectBox);
        }

        public override void DrawInlinePictureBox(InlinePictureBox inlinePictureBox)
        {
            base.DrawInlinePictureBox(inlinePictureBox);

            HighlightImageElement(inlinePictureBox);
        }

        /// <summary>
        /// Returns true only when a fill was actually drawn; the table callers use that to suppress
        /// nested highlighting.
        /// </summary>
        private bool HighlightAtomicElement(RangedLayoutElement element)
        {
            if (!this.IsHighlightingAllowed)
            {
                return false;
            }

            // Containment rather than intersection: a row or cell is filled only when one
            // highlight range covers it entirely.
            var rangeAndBrush = GetRangeAndBrush(element.Range, false, false);

            if (rangeAndBrush == null)
            {
                return false;
            }

            var selectionRange = rangeAndBrush.Item1;

            var selectionBrush = rangeAndBrush.Item2;

            if (selectionRange is null)
            {
                return false;
            }

            if (selectionBrush is null)
            {
                return false;
            }

            this.Canvas.FillRectangle(selectionBrush, Rectangle.FromLTRB(element.Bounds.Left, element.Bounds.Top, element.Bounds.Right, element.Bounds.Bottom));

            return true;
        }

        private void HighlightImageElement(RangedLayoutElement element)
        {
            if (!this.IsHighlightingAllowed)
            {
                return;
            }

            // Containment lookup with the translucent flag, so GetBrush halves the color's alpha.
            var rangeAndBrush = GetRangeAndBrush(element.Range, false, true);

            if (rangeAndBrush == null)
            {
                return;
            }

            var selectionRange = rangeAndBrush.Item1;

            var selectionBrush = rangeAndBrush.Item2;

            if (selectionRange is null)
            {
                return;
            }

            if (selectionBrush is null)
            {
                return;
            }

            // Для image'ей разворачивать выделение - не требуется, так как оно и так "целиком" и нагладнее - изначально транслюсентное. 
            // Отдельный метод - чтобы вызывать для других целей

            this.Canvas.FillRectangle(selectionBrush, Rectangle.FromLTRB(element.Bounds.Left, element.Bounds.Top, element.Bounds.Right, element.Bounds.Bottom));
        }

        /// <summary>
        /// With isIntersect true, any overlap matches; with false, the highlight range must contain
        /// the element's range. Only the first matching range in the list is returned.
        /// </summary>
        private Tuple<FixedRange, RichEditBrush> GetRangeAndBrush(FixedRange range, bool isIntersect, bool isTranslucent)
        {
            if (this.RangesForHighlight != null && this.RangesForHighlight.Length>0)
            {
                FixedRange selectionRange = this.RangesForHighlight
                    .FirstOrDefault(r => isIntersect ? range.Intersect(r) : r.Contains(range));

                // A match in the primary list is returned even if its brush is null, so the
                // secondary list is not consulted in that case and callers then skip the fill.
                if (selectionRange != null)
                {
                    RichEditBrush selectionBrush = GetBrush(false, isTranslucent);

                    return new Tuple<FixedRange, RichEditBrush>(selectionRange, selectionBrush);
                }
            }

            if (this.AllRangesForHighlight != null && this.AllRangesForHighlight.Length>0)
            {
                FixedRange selectionRange = this.AllRangesForHighlight
                    .FirstOrDefault(r => isIntersect ? range.Intersect(r) : r.Contains(range));

                if (selectionRange != null)
                {
                    RichEditBrush selectionBrush = GetBrush(true, isTranslucent);

                    return new Tuple<FixedRange, RichEditBrush>(selectionRange, selectionBrush);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null for a default color; every caller treats a null brush as nothing to paint.
        /// </summary>
        private RichEditBrush GetBrush(bool isAllHighlight, bool isTranclucent)
        {
            var color = isAllHighlight ? this.AllHighlightColor : this.HighlightColor;

            if (color.IsDefault)
            {
                return null;
            }

            // Integer halving of alpha for translucent fills, for example 255 becomes 127 and 200
            // becomes 100; the RGB components are kept unchanged.
            return new RichEditBrush(System.Windows.Media.Color.FromArgb((byte)(color.Alpha / (isTranclucent ? 2 : 1)), color.Red, color.Green, color.Blue));
        }
    }
}
