/*
 * Turns the generator's callbacks into a flat string of space-separated tokens, appended to a
 * StringBuilder the caller supplies. Most structural elements emit an opening token and a matching
 * "/X" closing token. An opening token may be prefixed by a braced list of style values that
 * differ from the defaults. Text runs are quoted and followed by their run ID. The paragraph
 * direction is stored when a paragraph starts and applied to later text runs. List paragraphs
 * share a running list identifier: StartDocument resets it, and StartParagraph or a non-list item
 * clears it. The bookmark callbacks throw NotSupportedException.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    /// <summary>
    /// Destination that produces an encoded text string.
    /// </summary>
    public sealed class EncodedDestination : IDestination
    {
        #region Private Members

        /// <summary>
        /// Shared by all instances; each trace call below is guarded by IsTraceEnabled, so the
        /// arguments are not formatted when tracing is off.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The action that emits the text.
        /// </summary>
        private readonly System.Action<string> _emitAction;

        /// <summary>
        ///  Indicates whether the paragraph is right-to-left.
        /// </summary>
        private bool isParagraphRightToLeft;

        /// <summary>
        /// The text list identifier to indicate that the document is not currently in a text list.
        /// </summary>
        private const int NoTextList = -1;

        /// <summary>
        ///  Identifies the text list that the document is currently in or
        /// <see cref="NoTextList"/> if the document is not currently in a text list.
        /// </summary>
        private int CurrentTextListIdentifier;

        /// <summary>
        /// Identifies the next available text list identifier.
        /// </summary>
        private int NextTextListIdentifier;

        /// <summary>
        /// The last <see cref="ListItem"/> that was emitted. Tracking this is necessary to determine when we should
        /// start a new text list vs. when we can emit into an existing text list.
        /// </summary>
        private ListItem LastListItem;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new <see cref="EncodedDestination"/> instance that generates its output in the given
        /// <paramref name="stringBuilder"/>.
        /// </summary>
        /// <param name="stringBuilder">The string builder.</param>
        public EncodedDestination(StringBuilder stringBuilder)
        {
            // The builder is checked before it is captured, because the emit closure below is the
            // only place that uses it.
            Contract.RequiresNotNull(stringBuilder, nameof(stringBuilder));

            // The closure puts a single space before every token except the first, so tokens stay
            // separated. For example, emitting "P", "'Hi'3" and "/P" into an empty builder gives
            // "P 'Hi'3 /P".
            _emitAction = (text) =>
            {
                // Will surround text with spaces, but it does not matter when later removing multiple whitespaces
                if (stringBuilder.Length > 0)
                    stringBuilder.Append(' ');

                stringBuilder.Append(text);
            };
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Emits a string.
        /// </summary>
        /// <param name="text">The text string.</param>
        private void Emit(string text)
        {
            // Every token from every callback passes through this one delegate, so separator
            // handling lives only in the closure.
            _emitAction(text);
        }

        #endregion

        #region IDestination Members

        /// <summary>
        /// Upstream services are not consulted; the output depends only on the callback arguments.
        /// </summary>
        void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
        {
        }

        void IDestination.StartDocument(IDocument document)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            // Initialize the text list tracking members
            CurrentTextListIdentifier = NoTextList;
            // List identifiers are numbered per document, so the first list in each document gets
            // identifier 0.
            NextTextListIdentifier = 0;
        }

        void IDestination.EndDocument(IDocument document)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);
        }

        /// <summary>
        /// Styles are not registered up front; each paragraph or run writes its own non-default
        /// values inline through the Options helpers.
        /// </summary>
        void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
        {
        }

        void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
        {
        }

        void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
        {
        }

        void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
        {
        }

        void IDestination.StartParagraph(IParagraph paragraph)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            // Stop the current text list, if any, because we have started a new paragraph
            CurrentTextListIdentifier = NoTextList;
            // LastListItem is cleared as well, so the next list paragraph is compared against
            // nothing and opens a new list, even if its item would have continued the previous
            // one.
            LastListItem = null;

            // Stored so that EmitTextRun can add direction marks to every run until another
            // paragraph or list paragraph changes it.
            isParagraphRightToLeft = paragraph.ParagraphStyle.Direction == Direction.RightToLeft;

            var paragraphOptions = OptionsFromParagraphStyle(paragraph.ParagraphStyle);
            // A paragraph with default style emits "P". One whose spacing after is 240, different
            // from the default, emits "{A240}P".
            Emit(paragraphOptions + "P");
        }

        void IDestination.EndParagraph(IParagraph paragraph)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            Emit("/P");
        }

        void IDestination.StartListParagraph(IListParagraph listParagraph)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            // Unlike StartParagraph, this does not reset list tracking, so consecutive list
            // paragraphs can continue the same list.
            isParagraphRightToLeft = listParagraph.ParagraphStyle.Direction == Direction.RightToLeft;

            var paragraphOptions = OptionsFromParagraphStyle(listParagraph.ParagraphStyle);

            var listItemText = listParagraph.ListItemText;
            // The options for the list label's character style go between the list type letter and
            // the quoted label text.
            var textOptions = OptionsFromCharacterStyle(listItemText.CharacterStyle);

            var listItem = listParagraph.ListItem;

            if (Log.IsTraceEnabled)
            {
                Log.Trace("ListItem: {ListItemGetTypeFullName}", listItem.GetType().FullName);
            }

            // Only these two item kinds produce a list token; any other kind falls to the else
            // branch, which emits nothing here.
            if (listItem is UnorderedListItem || listItem is OrderedListItem)
            {
                /* Our model here is that every (consecutive) paragraph that belongs
                 * to a text list is a member of one and the same of text list and that
                 * it can be identified by its identifier.
                 */
                var isStartingNewList = CurrentTextListIdentifier == NoTextList;
                // A list also restarts when the previous item exists but its IsSubsequentItem
                // rejects this item, for example a numbering or style change between adjacent list
                // paragraphs.
                var isDiscontinuousList = LastListItem != null && !LastListItem.IsSubsequentItem(listItem);

                if (Log.IsTraceEnabled)
                {
                    Log.Trace("{IsStartingNewListName}: {IsStartingNewList}, {IsDiscontinuousListName}: {IsDiscontinuousList}",
                        nameof(isStartingNewList), isStartingNewList, nameof(isDiscontinuousList), isDiscontinuousList);
                }

                if (isStartingNewList || isDiscontinuousList)
                {
                    var startingItemNumber = 1;
                    if (listItem is OrderedListItem first)
                    {
                        startingItemNumber = first.Value;
                    }

                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace("{StartingItemNumberName}: {StartingItemNumber}", nameof(startingItemNumber), startingItemNumber);
                    }

                    // Post-increment: the current list takes the old value and the counter
                    // advances, so successive new lists get 0, 1, 2 and so on.
                    CurrentTextListIdentifier = NextTextListIdentifier++;
                }

                var textListIdentIer = CurrentTextListIdentifier;

                // Recorded after the continuity check, so the next list paragraph is compared
                // against this item.
                LastListItem = listItem;

                if (listItem is UnorderedListItem unordered)
                {
                    string listTypeMark;
                    var itemText = unordered.Text;
                    // The list mark depends only on the first character of the bullet text. An
                    // empty Text makes Substring throw ArgumentOutOfRangeException.
                    var firstByte = itemText.Substring(0, 1);
                    // The four known bullet glyphs map to their own letters; any other first
                    // character maps to "F".
                    switch (firstByte)
                    {
                        default:
                            listTypeMark = "F";
                            break;
                        case "•":
                            listTypeMark = "D";
                            break;
                        case "◦":
                            listTypeMark = "C";
                            break;
                        case "▪":
                            listTypeMark = "S";
                            break;
                        case "▫":
                            listTypeMark = "B";
                            break;
                    }
                    // Doubled braces are literal braces in the interpolated string. A "•" bullet
                    // in list 2 gives "{D 2}", and with default paragraph options, label options
                    // "{Z12}" and run ID 7 the full token is "L {D 2}U{Z12}'•'7".
                    string listOption = $"{{{listTypeMark} {textListIdentIer}}}";

                    /* The options 'paragraphOptions' always need to be present so that all paragraph text
                     * lines can be aligned */
                    Emit(paragraphOptions + "L " + listOption + "U" + textOptions + "'" + itemText + "'" + listItemText.RunId);
                }
                else
                {
                    // The cast cannot fail, because the outer condition admits only unordered or
                    // ordered items and the unordered case has already been handled.
                    var item = (OrderedListItem)listItem;

                    string listTypeMark;
                    // Number and any style not listed below both fall to the default "N".
                    switch (item.Style)
                    {
                        default: /* OrderedListStyle.Number */
                            listTypeMark = "N";
                            break;
                        case OrderedListStyle.NumberWithLeadingZero:
                            listTypeMark = "Z";
                            break;
                        case OrderedListStyle.LowerAlpha:
                            listTypeMark = "a";
                            break;
                        case OrderedListStyle.UpperAlpha:
                            listTypeMark = "A";
                            break;
                        case OrderedListStyle.LowerRoman:
                            listTypeMark = "r";
                            break;
                        case OrderedListStyle.UpperRoman:
                            listTypeMark = "R";
                            break;
                    }

                    var listItemValue = item.Value;
                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace("{ListItemValueName}: {ListItemValue}", nameof(listItemValue), listItemValue);
                    }

                    // Ordered lists also carry the item's value. For example, the third item of
                    // list 0 with plain numbering gives "{N 0 3}".
                    string listOption = $"{{{listTypeMark} {textListIdentIer} {listItemValue}}}";

                    /* If the number (value) contains a delimiter, it must be a single character value and is the one from the
                     * numbering definition preceding the actual (first) number (value) */
                    var itemText = item.Text;
                    var suffix = item.Suffix;
                    // The suffix is taken as the trailing part of the item text, and a "|" marks
                    // where it starts. Text "3." with suffix "." gives prefix "3" and "3|.". A
                    // suffix longer than the text makes Substring throw.
                    var prefixLength = itemText.Length - suffix.Length;
                    var prefix = itemText.Substring(0, prefixLength);
                    var formattedItemText = prefix + "|" + suffix;

                    /* The options 'paragraphOptions' always need to be present so that all paragraph text
                     * lines can be aligned */
                    Emit(paragraphOptions + "L " + listOption + "O" + textOptions + "'" + formattedItemText + "'" + listItemText.RunId);
                }
            }
            else
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("No unordered or ordered list item");
                }

                // Stop the current text list, if any, because we have encountered an item that is not an (un-)ordered list item
                CurrentTextListIdentifier = NoTextList;
                LastListItem = null;
            }
        }

        void IDestination.EndListParagraph(IListParagraph listParagraph)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            // Written for every list paragraph, including those whose item kind produced no
            // opening "L" token.
            Emit("/L");
        }

        void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{NextParagraphRunId}", nextParagraphRun.RunId);

            // The direction comes from the enclosing paragraph, so runs after this point inherit
            // it.
            isParagraphRightToLeft = paragraph.ParagraphStyle.Direction == Direction.RightToLeft;

            var textOptions = OptionsFromCharacterStyle(nextParagraphRun.CharacterStyle);

            // A continuation run writes only its options and ID, with no text. For example, run 5
            // at 10 pt gives "{Z10}N5" when 10 pt is not the default.
            Emit(textOptions + "N" + nextParagraphRun.RunId);
        }

        void IDestination.StartTable(ITable table)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            // Widths are joined in column order. Columns of 2000 and 3000 give "{2000 3000}T", and
            // a table with no column definitions gives "{}T".
            var columnWidths = table.ColumnDefinitions.Select(definition => definition.Width.Value);
            var columnWidthsOption = string.Join(" ", columnWidths);

            Emit("{" + columnWidthsOption + "}" + "T");
        }

        void IDestination.EndTable(ITable table)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(string.Empty);

            Emit("/T");
        }

        void IDestination.StartTableRow(ITableRow row)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{RowRowIndex}", row.RowIndex);

            // The row index follows the letter directly, so row 0 gives "R0".
            Emit($"R{row.RowIndex}");
        }

        void IDestination.EndTableRow(ITableRow row)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{RowRowIndex}", row.RowIndex);

            Emit("/R");
        }

        void IDestination.StartTableCell(ITableCell cell)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("column {CellColumnIndex}", cell.ColumnIndex);

            var spanOptions = string.Empty;
            var rowSpan = cell.RowSpan;
            var columnSpan = cell.ColumnSpan;
            // Span options appear only when a span exceeds 1. A cell spanning two rows in column 0
            // gives "{2 1}C0", and a plain cell gives "C0".
            if (rowSpan > 1 || columnSpan > 1)
                spanOptions = $"{{{rowSpan} {columnSpan}}}";

            Emit(spanOptions + "C" + cell.ColumnIndex);
        }

        void IDestination.EndTableCell(ITableCell cell)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("column {CellColumnIndex}", cell.ColumnIndex);

            Emit("/C");
        }

        void IDestination.MergedTableCell(IMergedTableCell cell)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("column {CellColumnIndex}", cell.ColumnIndex);

            // The merged cell lists its spans, the row and column where the merge starts, and its
            // own row and column, in that order, inside one braced group before "M".
            Emit($"{{{cell.RowSpan} {cell.ColumnSpan} {cell.StartRow.RowIndex} {cell.StartColumnIndex} {cell.Row.RowIndex} {cell.ColumnIndex}}}M");
        }

        void IDestination.SkippedTableCell(ISkippedTableCell cell)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("column {CellColumnIndex}", cell.ColumnIndex);

            // A skipped cell records only its position, as row then column.
            Emit($"{{{cell.Row.RowIndex} {cell.ColumnIndex}}}S");
        }

        void IDestination.EmitTextRun(ITextRun textRun)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{TextRunId} '{TextRunText}'", textRun.RunId, textRun.Text);

            var textOptions = OptionsFromCharacterStyle(textRun.CharacterStyle);

            var formattedText = textRun.Text;
            if (isParagraphRightToLeft)
            {
                // U+200F (right-to-left mark) goes before the text and U+200E (left-to-right mark)
                // after it, so the run reads right to left without affecting what follows.
                formattedText = '\u200f' + formattedText + '\u200e';
            }

            // The quoted text is followed directly by the run ID. Run 12 with text abc and default
            // style gives "'abc'12".
            Emit(textOptions + "'" + formattedText + "'" + textRun.RunId);
        }

        void IDestination.EmitImage(IImageRun imageRun)
        {
            // The width and height values are written in the order width then height, both in the
            // unit the trace message labels as twips.
            var widthTwips = imageRun.Width.Value;
            var heightTwips = imageRun.Height.Value;

            if (Log.IsTraceEnabled)
                Log.Trace("{ImageRunId} [{WidthTwips}×{HeightTwips} tw]", imageRun.RunId, widthTwips, heightTwips);

            Emit($"{{{widthTwips} {heightTwips}}}I{imageRun.RunId}");
        }

        void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{HyperlinkStartId} <{HyperlinkHref}>", hyperlink.StartRunId, hyperlink.Href);

            // The href is placed between angle brackets directly after the start run ID.
            Emit($"H{hyperlink.StartRunId}<{hyperlink.Href}>");
        }

        void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{HyperlinkStartId}", hyperlink.StartRunId);

            Emit($"/H");
        }

        void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{BookmarkRangeStartId} ({BookmarkRangeBookmarkId})", bookmarkRange.StartRunId, bookmarkRange.BookmarkId);

            // Bookmark ranges have no encoding here; the trace runs first, then generation stops
            // with NotSupportedException.
            throw new System.NotSupportedException();
        }

        void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{BookmarkRangeEndId} ({BookmarkRangeBookmarkId})", bookmarkRange.EndRunId, bookmarkRange.BookmarkId);

            throw new System.NotSupportedException();
        }

        void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{BookmarkRangeId} ({BookmarkRangeBookmarkId})", bookmarkRange.RunId, bookmarkRange.BookmarkId);

            throw new System.NotSupportedException();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses options from the paragraph style.
        /// </summary>
        /// <param name="paragraphStyle">The paragraph style.</param>
        /// <returns>Text with options or an empty text if there are no options.</returns>
        private static string OptionsFromParagraphStyle(ParagraphStyle paragraphStyle)
        {
            // Each property is compared with ParagraphStyle.Default, and only differing ones are
            // added, always in the order A, B, D, F, G, L, R, S, U. Spacing before 120 plus a
            // non-default alignment whose enum value is 2 gives "{B120 G2}".
            var options = new System.Collections.Generic.List<string>();
            ParagraphStyle defaultStyle = ParagraphStyle.Default;

            // Spacing after
            var spacingAfter = paragraphStyle.SpacingAfter.Value;
            if (spacingAfter != defaultStyle.SpacingAfter.Value)
            {
                options.Add($"A{spacingAfter}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default spacing after: {SpacingAfterValue} tw", spacingAfter);
            }

            // Spacing before
            var spacingBefore = paragraphStyle.SpacingBefore.Value;
            if (spacingBefore != defaultStyle.SpacingBefore.Value)
            {
                options.Add($"B{spacingBefore}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default spacing before: {SpacingBeforeValue} tw", spacingBefore);
            }

            // Direction
            var direction = paragraphStyle.Direction;
            if (direction != defaultStyle.Direction)
            {
                // Direction and alignment are written as their numeric enum values, not their
                // names.
                options.Add($"D{(int)direction}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default direction: {Direction}", direction);
            }

            // First line indent
            var firstLineIndent = paragraphStyle.FirstLineIndent.Value;
            if (firstLineIndent != defaultStyle.FirstLineIndent.Value)
            {
                options.Add($"F{firstLineIndent}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default first-line indent: {FirstLineIndentValue} tw", firstLineIndent);
            }

            // Alignment
            var alignment = paragraphStyle.Alignment;
            if (alignment != defaultStyle.Alignment)
            {
                options.Add($"G{(int)alignment}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default alignment: {Alignment}", alignment);
            }

            // Left indent
            var leftIndent = paragraphStyle.LeftIndent.Value;
            if (leftIndent != defaultStyle.LeftIndent.Value)
            {
                options.Add($"L{leftIndent}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default left indent: {LeftIndentValue} tw", leftIndent);
            }

            // Right indent
            var rightIndent = paragraphStyle.RightIndent.Value;
            if (rightIndent != defaultStyle.RightIndent.Value)
            {
                options.Add($"R{rightIndent}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default right indent: {RightIndentValue} tw", rightIndent);
            }

            // Line spacing
            var lineSpacing = paragraphStyle.LineSpacing;
            if (lineSpacing != defaultStyle.LineSpacing)
            {
                var lines = lineSpacing.Lines;
                // Line spacing is compared as a whole value, but only its Lines count is written.
                options.Add($"S{lines}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default line spacing: {LineSpacingValue} lines", lines);
            }

            // Default tab stop spacing
            var tabStop = paragraphStyle.DefaultTabStopSpacing.Value;
            if (tabStop != defaultStyle.DefaultTabStopSpacing.Value)
            {
                options.Add($"U{tabStop}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default tab stop spacing: {DefaultTabStopSpacingValue} tw", tabStop);
            }

            // With nothing different from the defaults no braces are emitted, so callers can
            // prepend the result unconditionally.
            if (options.Count == 0)
            {
                return string.Empty;
            }

            var alloptions = string.Join(" ", options);
            return "{" + alloptions + "}";
        }

        /// <summary>
        /// Parses options from the character style.
        /// </summary>
        /// <param name="characterStyle">The text style.</param>
        /// <returns>Text with options or an empty text if there are no options.</returns>
        private static string OptionsFromCharacterStyle(CharacterStyle characterStyle)
        {
            // Font size is the only character property encoded. A 14 pt run gives "{Z14}" when 14
            // pt is not the default size, and an empty string otherwise.
            var options = new System.Collections.Generic.List<string>();
            CharacterStyle defaultStyle = CharacterStyle.Default;

            // Font size
            var fontSize = characterStyle.FontSize;
            if (fontSize != defaultStyle.FontSize)
            {
                var points = fontSize.Points;
                options.Add($"Z{points}");

                if (Log.IsTraceEnabled)
                    Log.Trace("Non-default font size: {Points} pt", points);
            }

            if (options.Count == 0)
            {
                return string.Empty;
            }

            var alloptions = string.Join(" ", options);
            return "{" + alloptions + "}";
        }

        #endregion
    }
}
