using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Shared;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using ElsaTia.Common.Text;
    using ElsaTia.Common.Text.DocumentModel;
    using ElsaTia.Common.Text.Generation;
    using ElsaTia.Common.Text.Shared;
    using Google.Protobuf.Collections;
    using Internal;
    using Model;
    using NLog;
    using Sources.Internal;
    using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal;
    using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;

    /// <summary>Converts a DocumentModel IDocument object to an AttributedString object.</summary>
    public class AttributedStringDestination : IDestination
    {
        private const string DefaultLanguage = "en";

        private static readonly ILogger Log = LogManager.GetCurrentClassLogger();

        private readonly IAssetProvider AssetProvider;

        private readonly IProgress<int> ParagraphProgress;

        private readonly AttributedStringBuilder AttributedStringBuilder;

        private readonly List<AttributedStringTable> TableStack;

        private readonly List<TextTableBlock> TextTableBlockStack;

        // These are set at start of each new paragraph and used by EmitTextRun() and EmitImage().

        /// <summary>The paragraph being emitted.</summary>
        private IParagraph CurrentParagraph;

        private int CurrentParagraphNumber;

        /// <summary>The last run to emit to be applied to the paragraph mark at the end of the paragraph.</summary>
        private ITextRun LastTextRun;

        private string CurrentHyperlink;

        /// <summary>
        /// The current TextList, for sources that support multiple list levels. This will be <see langword="null"/>
        /// when a list item occurs without a preceding list item in the same document flow (e.g. after a heading).
        /// The Model instance is passed to Attributes.
        /// </summary>
        private TextList CurrentTextList;

        /// <summary>Used for generating distinct text list identifiers within a document.</summary>
        private int NextTextListIdentifier;

        private ListItem LastListItem;

        /// <summary>Create an AttributedStringDestination instance which will write to the given AttributedStringBuilder.</summary>
        public AttributedStringDestination(AttributedStringBuilder attributedStringBuilder, IAssetProvider assetProvider, IProgress<int> paragraphProgress = null)
        {
            Contract.RequiresNotNull(attributedStringBuilder, nameof(attributedStringBuilder));
            Contract.RequiresNotNull(assetProvider, nameof(assetProvider));
            AttributedStringBuilder = attributedStringBuilder;
            AssetProvider = assetProvider;
            ParagraphProgress = paragraphProgress;
            TableStack = new List<AttributedStringTable>();
            TextTableBlockStack = new List<TextTableBlock>();
        }

        private static bool IsDetailedTraceEnabled = false;

        /// <summary>Provides the document writer's upstream context.</summary>
        public void SetUpstreamContext(IUpstreamContext upstreamContext)
        {
        }

        #region Document Hierarchy

        /// <summary>Indicates the document is starting.</summary>
        public void StartDocument(IDocument document)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // List identifiers start again at 0 for every document, so the identifiers are
            // distinct only within a single document.
            NextTextListIdentifier = 0;
        }

        /// <summary>Indicates the document is ending.</summary>
        public void EndDocument(IDocument document)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // Every StartTable must have been matched by an EndTable by now. Otherwise cell
            // content is still buffered in a table and not in the builder.
            Contract.RequiresEqual(0, TableStack.Count);

            // Do not include a trailing paragraph mark U+000A (\n) in the AttributedString, as this
            // is considered an added (empty) paragraph and breaks table attribute algorithms.
            RemoveLastNewlineIfNeeded();
        }

        #endregion

        #region Styles Stack

        /// <summary>Registers a paragraph style for future use.</summary>
        public void RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
        {
        }

        /// <summary>Registers a character style for future use.</summary>
        public void RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
        {
        }

        /// <summary>Registers a table style for future use.</summary>
        public void RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
        {
        }

        /// <summary>Registers a table cell style for future use.</summary>
        public void RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
        {
        }

        #endregion

        #region Paragraphs and Text Runs

        /// <summary>Indicates a new paragraph is starting.</summary>
        public void StartParagraph(IParagraph paragraph)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            CurrentParagraph = paragraph;
            // An ordinary paragraph breaks the list flow. The next list paragraph therefore starts
            // a new TextList with its own identifier.
            CurrentTextList = null;
            LastListItem = null;
            CurrentTable?.StartNewParagraph();
        }

        /// <summary>Indicates a new paragraph is ending.</summary>
        public void EndParagraph(IParagraph paragraph)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // The pre-increment makes the reported numbers start at 1 and rise by one for each
            // completed paragraph, list paragraphs included.
            ParagraphProgress?.Report(++CurrentParagraphNumber);
        }

        /// <summary>Indicates a new list paragraph is starting.</summary>
        public void StartListParagraph(IListParagraph listParagraph)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            CurrentParagraph = listParagraph;
            CurrentTable?.StartNewParagraph();

            var listItem = listParagraph.ListItem;
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("ListItem: {ListItemGetTypeFullName}", listItem.GetType().FullName);
            }

            if (listItem is UnorderedListItem || listItem is OrderedListItem)
            {
                // A new TextList is created either when no list is in progress or when the item
                // does not follow on from the previous item. Otherwise, consecutive items share
                // one TextList so that the numbering continues.
                var isStartingNewList = CurrentTextList is null;
                var isDiscontinuousList = LastListItem is not null && !LastListItem.IsSubsequentItem(listItem);
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace(
                    "{IsStartingNewListName}: {IsStartingNewList}, " +
                    "{IsDiscontinuousListName}: {IsDiscontinuousList}",
                    nameof(isStartingNewList), isStartingNewList,
                    nameof(isDiscontinuousList), isDiscontinuousList);
                }

                if (isStartingNewList || isDiscontinuousList)
                {
                    var startingItemNumber = 1;
                    if (listItem is OrderedListItem orderedListItem)
                    {
                        // An ordered list starts numbering from the item's own value, so a list
                        // that begins at 5 keeps that start. Unordered lists always start at 1.
                        startingItemNumber = orderedListItem.Value;
                    }

                    if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                    {
                        Log.Trace(
                            "{StartingItemNumberName}: {StartingItemNumber}",
                            nameof(startingItemNumber), startingItemNumber);
                    }

                    // The post-increment gives each new TextList the next free identifier within
                    // the document.
                    CurrentTextList = TextListForListItem(listItem, startingItemNumber, NextTextListIdentifier++);
                }

                LastListItem = listItem;
            }
            else
            {
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("No unordered or ordered list item");
                }

                // Any other kind of list item ends the current list. A list item after it starts a
                // fresh TextList.
                CurrentTextList = null;
                LastListItem = null;
            }

            // The marker text is emitted as a run of its own, using the list item's character
            // style. Language and direction are passed as null, so no Language attribute is added.
            var plainText = listParagraph.ListItemTextForAttributedString().Item1;
            var listItemTextRun = listParagraph.ListItemText;
            var attributes = GenerateAttributes(
                CurrentParagraph,
                listItemTextRun.CharacterStyle,
                null,
                null,
                CurrentTextList);
            AppendText(
                plainText,
                attributes);

            // The marker run is remembered so that, if no text run follows, the paragraph mark
            // inherits the marker's style.
            LastTextRun = listItemTextRun;
        }

        /// <summary>Indicates a new list paragraph is ending.</summary>
        public void EndListParagraph(IListParagraph listParagraph)
        {
            ParagraphProgress?.Report(++CurrentParagraphNumber);
        }

        /// <summary>Emit the next paragraph run to be applied to the paragraph mark of a paragraph.</summary>
        public void EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("{NextParagraphRunId}", nextParagraphRun.RunId);
            }

            // Here, the plainText \n assumes attributes from the last text run preceding it, such as the preceding CharacterStyle.
            var characterStyle = LastTextRun?.CharacterStyle ?? CharacterStyle.Default;
            var language = LastTextRun?.Language ?? DefaultLanguage;
            var attributes = GenerateAttributes(
                CurrentParagraph,
                nextParagraphRun.CharacterStyle ?? characterStyle,
                nextParagraphRun.Language ?? language,
                nextParagraphRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight,
                CurrentTextList);
            AppendText(
                "\n",
                attributes);
        }

        #endregion

        #region Tables

        /// <summary>Indicates a new table is starting.</summary>
        public void StartTable(ITable table)
        {
            // Note: Closing each table here allows the detection of "detached tables", i.e. those
            // that are reported after the last text run in the document, which are otherwise missed.
            AttributedStringBuilder.FlushIfNeeded();

            // Table IDs are 1-based and follow the count of tables the builder already holds, so
            // the ID must be computed before this table's TextTable is registered.
            var tableId = AttributedStringBuilder.TextTableCount() + 1;
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("{TableId}", tableId);
            }

            // If this is a nested table, append a placeholder U+FEFF ZERO WIDTH NO-BREAK SPACE as the first character of the first cell
            if (CurrentTable is not null)
            {
                // For a nested table, the parent table returns the buffered text that must go into
                // the builder before the nested table's content. A null result means there is
                // nothing to append.
                var mainTableAttributedString = CurrentTable?.StartNestedTable();
                if (mainTableAttributedString is not null)
                {
                    AttributedStringBuilder.Append(mainTableAttributedString);
                    if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                    {
                        Log.Trace("New length: {AttributedStringLength}", AttributedStringBuilder.Length());
                    }
                }
            }

            // Push/pop of nested tables into the AttributedStringBuilder happens in AttributedStringTable.
            var attributedStringTable = new AttributedStringTable(table, tableId, TextTableBlockStack);
            // Pushing the table makes it CurrentTable, so the AppendText, AppendImage and cell
            // calls that follow go to its buffer and not straight into the builder.
            TableStack.Add(attributedStringTable);

            // Table alignments other than centered or right, including any unknown value, map to
            // left.
            var alignment = table.TableStyle.Alignment switch
            {
                HorizontalAlignment.Centered => TextAlignment.Center,
                HorizontalAlignment.Right => TextAlignment.Right,
                _ => TextAlignment.Left
            };

            var textTable = new TextTable()
            {
                LeftIndent = (float)table.TableStyle.LeftIndent.ToPoints(),
                MaxColumns = table.ColumnDefinitions.Count,
                Alignment = alignment,
            };

            // It is not possible in Attribute to set AttributedString on AttributedString, so this has
            // to be passed via the out-of-band AttributedStringBuilder table map instead.
            AttributedStringBuilder.SetTextTableForId(textTable, tableId);
        }

        /// <summary>Indicates the current table is ending.</summary>
        public void EndTable(ITable table)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // The innermost table is popped first. Then the parent, which is now current again, is
            // told that the nested table ended.
            TableStack.RemoveAt(TableStack.Count - 1);
            CurrentTable?.EndNestedTable();
        }

        /// <summary>Indicates a new table row is starting.</summary>
        public void StartTableRow(ITableRow row)
        {
        }

        /// <summary>Indicates the previous table row is ending.</summary>
        public void EndTableRow(ITableRow row)
        {
        }

        /// <summary>Indicates the start of a new table cell.</summary>
        public void StartTableCell(ITableCell cell)
        {
            // Cells reported with no open table are ignored, and no block is pushed for them.
            if (CurrentTable is not null)
            {
                var textTableBlock = TextTableBlockForTableCell(
                    cell,
                    CurrentTable.Table,
                    CurrentTable.TableId);
                // The block is pushed so that tables nested in this cell can see the chain of
                // enclosing cells. EndTableCell pops it.
                TextTableBlockStack.Add(textTableBlock);
                CurrentTable.StartNewCell(textTableBlock);
            }
        }

        /// <summary>Indicates the end of the previous table cell.</summary>
        public void EndTableCell(ITableCell cell)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "row {CellRowIndex}, column {CellColumnIndex}",
                    cell.Row.RowIndex, cell.ColumnIndex);
            }

            // Note that any paragraphs inside the cell need their plain text, attributes, etc. buffered until the table cell ends,
            // so that the cell type can be determined and the correct plain text control characters and attributes applied.
            // This is necessary since the cell contents could contain more than one paragraph.
            var attributedString = CurrentTable?.EndCell();
            if (attributedString is not null)
            {
                AttributedStringBuilder.Append(attributedString);
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("New length: {AttributedStringLength}", AttributedStringBuilder.Length());
                }
            }

            // The guard keeps an unmatched EndTableCell from throwing on an empty stack.
            if (TextTableBlockStack.Count > 0)
            {
                TextTableBlockStack.RemoveAt(TextTableBlockStack.Count - 1);
            }
        }

        /// <summary>Indicates a merged (blocker) table cell.</summary>
        public void MergedTableCell(IMergedTableCell cell)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "row {CellRowIndex}, column {CellColumnIndex} (no-op)",
                    cell.Row.RowIndex, cell.ColumnIndex);
            }

            // Behavior is handled via RowSpan and ColumnSpan in AttributedStringTable.EndCell
        }

        /// <summary>Indicates a skipped table cell.</summary>
        public void SkippedTableCell(ISkippedTableCell cell)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "row {CellRowIndex}, column {CellColumnIndex} (no-op)",
                    cell.Row.RowIndex, cell.ColumnIndex);
            }

            // Behavior is handled via RowSpan and ColumnSpan in AttributedStringTable.EndCell
        }

        #endregion

        #region Inline Elements

        /// <summary>Emits a text run.</summary>
        public void EmitTextRun(ITextRun textRun)
        {
            var text = textRun.Text;
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("{TextRunId} '{Text}'", textRun.RunId, text);
            }

            var attributes = GenerateAttributes(
                CurrentParagraph,
                textRun.CharacterStyle,
                textRun.Language,
                textRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight,
                CurrentTextList);
            AppendText(
                text,
                attributes);

            LastTextRun = textRun;
        }

        /// <summary>Emits an image run.</summary>
        public void EmitImage(IImageRun imageRun)
        {
            string urlString;
            var path = imageRun.ImageData.GetPath();
            // A file path is turned into a URI string. Otherwise, the image bytes go to the asset
            // provider, which returns the URL.
            if (path is not null)
            {
                urlString = new Uri(path).ToString();
            }
            else
            {
                var stream = imageRun.ImageData.GetData();
                urlString = AssetProvider.GetUrlForImage(stream);
            }

            // An image with no URL is skipped without a trace, and nothing is appended in its
            // place.
            if (urlString is null)
            {
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("Failed to get URL for image");
                }

                return;
            }

            // Casting to int truncates the pixel sizes, so 99.9 px becomes 99.
            var width = (int)imageRun.Width.ToPixels();
            var height = (int)imageRun.Height.ToPixels();
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "{ImageRunId} [{WidthPx}×{HeightPx} px] <{UrlString}>",
                    imageRun.RunId, width, height, urlString);
            }

            var image = new Image()
            {
                UrlString = urlString,
                Width = width,
                Height = height,
            };
            // An image has no style of its own, so it takes the style, language and direction of
            // the last text run, or the defaults if there was none.
            var attributes = GenerateAttributes(
                CurrentParagraph,
                LastTextRun?.CharacterStyle ?? CharacterStyle.Default,
                LastTextRun?.Language ?? DefaultLanguage,
                LastTextRun is null ? Direction.LeftToRight : LastTextRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight,
                CurrentTextList);
            AppendImage(image, attributes);
        }

        /// <summary>Indicates the start of a hyperlink.</summary>
        public void StartHyperlink(IHyperlinkStart hyperlink)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("{HyperlinkStartRunId} <{HyperlinkHref}>", hyperlink.StartRunId, hyperlink.Href);
            }

            // Only one hyperlink is tracked. Nested starts overwrite the href, and any end clears
            // it.
            CurrentHyperlink = hyperlink.Href;
        }

        /// <summary>Indicates the end of a hyperlink.</summary>
        public void EndHyperlink(IHyperlinkEnd hyperlink)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("{HyperlinkStartRunId}", hyperlink.StartRunId);
            }

            CurrentHyperlink = null;
        }

        /// <summary>Indicates the start of a bookmark range.</summary>
        public void StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "{BookmarkRangeStartRunId} ({BookmarkRangeBookmarkId})",
                    bookmarkRange.StartRunId, bookmarkRange.BookmarkId);
            }
        }

        /// <summary>Indicates the end of the previous bookmark range.</summary>
        public void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "{BookmarkRange.EndRunId} ({BookmarkRange.BookmarkId})",
                    bookmarkRange.EndRunId, bookmarkRange.BookmarkId);
            }
        }

        /// <summary>Indicates an isolated, collapsed bookmark range.</summary>
        public void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(
                    "{BookmarkRangeRunId} ({BookmarkRangeBookmarkId})",
                    bookmarkRange.RunId, bookmarkRange.BookmarkId);
            }
        }

        #endregion

        private void RemoveLastNewlineIfNeeded()
        {
            // This works on the builder's finished string, so it must run after every append,
            // which is why EndDocument calls it last.
            var attributedString = AttributedStringBuilder.FinalAttributedString();
            var lastSubstring = attributedString.Substrings.Count > 0 ? attributedString.Substrings.Last() : null;
            if (lastSubstring is null)
            {
                return;
            }

            var plainText = lastSubstring.PlainText;
            var plainTextLength = plainText.Length;
            var lastIndex = plainTextLength - 1;
            // This returns unless the last character of the last substring is a newline. An empty
            // PlainText gives -1 < -1, which is false, so the code would go on with lastIndex at
            // -1.
            if (plainText.LastIndexOf("\n", StringComparison.Ordinal) < lastIndex)
            {
                return;
            }

            // If the substring containing the last newline is from a table, it must be retained
            foreach (var attribute in lastSubstring.Attributes)
            {
                var tableBlocks = attribute.ParagraphStyle?.TextTableBlocks;
                if (tableBlocks is { Count: > 0 })
                {
                    if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                    {
                        Log.Trace("Inside table, keeping last newline: '{PlainText}'", plainText);
                    }

                    return;
                }
            }

            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("Outside table, removing last newline: '{PlainText}'", plainText);
            }

            // This removes only the final newline character. Earlier newlines in the same
            // substring are kept.
            lastSubstring.PlainText = plainText.Remove(lastIndex);
            // A substring left with no text is dropped entirely, so that no run of zero length
            // with attributes remains. The index used is that of the last substring.
            if (lastSubstring.PlainText.Length == 0)
            {
                var secondToLastIndex = attributedString.Substrings.Count - 1;
                attributedString.Substrings.RemoveAt(secondToLastIndex);
            }

            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("New length: {AttributedStringLength}", attributedString.Length());
            }
        }

        #region Model

        /// <summary>Create a new TextList for the given ListItem.</summary>
        private static TextList TextListForListItem(ListItem listItem, int startingItemNumber, int listIdentifier)
        {
            string markerFormat;
            // Any item that is not unordered is cast to OrderedListItem. Callers must pass only
            // these two kinds, or the cast throws.
            if (listItem is UnorderedListItem unorderedListItem)
            {
                markerFormat = MarkerFormatForUnorderedListItem(unorderedListItem);
            }
            else
            {
                markerFormat = MarkerFormatForOrderedListItem((OrderedListItem)listItem);
            }

            return new TextList()
            {
                MarkerFormat = markerFormat,
                StartingItemNumber = startingItemNumber,
                Identifier = listIdentifier,
            };
        }

        /// <summary>Generate the MarkerFormat for an UnorderedListItem.</summary>
        private static string MarkerFormatForUnorderedListItem(UnorderedListItem unorderedListItem)
        {
            var listItemText = unorderedListItem.Text;
            // The first character picks the bullet keyword. Substring throws on empty Text, so the
            // Text must hold at least one character.
            var symbol = listItemText.Substring(0, 1);
            var result = symbol switch
            {
                "\u25E6" => MarkerFormatKeyword.NumberingSpecifier("circle"), // ◦
                    "\u25AA" => MarkerFormatKeyword.NumberingSpecifier("square"), // ▪
                    "\u25AB" => MarkerFormatKeyword.NumberingSpecifier("box"), // ▫
                    "\u2022" => MarkerFormatKeyword.NumberingSpecifier("disc"), // •
                    _ => symbol,
            };

            var numberingSpecifier = result;
            // When the first character was a bullet, it is removed so that the rest of the text
            // follows the specifier. Trailing tabs are dropped.
            if (result.Length > 0)
            {
                listItemText = listItemText.Substring(1);
            }

            listItemText = listItemText.TrimEnd('\t');

            return numberingSpecifier + listItemText;
        }

        /// <summary>Generate the MarkerFormat for an OrderedListItem.</summary>
        private static string MarkerFormatForOrderedListItem(OrderedListItem orderedListItem)
        {
            var numberingValue = orderedListItem.Style switch
            {
                OrderedListStyle.DecimalLeadingZero => MarkerFormatKeyword.NumberingSpecifier(
                        "decimal-leading-zero"), // 01234
                    OrderedListStyle.LowerLatin => MarkerFormatKeyword.NumberingSpecifier("lower-alpha"), // abcd
                    OrderedListStyle.UpperLatin => MarkerFormatKeyword.NumberingSpecifier("upper-alpha"), // ABCD
                    OrderedListStyle.LowerRoman => MarkerFormatKeyword.NumberingSpecifier("lower-roman"), // ivxl
                    OrderedListStyle.UpperRoman => MarkerFormatKeyword.NumberingSpecifier("upper-roman"), // IVXL
                    OrderedListStyle.Decimal => MarkerFormatKeyword.NumberingSpecifier("decimal"), // 1234
                    _ => MarkerFormatKeyword.NumberingSpecifier("decimal"),
            };

            // Trailing tabs are stripped from the suffix, so "." followed by a tab becomes ".".
            var ordinalIndicator = orderedListItem.Suffix.TrimEnd('\t');

            return numberingValue + ordinalIndicator;
        }

        #endregion

        /// <summary>
        /// The innermost open table, or null when no table is open.
        /// </summary>
        private AttributedStringTable CurrentTable =>
            TableStack.Count > 0 ? TableStack.Last() : null;

        private static TextTableBlock TextTableBlockForTableCell(ITableCell tableCell, ITable table, int tableId)
        {
            var tableCellStyle = tableCell.TableCellStyle;

            var borders = new List<Model.Border>();
            var leftRightCellBorderTotalWidth = 0.0F;

            var borderMap = new Dictionary<Side, ElsaTia.Common.Text.DocumentModel.Border>()
            {
                [Side.LeftSide] = tableCellStyle.ExplicitLeftBorder,
                [Side.RightSide] = tableCellStyle.ExplicitRightBorder,
                [Side.TopSide] = tableCellStyle.ExplicitTopBorder,
                [Side.BottomSide] = tableCellStyle.ExplicitBottomBorder,
            };
            foreach (var sideBorder in borderMap)
            {
                var side = sideBorder.Key;
                var border = sideBorder.Value;
                if (border.Style != BorderStyle.None)
                {
                    var color = border.Color;
                    // Border widths are rounded to whole points and never drop below 1 pt, so a
                    // hairline border of 0.25 pt still takes 1 pt and is counted in the cell width
                    // below.
                    var width = (float)Math.Max(1, Math.Round(border.Width.ToPoints()));
                    borders.Add(new Model.Border()
                    {
                        Side = side,
                        Color = color.IsDefault ? "FF7F7F7F" : color.ArgbHexNoPrefix, // Medium gray
                        Width = width,
                    });

                    // Only the left and right borders reduce the horizontal space, so top and
                    // bottom borders are not added to the width sum.
                    if (side == Side.LeftSide || side == Side.RightSide)
                    {
                        leftRightCellBorderTotalWidth += width;
                    }
                }
            }

            // Sums the widths of the columns this cell spans, taking this cell's own left plus
            // right border width off each column and giving back the border width taken off the
            // previous column. Example: two spanned columns of 100 pt and 80 pt with borders of 1
            // pt on each side give 100 - 2 = 98 and 80 - 2 + 2 = 80, for a total of 178 pt.
            double tableColumnTotalWidth = 0;
            double previousTableCellRightBorderWidth = 0;
            // ColumnIndex + ColumnSpan must not exceed ColumnDefinitions.Count, or the indexer
            // throws.
            for (var i = tableCell.ColumnIndex; i < tableCell.ColumnIndex + tableCell.ColumnSpan; i++)
            {
                var currentCellWidth = Math.Round(
                    table.ColumnDefinitions[i].Width.ToPoints() - leftRightCellBorderTotalWidth +
                    previousTableCellRightBorderWidth);
                tableColumnTotalWidth += currentCellWidth;
                previousTableCellRightBorderWidth = leftRightCellBorderTotalWidth;
            }

            var textTableBlock = new TextTableBlock()
            {
                TableId = tableId,
                Row = tableCell.Row.RowIndex,
                Column = tableCell.ColumnIndex,
                RowSpan = tableCell.RowSpan,
                ColumnSpan = tableCell.ColumnSpan,
                Width = (float)tableColumnTotalWidth,
                Borders = { borders },
            };
            // The background color is set only when it is not the default, which leaves the field
            // unset for cells without their own background.
            if (tableCellStyle.Background != RENVETIX.ElsaTia.Common.Text.DocumentModel.Color.Default)
            {
                textTableBlock.BackgroundColor = tableCellStyle.Background.ArgbHexNoPrefix;
            }

            return textTableBlock;
        }

        // Internal Constructs

        /// <summary>
        /// Appends text with the given PlainText attributes to the current AttributedString.
        /// <para>If the current paragraph is in a table, buffers the plain text, until the paragraph ends, so it can be grouped with other paragraph text for the current table cell.</para>
        /// </summary>
        private void AppendText(string text, IReadOnlyCollection<Model.Attribute> attributes)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("'{Text}' ({TextLength} CU)", text, text.Length);
            }

            // While any table is open, all content goes into the current cell's buffer, and the
            // table writes it to the builder when the cell ends.
            if (CurrentTable is not null)
            {
                CurrentTable.AppendToCurrentCell(text, attributes);
            }
            else
            {
                AttributedStringBuilder.Append(text, attributes);
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("New length: {AttributedStringLength}", AttributedStringBuilder.Length());
                }
            }
        }

        /// <summary>
        /// Appends an image with the given attributes to the current AttributedString or buffer.
        /// <para>If the current paragraph is in a table, buffers the image, until the paragraph ends, so it can be grouped with other paragraph text for the current table cell.</para>
        /// </summary>
        private void AppendImage(Image image, IReadOnlyCollection<Model.Attribute> attributes)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("Image: {Image}", image);
            }

            if (CurrentTable is not null)
            {
                CurrentTable.AppendToCurrentCell(image, attributes);
            }
            else
            {
                AttributedStringBuilder.Append(image, attributes);
                if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("New length: {AttributedStringLength}", AttributedStringBuilder.Length());
                }
            }
        }

        /// <summary>Generates CharacterStyle, ParagraphStyle, Language and Link attributes for the given paragraph and language.</summary>
        private RepeatedField<Model.Attribute> GenerateAttributes(IParagraph paragraph, CharacterStyle characterStyle, string language, Direction? direction, TextList textList = null)
        {
            if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // With no current paragraph, the result is null and the text is appended without
            // attributes.
            if (paragraph is null)
            {
                return null;
            }

            var attributes = characterStyle.PortableTextAttributes();
            attributes.Add(new Model.Attribute()
            {
                ParagraphStyle = PortableExtensions.PortableParagraphStyle(paragraph, direction, textList),
            });
            // The default language is never written out, so runs in "en" carry no Language
            // attribute.
            if (language is not null && !language.Equals(DefaultLanguage))
            {
                attributes.Add(new Model.Attribute() { Language = language });
            }

            // Every run emitted between StartHyperlink and EndHyperlink gets the Link attribute.
            if (CurrentHyperlink is not null)
            {
                attributes.Add(new Model.Attribute() { Link = CurrentHyperlink, });
            }

            return attributes;
        }
    }
}
