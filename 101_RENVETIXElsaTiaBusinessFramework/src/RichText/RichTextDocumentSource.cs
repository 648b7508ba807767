/*
 * Turns a Word document read from a stream into a sequence of calls on a DocumentBuilder. Emit
 * loads the stream with Aspose.Words, accepts tracked revisions and refreshes list labels. It then
 * runs a table-span visitor and indexes each table by the first paragraph of its first cell.
 * Convert(NodeCollection) walks every paragraph in document order. When it reaches an indexed
 * paragraph it emits the whole table through Convert(AsposeTableInfo), which recurses into each
 * cell's paragraphs. ProcessedNodes, Node2Table, the CellPadding stack, the spacing and style-name
 * fields and ActiveHyperlink carry state across paragraphs and across that recursion.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Fonts;
using Aspose.Words.Lists;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Tables;

using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Shared;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using FontFamily = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontFamily;
using HorizontalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.HorizontalAlignment;
using ImageType = RENVETIX.ElsaTia.Common.Text.DocumentModel.ImageType;
using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;
using VerticalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment;


namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
    /// <summary>
    /// An <see cref="ISource"/> based on a Microsoft Office Word document.
    /// </summary>
    public sealed class RichTextDocumentSource : ISource
    {
        /// <summary>
        /// Stack of the paddings of the table cells currently being converted. A non-empty list
        /// means the current paragraph lies inside a cell, and the last entry belongs to the
        /// innermost cell. Entries are pushed just before a cell's paragraphs are converted and
        /// removed afterwards.
        /// </summary>
        private readonly List<TableCellPadding> CellPadding;

        /// <summary>
        /// Emit sets Position to 0 before loading, so the stream must support seeking.
        /// </summary>
        private readonly Stream DocStream;

        private readonly LoadOptions LoadOptions;

        /// <summary>
        /// Maps the first paragraph of a table's first cell to that table and its computed cell
        /// information. An entry is removed as soon as its table is emitted, so each table is
        /// emitted at most once.
        /// </summary>
        private readonly Dictionary<Node, AsposeTableInfo> Node2Table;

        /// <summary>
        /// Paragraphs and inline nodes that were already emitted. This is needed because the deep
        /// paragraph search also returns paragraphs that sit inside tables and shapes, and those
        /// are emitted through their container instead.
        /// </summary>
        private readonly HashSet<Node> ProcessedNodes;

        /// <summary>
        /// Receives a progress value and a message. The returned tasks are never awaited.
        /// </summary>
        private readonly Func<float, string, Task> ProgressCallback;

        /// <summary>
        /// Set when a hyperlink field starts. Convert(Run) closes the link after the next text run
        /// it emits and then clears this field.
        /// </summary>
        private FieldHyperlink ActiveHyperlink;

        /// <summary>
        /// Spacing-after, in points, held back from a paragraph that uses
        /// NoSpaceBetweenParagraphsOfSameStyle. The next paragraph without that option adds it to
        /// its own spacing-before and resets this to zero.
        /// </summary>
        private double LastParagraphSpacing;

        /// <summary>
        /// Style name of the previously converted body paragraph, used to detect runs of paragraphs
        /// with the same style.
        /// </summary>
        private string LastStyleName;

        static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Lower bound, in the units of TableCellInfo.Width, for the width of a single column when
        /// table columns are built.
        /// </summary>
        private static float MinimumTableCellWidth = 1;

        /// <summary>
        /// Gets or sets the target <see cref="System.Guid"/> version identifier for this document.
        /// </summary>
        public Guid TargetDocumentVersionId { get; set; }

        /// <summary>
        /// Gets the target document meta information.
        /// </summary>
        /// <value>
        /// The target document meta information.
        /// </value>
        public List<KeyValuePair<string, string>> TargetDocumentMetaInformation { get; }

        /// <summary>
        /// Adds a target document meta information.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="System.ArgumentNullException">Tdm name is empty or whitespace.</exception>
        public void AddTargetDocumentMetaInformation(string name, string value)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
            // Duplicate names are accepted and insertion order is kept. Emit passes the whole list
            // to StartDocument.
            TargetDocumentMetaInformation.Add(new KeyValuePair<string, string>(name, value));
        }

        /// <summary>
        /// Initializes a new <see cref="RichTextDocumentSource"/> object.
        /// </summary>
        /// <param name="docStream">The Microsoft® Office Word™ document <see cref="Stream"/>.</param>
        /// <param name="sourceFolder">The folder used to load Html linked resources.
        /// Might be <code>null</code> if the document stream given does not represent content coming from a Html file (e.g.: a file from a Fileshare or Dropbox).
        /// In such cases linked resources will not be resolved.</param>
        public RichTextDocumentSource(Stream docStream, string sourceFolder = null, Func<float, string, Task> progressCallback = null)
        {
            DocStream = docStream;
            LoadOptions = new LoadOptions();
            if (sourceFolder != null)
            {
                // Linked resources are resolved only when a source folder is given. Otherwise no
                // resource callback is installed.
                LoadOptions.ResourceLoadingCallback = new HtmlLinkedResourceLoadingCallback(sourceFolder);
            }
            Node2Table = new Dictionary<Node, AsposeTableInfo>();
            ProcessedNodes = new HashSet<Node>();
            // The default callback does nothing, so callers never need a null check before
            // invoking ProgressCallback.
            ProgressCallback = progressCallback ?? ((v, b) => { return Task.Run(() => { }); });
            CellPadding = new List<TableCellPadding>();
            TargetDocumentMetaInformation = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Emits the document represented as <see cref="ISource"/> using the <see cref="DocumentBuilder"/>.
        /// </summary>
        /// <param name="documentBuilder">The <see cref="DocumentBuilder"/>.</param>
        void ISource.Emit(DocumentBuilder documentBuilder)
        {
            Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));

            // The document is started before loading. If loading or conversion throws, EndDocument
            // is never reached. The load itself sits outside the try, so a load failure propagates
            // without the fatal log entry.
            documentBuilder.StartDocument(TargetDocumentVersionId, TargetDocumentMetaInformation);
                ProgressCallback.Invoke(1, "Loading document...");
                DocStream.Position = 0;
                var doc = new Aspose.Words.Document(DocStream, LoadOptions);
                try
                {
                    doc.WarningCallback = new HandleDocumentWarnings();
                    var fs = new FontSettings();
                    // Fallback fonts are used when the fonts a document names are not installed.
                    fs.FallbackSettings.LoadMsOfficeFallbackSettings();
                    doc.FontSettings = fs;

                    ProgressCallback.Invoke(1.5f, "Accepting revisions...");

                    // Accepting revisions makes tracked changes appear as final text before any
                    // content is read.
                    doc.AcceptAllRevisions();

                    ProgressCallback.Invoke(2, "Updating list labels...");

                    // Refreshes ListLabel.LabelString and LabelValue, which the list-item code in
                    // Convert reads.
                    doc.UpdateListLabels();

                    doc.ExpandOleObjects();

                    ProgressCallback.Invoke(2, "Analyzing table structure...");

                    var htmlTableSpanVisitor = new HtmlTableSpanVisitor(doc, ProgressCallback);

                    ProgressCallback.Invoke(4.5f, "Calculating table cell sizes...");
                    // The visitor fills Table2TableInfo with per-row cell information, including
                    // spans, widths and paddings, for every table it visits.
                    doc.Accept(htmlTableSpanVisitor);

                    ProgressCallback.Invoke(5, "Collecting table cell information...");
                    foreach (var t2ti in htmlTableSpanVisitor.Table2TableInfo)
                    {
                        var table = t2ti.Key;
                        var tableInfo = t2ti.Value;
                        var asposeTableInfo = new AsposeTableInfo { Table = table, TableInfo = tableInfo };

                        // The table's first paragraph is the trigger: the paragraph walk emits the
                        // whole table when it reaches it. A table with no such paragraph gets no
                        // entry, and its paragraphs are then converted as ordinary paragraphs.
                        var firstParagraph = table.FirstRow.FirstCell.FirstParagraph;
                        if (firstParagraph != null)
                        {
                            Node2Table[firstParagraph] = asposeTableInfo;
                        }
                    }


                    Log.Trace("Iterating over paragraphs...");

                    // The deep search also returns paragraphs inside tables, shapes, comments and
                    // headers or footers. Convert filters these by ancestry and by ProcessedNodes.
                    var paragraphs = doc.GetChildNodes(NodeType.Paragraph, true);

                    // Only this top-level call reports progress. The recursive calls for table
                    // cells pass false.
                    Convert(paragraphs, documentBuilder, true);
                }
                catch (Exception ex)
                {
                    Log.Fatal($"Something terrible has happened: {ex}");
                    // The exception is logged and rethrown, so EndDocument is skipped.
                    throw;
                }
                documentBuilder.EndDocument();

        }

        /// <summary>
        /// Converts a <see cref="NodeCollection"/> to the document model.
        /// </summary>
        /// <param name="paragraphs">The <see cref="Node"/>s.</param>
        /// <param name="documentBuilder">The <see cref="DocumentBuilder"/>.</param>
        /// <param name="showProgress">State of progress.</param>
        private void Convert(NodeCollection paragraphs, DocumentBuilder documentBuilder, bool showProgress = false)
        {
            var paragraphCount = (float)paragraphs.Count;
            var paragraphIndex = 0f;
            foreach (Node paragraphNode in paragraphs)
            {
                if (showProgress && paragraphCount > 1)
                {
                    // The progress value is the 1-based paragraph position as a percentage. With
                    // 200 paragraphs the first report is 0.5 and the last is 100. A collection
                    // with a single paragraph reports nothing.
                    var progress = ++paragraphIndex / paragraphCount * 100;
                    _ = ProgressCallback.Invoke(progress, $"Processing paragraph {paragraphIndex} / {paragraphCount}");
                }
                if (paragraphNode is Paragraph paragraph && !ProcessedNodes.Contains(paragraph))
                {
                    var parentNode = paragraph.ParentNode;
                    // Climbs to the root looking for a header or footer. Paragraphs found there
                    // are ignored entirely and are not added to ProcessedNodes.
                    while (parentNode != null && !(parentNode is HeaderFooter))
                    {
                        parentNode = parentNode.ParentNode;
                    }

                    if (!(parentNode is HeaderFooter))
                    {
                        //body paragraph

                        if (Node2Table.ContainsKey(paragraph))
                        {
                            var asposeTableInfo = Node2Table[paragraph];
                            // Removing the entry first means that reaching this paragraph again
                            // cannot emit the table a second time.
                            Node2Table.Remove(paragraph); // we do not need this entry again

                            Convert(asposeTableInfo, documentBuilder);

                            //we do not convert the tables a second time
                            var childNodes = asposeTableInfo.Table.GetChildNodes(NodeType.Paragraph, true);
                            if (childNodes != null && childNodes.Any())
                            {
                                // Marks every paragraph of the table, including those of nested
                                // tables, so that the outer walk skips them. The table conversion
                                // itself reaches these paragraphs through its own recursive
                                // Convert call.
                                ProcessedNodes.AddRange(childNodes);
                            }
                            continue;
                        }

                        ProcessedNodes.Add(paragraph);

                        var format = paragraph.ParagraphFormat;
                        // A non-empty paragraph with visible borders is wrapped in a table of its
                        // own so that the border is drawn. That table is closed after the
                        // paragraph's children have been emitted.
                        var wrapInTable = paragraph.HasChildNodes && format.Borders.IsVisible();
                        if (wrapInTable)
                        {
                            format.Borders.StartTable(format.Shading.BackgroundPatternColor, documentBuilder);
                        }

                        var paragraphStyle = paragraph.ExtractParagraphStyle();
                        var styleName = paragraph.ParagraphFormat.StyleName;
                        // Example: paragraph A in style "X" uses the option, with 6 pt before and
                        // 10 pt after. It keeps 6 pt before, gets 0 after, and
                        // LastParagraphSpacing becomes 10. Paragraph B, also "X" with the option,
                        // gets 0 and 0. Paragraph C, in another style without the option and with
                        // 4 pt before, gets 14 pt before, and the held spacing is reset.
                        if (paragraph.ParagraphFormat.NoSpaceBetweenParagraphsOfSameStyle)
                        {
                            LastParagraphSpacing = paragraphStyle.SpacingAfter.ToPoints();

                            // Only the first paragraph of a same-style sequence keeps its
                            // spacing-before. A null LastStyleName counts as a change of style.
                            if (LastStyleName == null || styleName != LastStyleName)
                            {
                                paragraphStyle = paragraphStyle.DeriveWithSpacing(paragraphStyle.SpacingBefore, Twip.Zero);
                            }
                            else
                            {
                                paragraphStyle = paragraphStyle.DeriveWithSpacing(Twip.Zero, Twip.Zero);
                            }
                        }
                        else if (LastParagraphSpacing > 0)
                        {
                            var spacingBefore = Twip.FromPoints(LastParagraphSpacing + paragraphStyle.SpacingBefore.ToPoints());
                            paragraphStyle = paragraphStyle.DeriveWithSpacing(spacingBefore, paragraphStyle.SpacingAfter);
                            LastParagraphSpacing = 0f; //reset now
                        }

                        // Recorded whether or not the option is set, so any change of style
                        // restarts the sequence.
                        LastStyleName = styleName;

                        // Inside a cell, the innermost padding is added on top of the spacing
                        // already adjusted above. Example: padding top 2 pt and spacing-before 6
                        // pt give 8 pt. The left value is passed as both the first and the third
                        // indent argument.
                        var isTableParagraph = CellPadding.Count > 0;
                        if (isTableParagraph)
                        {
                            var padding = CellPadding.Last();
                            var top = Twip.FromPoints(padding.Top + paragraphStyle.SpacingBefore.ToPoints());
                            var bottom = Twip.FromPoints(padding.Bottom + paragraphStyle.SpacingAfter.ToPoints());
                            var left = Twip.FromPoints(padding.Left + paragraphStyle.LeftIndent.ToPoints());
                            var right = Twip.FromPoints(padding.Right + paragraphStyle.RightIndent.ToPoints());
                            paragraphStyle = paragraphStyle.DeriveWithSpacing(top, bottom);
                            paragraphStyle = paragraphStyle.DeriveWithIndent(left, right, left);
                        }

                        // The list label's own font sets the character style of the label,
                        // separately from the text of the paragraph.
                        if (paragraph.IsListItem)
                        {
                            var listLabelFont = paragraph.ListLabel.Font;
                            var characterStyle = new CharacterStyle(paragraph.Document.ExtractFontFamily(listLabelFont), FontSize.FromPoints(listLabelFont.Size));

                            var listLevel = paragraph.ListFormat.ListLevel;

                            ListItem listItem;
                            var labelParts = GetNumberFormatParts(listLevel);
                            // Bullets and number formats with more than one part, such as
                            // multi-level labels, are emitted as unordered items that carry the
                            // literal label text computed by Aspose. Only single-part formats
                            // become ordered items with a number and a separator.
                            if (listLevel.NumberStyle == NumberStyle.Bullet || labelParts.Length > 1)
                            {
                                var label = paragraph.ListLabel.LabelString;

                                //process label string
                                var characterMapGroups = label.FindBulletCharacterMappings(listLabelFont);
                                // When the whole label maps to a single character group, those
                                // mapped characters replace the label and the font falls back to
                                // the inherited family, keeping only the size.
                                if (characterMapGroups.Count == 1)
                                {
                                    //if the sequence only contains one font mapping -> replace the bullet string
                                    label = new string(characterMapGroups.First().Chars.ToArray());
                                    characterStyle = new CharacterStyle(new FontFamily(GenericFont.Inherit), FontSize.FromPoints(listLabelFont.Size));
                                }

                                label = AddTrailingListSeparatorChar(listLevel, label);
                                listItem = new UnorderedListItem(label);
                            }
                            else
                            {
                                //numbered list
                                var listStyle = ToOrderedListStyle(listLevel.NumberStyle);
                                // LabelValue is the number Aspose computed for this item. The
                                // builder renders it in listStyle followed by the separator.
                                var index = paragraph.ListLabel.LabelValue;
                                var separator = ".";
                                // The separator is the text after the level placeholder. A format
                                // with no placeholder yields no parts, so "." is kept.
                                if (listLevel.NumberFormat != null && labelParts.Any())
                                {
                                    separator = labelParts.First();
                                }

                                // Trailing whitespace from the format is trimmed, and the level's
                                // tab or space is appended.
                                separator = AddTrailingListSeparatorChar(listLevel, separator);

                                listItem = new OrderedListItem(listStyle, index, separator);
                            }

                            documentBuilder.StartListParagraph(paragraphStyle, listItem, characterStyle);
                        }
                        else
                        {
                            documentBuilder.StartParagraph(paragraphStyle);
                        }

                        // From a FieldStart until its FieldSeparator or FieldEnd the field code is
                        // skipped. Nodes after the separator form the visible field result and are
                        // emitted normally.
                        var insideField = false;
                        foreach (var childNode in paragraph.GetChildNodes(NodeType.Any, false))
                        {
                            // Paragraphs inside comments are reached by the deep paragraph search.
                            // Within a cell their children are dropped here. Outside cells,
                            // Convert(Run) highlights them instead.
                            if (isTableParagraph && childNode.GetAncestor(NodeType.Comment) != null)
                            {
                                continue; // skip nodes of a table paragraph that reside inside a comment
                            }

                            if (childNode is FieldStart fieldStart)
                            {
                                if (fieldStart.FieldType == FieldType.FieldHyperlink)
                                {
                                    if (fieldStart.GetField() is FieldHyperlink hyperlinkField && hyperlinkField.Address != null)
                                    {
                                        ActiveHyperlink = hyperlinkField;
                                        // Only a hyperlink field with a non-null address opens a
                                        // link. Convert(Run) closes it after the first run it
                                        // emits, so only that run is inside the link.
                                        documentBuilder.StartHyperlink(hyperlinkField.Address);
                                        // Its field code, up to the separator, is skipped like any other.
                                        insideField = true;
                                        continue;
                                    }
                                }
                                insideField = true;
                                continue;
                            }
                            if (childNode is FieldSeparator || childNode is FieldEnd)
                            {
                                insideField = false; // the actual visible field is still to come, so skip the code/control characters
                                continue;
                            }
                            // The node right after a FieldStart is skipped too.
                            if (insideField || childNode.PreviousSibling is FieldStart)
                            {
                                continue; // skip the field codes as we do not support it
                            }
                            // Guards against emitting a node twice, because shapes report their
                            // inner paragraphs and tables mark theirs as processed.
                            if (ProcessedNodes.Contains(childNode))
                            {
                                continue;
                            }
                            ProcessedNodes.Add(childNode);

                            switch (childNode)
                            {
                                case ShapeBase shape:
                                    // The paragraphs inside the shape, such as text box content,
                                    // are marked so that the paragraph walk does not emit them
                                    // again as text.
                                    ProcessedNodes.AddRange(Convert(shape, documentBuilder));
                                    break;
                                case Run textRun:
                                    Convert(textRun, documentBuilder);
                                    break;
                            }
                        }

                        if (wrapInTable)
                        {
                            documentBuilder.EndTable();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the level's NumberFormat into parts. Each character with a code below 9 starts a
        /// new part, and the following characters are appended to it. Text before the first such
        /// character is dropped, because LastOrDefault is null then. Example: char 0, '.', char 1,
        /// '.' gives "." and "." (two parts), while '(' char 0 ')' gives just ")". Bullets always
        /// yield an empty array.
        /// </summary>
        private string[] GetNumberFormatParts(Aspose.Words.Lists.ListLevel listLevel)
        {
            var labelPartArrays = new List<List<char>>();
            if (listLevel.NumberStyle != NumberStyle.Bullet)
            {
                var numberFormat = listLevel.NumberFormat;
                for (var i = 0; i < numberFormat.Length; i++)
                {
                    var listFormatChar = numberFormat[i];
                    if (listFormatChar < 9) //string was split at <0x9 character -> move onto new part
                    {
                        labelPartArrays.Add(new List<char>());
                        continue;
                    }
                    labelPartArrays.LastOrDefault()?.Add(listFormatChar);
                }
            }
            var listLabels = labelPartArrays.Select((charColl) => { return new string(charColl.ToArray()); }).ToArray();
            return listLabels;
        }

        /// <summary>
        /// Any TrailingCharacter value other than Space, including Tab, appends a tab.
        /// </summary>
        private string AddTrailingListSeparatorChar(ListLevel listLevel, string label)
        {
            label = label.TrimEnd();

            switch (listLevel.TrailingCharacter)
            {
                case ListTrailingCharacter.Tab:
                    label += "\t";
                    break;
                case ListTrailingCharacter.Space:
                    label += " ";
                    break;
                default:
                    label += "\t";
                    break;
            }
            return label;
        }

        /// <summary>
        /// Converts an Aspose.Words.NumberStyle to an <see cref="RENVETIX.ElsaTia.Common.Text.DocumentModel.OrderedListStyle"/>.
        /// </summary>
        /// <param name="numberStyle">The <see cref="NumberStyle"/>.</param>
        /// <returns></returns>
        private static OrderedListStyle ToOrderedListStyle(NumberStyle numberStyle)
        {
            // Any number style without an explicit mapping falls back to decimal numbering.
            switch (numberStyle)
            {
                case NumberStyle.UppercaseLetter:
                    return OrderedListStyle.UpperAlpha;
                case NumberStyle.LowercaseLetter:
                    return OrderedListStyle.LowerAlpha;
                case NumberStyle.UppercaseRoman:
                    return OrderedListStyle.UpperRoman;
                case NumberStyle.LowercaseRoman:
                    return OrderedListStyle.LowerRoman;
                case NumberStyle.Arabic:
                default:
                    return OrderedListStyle.Decimal;
            }
        }

        /// <summary>
        /// Emits the shape as a single bitmap, optionally wrapped in a link. Returns the shape's
        /// descendant paragraphs so that the caller marks them as processed, even when no image
        /// could be produced.
        /// </summary>
        private IEnumerable<Node> Convert(ShapeBase shape, DocumentBuilder documentBuilder)
        {
            var processedNodes = new List<Node>();
            var wrapInHyperlink = shape.HRef.Length > 0;
            if (wrapInHyperlink)
            {
                documentBuilder.StartHyperlink(shape.HRef);
            }

            // ToArray takes a snapshot of the paragraphs to return, rather than keeping a live
            // node collection.
            var processedChildren = shape.GetChildNodes(NodeType.Paragraph, true).ToArray();
            processedNodes.AddRange(processedChildren);

            var imageStream = shape.BitmapImageStream(out ImageSize imageSize);
            var width = Twip.FromPixels(imageSize.WidthPixels);
            var height = Twip.FromPixels(imageSize.HeightPixels);
            // The image is emitted only when the stream has data and both pixel sizes convert to a
            // positive twip value. Otherwise only a warning is logged, and the link, if any, is
            // still opened and closed.
            if (imageStream.Length > 0 && width.Value > 0 && height.Value > 0)
            {
                documentBuilder.EmitImage(width, height, ImageType.Bitmap, () => imageStream);
            }
            else
            {
                Log.Warn("Could not render shape '" + shape.Name + "' as image.");
            }
            if (wrapInHyperlink)
            {
                documentBuilder.EndHyperlink();
            }
            return processedNodes;
        }

        private void Convert(Aspose.Words.Run textRun, DocumentBuilder documentBuilder)
        {
            // A run directly followed by a form field is not emitted.
            if (textRun.NextSibling is FormField)
            {
                return; // skip the FormField within a Run
            }

            // Line breaks become U+2028, which breaks the line inside the paragraph. Page breaks
            // become "\n", which breaks the paragraph.
            var text = textRun.Text
                .Replace(ControlChar.LineBreak, "\u2028") // text breaker
                .Replace(ControlChar.PageBreak, "\n"); // paragraph breaker 
            if (textRun.Font.AllCaps)
            {
                //this is part of the style of the creation not the content
                text = text.ToUpper();
            }
            CharacterStyle style = textRun.ExtractCharacterStyle();
            // Text inside a comment is kept but marked with a fixed highlight background and bold
            // weight, keeping its original text colour.
            if (textRun.GetAncestor(NodeType.Comment) != null)
            {
                style = style.Derive(
                    style.Color,
                    Color.FromHex("7FFFFB00"));
                style = style.Derive(FontStyle.Bold);
            }

            var direction = textRun.Font.Bidi ? Direction.RightToLeft : Direction.LeftToRight;
            // Small caps are handed to a dedicated builder method instead of changing the text,
            // unlike AllCaps above.
            if (textRun.Font.SmallCaps)
            {
                documentBuilder.EmitTextRunSmallCaps(style, text, direction);
            }
            else
            {
                documentBuilder.EmitTextRun(style, text, direction);
            }

            // Closes a link opened by a hyperlink FieldStart after this first run of its result.
            if (ActiveHyperlink != null)
            {
                documentBuilder.EndHyperlink();
                ActiveHyperlink = null;
            }
        }

        private void Convert(AsposeTableInfo asposeTableInfo, DocumentBuilder documentBuilder)
        {
            var table = asposeTableInfo.Table;

            HorizontalAlignment horizontalAlignment;
            // A relative horizontal alignment, as used by floating tables, takes precedence over
            // the table's own Alignment. Unknown values map to left.
            if (table.RelativeHorizontalAlignment != Aspose.Words.Drawing.HorizontalAlignment.None)
            {
                switch (table.RelativeHorizontalAlignment)
                {
                    case Aspose.Words.Drawing.HorizontalAlignment.Center:
                        horizontalAlignment = HorizontalAlignment.Centered;
                        break;
                    case Aspose.Words.Drawing.HorizontalAlignment.Right:
                        horizontalAlignment = HorizontalAlignment.Right;
                        break;
                    case Aspose.Words.Drawing.HorizontalAlignment.Left:
                    default:
                        horizontalAlignment = HorizontalAlignment.Left;
                        break;
                }
            }
            else
            {
                switch (table.Alignment)
                {
                    case TableAlignment.Center:
                        horizontalAlignment = HorizontalAlignment.Centered;
                        break;
                    case TableAlignment.Right:
                        horizontalAlignment = HorizontalAlignment.Right;
                        break;
                    case TableAlignment.Left:
                    default:
                        horizontalAlignment = HorizontalAlignment.Left;
                        break;
                }
            }

            var tableStyle = new TableStyle(horizontalAlignment);

            //this is a weird solution, but it uses the generated cellinformation table to calculate the actual cell with ...
            var tableInfo = asposeTableInfo.TableInfo;
            List<TableCellInfo> firstRow = new List<TableCellInfo>();
            // The row with the most cells in the visitor's information defines the columns. On a
            // tie the earlier row wins.
            foreach (List<TableCellInfo> tRow in tableInfo.Rows)
            {
                if (tRow.Count > firstRow.Count)
                {
                    firstRow = tRow;
                }
            }

            var columnCount = new List<TableColumnDefinition>();
            foreach (TableCellInfo c in firstRow)
            {
                // A spanning cell's width is split evenly among the columns it covers. Example:
                // width 120 with ColumnSpan 3 gives 40 per column and adds three identical
                // definitions. A value below MinimumTableCellWidth, such as 0.5, is raised to 1.
                // Auto-width values are multiplied by 10 and read as millimetres, and all others
                // are read as points.
                var width1 = c.Width / c.ColumnSpan;
                if (width1 < MinimumTableCellWidth)
                {
                    Log.Warn($"Cell width too small ({width1} < {MinimumTableCellWidth}) , using minimum value.");
                    width1 = MinimumTableCellWidth;
                }
                var newColumnWidth = new TableColumnDefinition(c.AutoWidth ? Twip.FromMillimeters(width1 * 10f) : Twip.FromPoints(width1));

                for (var i = 0; i < c.ColumnSpan; i++)
                {
                    columnCount.Add(newColumnWidth);
                }
            }

            //detect if the ENTIRE table has uniform borders
            var hasUniformBorders = true;
            var borderWidth = 0d;
            // A colour value of 1 marks that no border colour has been recorded yet.
            Color borderColor = Color.FromValue(1);
            foreach (Row r in table.Rows.OfType<Row>())
            {
                foreach (var borders in r.Cells.OfType<Aspose.Words.Tables.Cell>().Select(cell => cell.CellFormat.Borders))
                {
                    var borderCollection = new[] { borders.Left, borders.Right, borders.Top, borders.Bottom };
                    foreach (var border in borderCollection)
                    {
                        if (border.LineWidth.IsZero() || border.LineStyle == LineStyle.None)
                        {
                            hasUniformBorders = false;
                            break;
                        }

                        if (borderWidth.IsZero())
                        {
                            borderWidth = border.LineWidth;
                        }
                        else if (borderWidth.NotTheLeastEqual(border.LineWidth))
                        {
                            hasUniformBorders = false;
                            break;
                        }

                        var currentBorderColor = Color.FromValue(border.Color.ToArgb());
                        if (borderColor.Value == 1)
                        {
                            borderColor = currentBorderColor;
                        }
                        else if (borderColor.Value != currentBorderColor.Value)
                        {
                            hasUniformBorders = false;
                            break;
                        }
                    }
                    if (!hasUniformBorders)
                    {
                        break;
                    }
                }
                if (!hasUniformBorders)
                {
                    break;
                }
            }
            // With uniform borders, one single-line border is built from the shared width and
            // colour. Otherwise each cell's own borders are used further down.
            var tableBorder = hasUniformBorders
                ? new Border(Twip.FromPoints(borderWidth), BorderStyle.Single, borderColor)
                : Border.None;

            // Negative left indents are clamped to 0. The right indent comes from DistanceRight.
            tableStyle = tableStyle.DeriveWithIndent(
                Twip.FromPoints(Math.Max(0, table.LeftIndent)),
                Twip.FromPoints(table.DistanceRight));

            documentBuilder.StartTable(tableStyle, columnCount);

            // This is the index of the last row, used to decide which row draws the bottom border.
            var rowCount = table.Rows.OfType<Row>().Count() - 1;
            foreach (Row r in table.Rows.OfType<Row>())
            {
                var rowIndex = table.Rows.IndexOf(r);
                // Rows for which the visitor recorded no information are not emitted.
                if (rowIndex >= tableInfo.Rows.Count)
                {
                    continue;
                }

                var tableRow = tableInfo.Rows[rowIndex];
                documentBuilder.StartTableRow();
                var lastRow = (rowIndex == rowCount);
                var cellIndex = 0;
                var cellCount = r.Cells.OfType<Aspose.Words.Tables.Cell>().Count() - 1;
                foreach (var cell in r.Cells.OfType<Aspose.Words.Tables.Cell>())
                {
                    // Vertically merged continuation cells are skipped without advancing
                    // cellIndex. This way cellIndex counts only emitted cells and stays aligned
                    // with the entries of the visitor's row, where RowSpan stands for the merge.
                    if (cell.CellFormat.VerticalMerge == CellMerge.Previous) //this cell is a duplicate cell
                    {
                        continue;
                    }

                    if (cellIndex >= tableRow.Count)
                    {
                        continue;
                    }

                    var cellInfo = tableRow[cellIndex];
                    var cellBackground = cell.CellFormat.Shading.BackgroundPatternColor;

                    VerticalAlignment align;
                    switch (cell.CellFormat.VerticalAlignment)
                    {
                        case CellVerticalAlignment.Top:
                            align = VerticalAlignment.Top;
                            break;
                        case CellVerticalAlignment.Bottom:
                            align = VerticalAlignment.Bottom;
                            break;
                        case CellVerticalAlignment.Center:
                        default:
                            align = VerticalAlignment.Middle;
                            break;
                    }

                    TableCellStyle cellStyle;
                    if (hasUniformBorders)
                    {
                        var lastCell = (cellIndex == cellCount);
                        // Each cell draws its left and top borders. Only the last cell draws a
                        // right border and only the last row draws a bottom border, so shared
                        // edges are not doubled.
                        cellStyle = new TableCellStyle(align, tableBorder, tableBorder,
                            lastCell ? tableBorder : Border.None,
                            lastRow ? tableBorder : Border.None,
                            Color.FromValue(cellBackground.ToArgb()));
                    }
                    else
                    {
                        cellStyle = cell.CellFormat.Borders.ExtractCellStyle(cellBackground, align);
                    }

                    try
                    {
                        // Pushing the padding makes every paragraph converted for this cell add it
                        // to its spacing and indents. Nested tables inside the cell are handled by
                        // the same recursion, because their first paragraphs are still in
                        // Node2Table.
                        CellPadding.Add(cellInfo.Padding);

                        documentBuilder.StartTableCell(cellStyle, cellInfo.ColumnSpan, cellInfo.RowSpan);

                        Convert(cell.GetChildNodes(NodeType.Paragraph, true), documentBuilder);

                        CellPadding.Remove(cellInfo.Padding);
                    }
                    catch (Exception e)
                    {
                        // A failing cell is logged and skipped, and the remaining cells and rows
                        // are still emitted.
                        Log.Error("Could not start table cell, " + e.Message);
                    }
                    cellIndex++;
                }
            }

            documentBuilder.EndTable();
        }

        /// <summary>
        /// Pairs an Aspose table with the cell information the span visitor computed for it.
        /// Instances are stored in Node2Table.
        /// </summary>
        private class AsposeTableInfo
        {
            public Table Table;
            public TableInfo TableInfo;
        }
    }
}
