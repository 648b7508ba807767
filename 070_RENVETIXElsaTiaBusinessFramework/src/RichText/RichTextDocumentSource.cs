/*
 * Converts a word-processing document read from a stream, loaded with Aspose.Words, into calls on
 * a DocumentBuilder: paragraphs, list items, hyperlinks, shape images, text runs and tables. It
 * also gathers the document's comments into Comments. Emit prepares the document by accepting
 * revisions, updating list labels and running HtmlTableSpanVisitor for table layout. It then maps
 * each table's first paragraph to that table's info and walks every paragraph through Convert.
 * Tables recurse into Convert for each cell's paragraphs. ProcessedNodes keeps nodes from being
 * emitted twice, and CellPadding holds the padding of the cells currently open. CommentExtractors,
 * together with LastRunId, tie comment ranges to the run ids the builder returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Loading;
using Aspose.Words.Markup;
using Aspose.Words.Tables;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using ControlChar = Aspose.Words.ControlChar;
using Row = Aspose.Words.Tables.Row;
using HorizontalAlignment = Aspose.Words.Drawing.HorizontalAlignment;
using Node = Aspose.Words.Node;
using Table = Aspose.Words.Tables.Table;
using Direction = RENVETIX.ElsaTia.Common.Text.DocumentModel.Direction;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;
using DocumentModel = RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Shared = RENVETIX.ElsaTia.Common.Text.Shared;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText;

/// <summary>
/// Implements ISource. Conversion happens in Emit, so the stream and settings given before that
/// call decide the output.
/// </summary>
public sealed class RichTextDocumentSource : ISource
{
    /// <summary>
    /// Pairs an Aspose table with the layout information HtmlTableSpanVisitor computed for it.
    /// </summary>
    private class AsposeTableInfo
    {
        public Table Table;
        public TableInfo TableInfo;
    }

    /// <summary>
    /// Stack of the paddings of the table cells being converted, innermost last. An entry is pushed
    /// before a cell's paragraphs are converted and removed afterwards, so nested tables stack
    /// their paddings.
    /// </summary>
    private readonly List<Shared.TableCellPadding> CellPadding;
    /// <summary>
    /// Lower bound for a column width. It is applied before the value is turned into a Twip, so it
    /// is in whatever unit the cell width uses.
    /// </summary>
    private const float MinimumTableCellWidth = 1.0f;

    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Rewound to position 0 before loading, so the stream must be seekable.
    /// </summary>
    private readonly Stream DocStream;

    private readonly LoadOptions LoadOptions;

    /// <summary>
    /// Keyed by the first paragraph of a table's first cell, because the paragraph walk is the only
    /// point where tables are met. The entry is removed when the table is converted, so each table
    /// is emitted once.
    /// </summary>
    private readonly Dictionary<Aspose.Words.Node, AsposeTableInfo>
        Node2Table = new Dictionary<Aspose.Words.Node, AsposeTableInfo>();

    /// <summary>
    /// Nodes already emitted or deliberately skipped: table paragraphs, text inside shapes and
    /// smart tag runs. This keeps the deep paragraph walk from emitting them a second time.
    /// </summary>
    private readonly HashSet<Aspose.Words.Node> ProcessedNodes = new HashSet<Aspose.Words.Node>();

    /// <summary>
    /// Receives a percentage and a message. The returned Task is never awaited.
    /// </summary>
    private readonly Func<float, string, Task> ProgressCallback;

    public List<CommentInfo> Comments { get; }

    /// <summary>
    /// Set when a hyperlink field with an address opens a link. The next text run that is converted
    /// closes the link and clears this field.
    /// </summary>
    private FieldHyperlink ActiveHyperlink;

    /// <summary>
    /// Comment extractors keyed by comment id. An entry is created when a range start is met, and
    /// every converted run then updates all open entries. ProcessCommentNode removes the entry, so
    /// later runs no longer extend that comment.
    /// </summary>
    private readonly Dictionary<int, CommentExtractor>
        CommentExtractors = new Dictionary<int, CommentExtractor>();

    /// <summary>
    /// Space-after, in points, carried over from a paragraph with
    /// NoSpaceBetweenParagraphsOfSameStyle. The next paragraph without that flag adds it to its
    /// space-before and resets it.
    /// </summary>
    private double LastParagraphSpacing;

    /// <summary>
    /// Style name of the previous body paragraph, used to detect runs of paragraphs sharing one
    /// style.
    /// </summary>
    private string LastStyleName;
    /// <summary>
    /// Set when Emit catches an exception during conversion. The builder still receives
    /// EndDocument, so the output may be partial.
    /// </summary>
    public bool ExceptionOccurred = false;

    /// <summary>
    /// Groups comments that share a TextRange, each paired with its creation time so the group can
    /// be ordered.
    /// </summary>
    private readonly Dictionary<TextRange, List<Tuple<CommentInfo, DateTime>>>
        CommentToMerge = new Dictionary<TextRange, List<Tuple<CommentInfo, DateTime>>>();

    /// <summary>
    /// Filled while a parent comment's text is built, so a reply is skipped only if its parent was
    /// handled first.
    /// </summary>
    private readonly List<int> ChildComments = new(); // this is used to ignore child comments (replies), they are part of the parent comment.

    /// <summary>
    /// Set in Emit. When it is Odt, all comment range tracking and comment extraction is skipped.
    /// </summary>
    private LoadFormat SourceDocumentFormat;
    /// <summary>
    /// Id the builder returned for the last emitted run or image, starting at 1. Comments with no
    /// range markers, and comments right after an image, are anchored to it.
    /// </summary>
    private int LastRunId;

    /// <summary>
    /// Passed to StartDocument when Emit begins.
    /// </summary>
    public Guid TargetDocumentVersionId { get; set; }

    public List<KeyValuePair<string, string>> TargetDocumentMetaInformation { get; }

    /// <summary>
    /// Entries must be added before Emit to reach StartDocument. Duplicate names are kept because
    /// the storage is a list of pairs, and the value is not checked.
    /// </summary>
    public void AddTargetDocumentMetaInformation(string name, string value)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));

        TargetDocumentMetaInformation.Add(new KeyValuePair<string, string>(name, value));
    }


    /// <summary>
    /// Stores settings only; the stream is not read until Emit. When sourceFolder is given,
    /// resource loading goes through an HtmlLinkedResourceLoadingCallback built from it.
    /// </summary>
    public RichTextDocumentSource(Stream docStream, string sourceFolder = null,
        Func<float, string, Task> progressCallback = null)
    {
        DocStream = docStream;
        LoadOptions = new LoadOptions();
        if (sourceFolder != null)
        {
            LoadOptions.ResourceLoadingCallback = new HtmlLinkedResourceLoadingCallback(sourceFolder);
        }

        // The fallback callback does nothing, so progress calls never need a null check.
        ProgressCallback = progressCallback ?? ((_, _) => Task.Run(() => { }));
        CellPadding = new List<Shared.TableCellPadding>();
        TargetDocumentMetaInformation = new List<KeyValuePair<string, string>>();
        Comments = new List<CommentInfo>();
        LastRunId = 1;
        ExceptionOccurred = false;
    }

    /// <summary>
    /// A load failure at the Aspose.Words.Document constructor happens before the try block and
    /// propagates to the caller. Failures after loading are logged and flagged instead.
    /// </summary>
    void ISource.Emit(DocumentBuilder documentBuilder)
    {
        Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));

        documentBuilder.StartDocument(TargetDocumentVersionId, TargetDocumentMetaInformation);

        ProgressCallback.Invoke(1, "Loading document...");
        // Rewinding lets Emit load the document from its start even if the stream was read before.
        DocStream.Position = 0;
        var document = new Aspose.Words.Document(DocStream, LoadOptions);
        // Recorded before conversion because the run and comment handling check it for Odt.
        SourceDocumentFormat = document.OriginalLoadFormat;
        try
        {
            document.WarningCallback = new HandleDocumentWarnings();
            var fontSettings = new Aspose.Words.Fonts.FontSettings();
            // Loads Aspose's Microsoft Office font fallback rules into the document's font
            // settings.
            fontSettings.FallbackSettings.LoadMsOfficeFallbackSettings();
            document.FontSettings = fontSettings;
            ProgressCallback.Invoke(1.5f, "Accepting revisions...");
            // Converted text reflects the document with all tracked changes applied.
            document.AcceptAllRevisions();

            ProgressCallback.Invoke(2, "Updating list labels...");
            // Must run before conversion so ListLabel.LabelString and LabelValue, read for list
            // paragraphs, hold current values.
            document.UpdateListLabels();
            document.ExpandOleObjects();

            ProgressCallback.Invoke(2, "Analyzing table structure...");
            var htmlTableSpanVisitor = new HtmlTableSpanVisitor(document, ProgressCallback);

            ProgressCallback.Invoke(4.5f, "Calculating table cell sizes...");
            // The visitor fills Table2TableInfo as the document accepts it, so its results exist
            // only after this call.
            document.Accept(htmlTableSpanVisitor);

            ProgressCallback.Invoke(5, "Collecting table cell information...");

            foreach (var tuple in htmlTableSpanVisitor.Table2TableInfo)
            {
                var aspTable = tuple.Key;
                var tableInfo = tuple.Value;
                var asposeTableInfo = new AsposeTableInfo { Table = aspTable, TableInfo = tableInfo };

                // If the first cell has no paragraph, the table is never registered. Its
                // paragraphs are then converted as plain paragraphs.
                var firstParagraph = aspTable.FirstRow.FirstCell.FirstParagraph;
                if (firstParagraph != null)
                    Node2Table[firstParagraph] = asposeTableInfo;
            }

            if (Log.IsTraceEnabled)
                Log.Trace("Iterating over paragraphs...");
            // Deep collection of every paragraph, including those in tables, shapes, comments,
            // headers and footers; the filters in Convert decide which are emitted.
            var paragraphs = document.GetChildNodes(NodeType.Paragraph, true);
            Convert(paragraphs, documentBuilder, true);
        }
        catch (Exception e)
        {
            Log.Error(e, "Something terrible has happened");
            ExceptionOccurred = true;
        }

        documentBuilder.EndDocument();
    }

    /// <summary>
    /// Emits each paragraph in the collection, turning a registered table start into a whole table.
    /// It recurses through table cells, and only the top-level call reports progress.
    /// </summary>
    private void Convert(NodeCollection paragraphs, DocumentBuilder documentBuilder, bool showProgress = false)
    {
        var numParagraphs = (float)paragraphs.Count;
        var currentParagraph = 0f;

        foreach (var node in paragraphs)
        {
            if (showProgress && numParagraphs > 1)
            {
                // The counter is pre-incremented, so with 4 paragraphs the reports are 25, 50, 75
                // and 100. A single paragraph reports nothing.
                var progress = ((currentParagraph += 1) / numParagraphs) * 100f;
                ProgressCallback.Invoke(progress, $"Processing paragraph {currentParagraph} / {numParagraphs}");
            }

            if (node is not Paragraph paragraph || ProcessedNodes.Contains(paragraph))
            {
                continue;
            }

            // Climbs to the root; any paragraph with a HeaderFooter ancestor is left out of the
            // output.
            var parent = paragraph.ParentNode;
            while (parent != null && parent is not HeaderFooter)
            {
                parent = parent.ParentNode;
            }

            if (parent is HeaderFooter)
            {
                continue;
            }

            if (Node2Table.ContainsKey(paragraph))
            {
                AsposeTableInfo asposeTableInfo = Node2Table[paragraph];
                Node2Table.Remove(paragraph);
                Convert(asposeTableInfo, documentBuilder);

                // The `?.` means a null Table yields null, so the marking below is skipped and
                // Convert has already logged and returned.
                var paragraphs2 = asposeTableInfo.Table?.GetChildNodes(NodeType.Paragraph, true);
                if (paragraphs2 != null && paragraphs2.Any())
                {
                    ProcessedNodes.AddRange(paragraphs2); // it's important to set ignore to the list of processedNodes, because we're going to process the children in this function and if we don't skip them we'll have undesired results
                }
            }
            else
            {
                ProcessedNodes.Add(paragraph);

                var borders = paragraph.ParagraphFormat;
                // A paragraph with visible borders is wrapped in a table through the Borders
                // extension, using the paragraph shading. The table is closed after the
                // paragraph's children are emitted.
                var hasTableBorder = paragraph.HasChildNodes && borders.Borders.IsVisible();
                if (hasTableBorder)
                    borders.Borders.StartTable(borders.Shading.BackgroundPatternColor, documentBuilder);

                var paragraphStyle = paragraph.ExtractParagraphStyle();
                var currStyleName = paragraph.ParagraphFormat.StyleName;

                // With the flag set, space-after is zeroed and remembered, and space-before is
                // also zeroed when the previous paragraph had the same style. Example: a flagged
                // paragraph with 12pt after, followed by an unflagged one with 6pt before, gives
                // that paragraph 18pt before.
                if (paragraph.ParagraphFormat.NoSpaceBetweenParagraphsOfSameStyle)
                {
                    LastParagraphSpacing = paragraphStyle.SpacingAfter.ToPoints();
                    if (LastStyleName == null || currStyleName != LastStyleName)
                        paragraphStyle = paragraphStyle.DeriveWithSpacing(paragraphStyle.SpacingBefore, Twip.Zero);
                    else
                        paragraphStyle = paragraphStyle.DeriveWithSpacing(Twip.Zero, Twip.Zero);
                }
                else if (LastParagraphSpacing > 0)
                {
                    var before = Twip.FromPoints(LastParagraphSpacing + paragraphStyle.SpacingBefore.ToPoints());
                    paragraphStyle = paragraphStyle.DeriveWithSpacing(before, paragraphStyle.SpacingAfter);
                    LastParagraphSpacing = 0;
                }

                LastStyleName = currStyleName;

                // Inside a cell, the innermost padding is added to spacing and indents. Example: a
                // top padding of 5pt and a space-before of 3pt give 8pt before.
                if (CellPadding.Count > 0)
                {
                    var cellPadding = CellPadding.Last();
                    var spacingBefore = Twip.FromPoints(cellPadding.Top + paragraphStyle.SpacingBefore.ToPoints());
                    var spacingAfter = Twip.FromPoints(cellPadding.Bottom + paragraphStyle.SpacingAfter.ToPoints());
                    var leftIndent = Twip.FromPoints(cellPadding.Left + paragraphStyle.LeftIndent.ToPoints());
                    var rightIndent = Twip.FromPoints(cellPadding.Right + paragraphStyle.RightIndent.ToPoints());

                    paragraphStyle =
                        paragraphStyle.DeriveWithSpacing(spacingBefore, spacingAfter);
                    paragraphStyle =
                        paragraphStyle.DeriveWithIndent(leftIndent, rightIndent, leftIndent);
                }

                if (paragraph.IsListItem)
                {
                    Aspose.Words.Font font = paragraph.ListLabel.Font;
                    var characterStyle =
                        new CharacterStyle(paragraph.Document.ExtractFontFamily(font),
                            FontSize.FromPoints(font.Size));

                    var listLevel = paragraph.ListFormat.ListLevel;
                    ListItem listItem;
                    // Parts are the literal texts following each level placeholder in the number
                    // format; see GetNumberFormatParts.
                    var parts = GetNumberFormatParts(listLevel);
                    // Bullets, and formats with two or more placeholders such as multi-level
                    // numbering, use the computed label text as an unordered item. This keeps
                    // every level's number in the label.
                    if (listLevel.NumberStyle == NumberStyle.Bullet || parts.Length > 1)
                    {
                        {
                            var label = paragraph.ListLabel.LabelString;
                            // When the label maps to exactly one bullet-character mapping for the
                            // label font, the mapped characters replace the label and a generic
                            // Modern font is used.
                            var chars = label.FindBulletCharacterMappings(font);
                            if (chars.Count == 1)
                            {
                                label = new string(chars.First().Chars.ToArray());
                                characterStyle = new CharacterStyle(new FontFamily(GenericFont.Modern),
                                    FontSize.FromPoints(font.Size));
                            }
                            label = AddTrailingListSeparatorChar(listLevel, label);
                            listItem = new UnorderedListItem(label);
                        }
                    }
                    else
                    {
                        var listStyle = ToOrderedListStyle(listLevel.NumberStyle);
                        var labelValue = paragraph.ListLabel.LabelValue;

                        // The suffix is the text after the first placeholder. For example, a
                        // format of placeholder then ")" gives ")". Formats without a placeholder
                        // keep ".".
                        var suffix = ".";
                        if (listLevel.NumberFormat != null && parts.Any())
                        {
                            suffix = parts.First();
                        }

                        suffix = AddTrailingListSeparatorChar(listLevel, suffix);
                        listItem = new OrderedListItem(listStyle, labelValue, suffix);
                    }

                    documentBuilder.StartListParagraph(paragraphStyle, listItem, characterStyle);
                }
                else
                {
                    documentBuilder.StartParagraph(paragraphStyle);
                }

                // True between a FieldStart and its separator or end, so field-code runs are not
                // emitted and only the displayed result is.
                var fieldNotStart = false;
                foreach (Aspose.Words.Node childNode in paragraph.GetChildNodes(NodeType.Any, false))
                {
                    // Inside a table cell, children of footnote paragraphs are dropped. Outside
                    // cells they are emitted with the footnote highlight.
                    if (CellPadding.Count > 0 && childNode.GetAncestor(NodeType.Footnote) != null)
                        continue;

                    switch (childNode)
                    {
                        // Only hyperlink fields with an address open a link. The field code up to
                        // the separator is suppressed, so the displayed run that follows is
                        // emitted and then closes the link.
                        case FieldStart { FieldType: FieldType.FieldHyperlink } hyperlinkStart when
                            hyperlinkStart.GetField() is FieldHyperlink hyperlink:
                        {
                            if (hyperlink.Address != null)
                            {
                                ActiveHyperlink = hyperlink;
                                documentBuilder.StartHyperlink(hyperlink.Address);
                                // The field code that follows is suppressed like any other field.
                                fieldNotStart = true;
                                continue;
                            }

                            // A hyperlink field without an address is handled like any other
                            // field: its code is suppressed and no link opens.
                            fieldNotStart = true;
                            break;
                        }
                        case FieldStart:
                            fieldNotStart = true;
                            break;
                        case FieldSeparator or FieldEnd:
                            fieldNotStart = false;
                            break;
                        default:
                        {
                            // Besides field-code nodes, a node directly after a FieldStart is
                            // never emitted.
                            if (!fieldNotStart && childNode.PreviousSibling is not FieldStart)
                            {
                                if (SourceDocumentFormat != LoadFormat.Odt)
                                {
                                    // A comment range start that is the first child of a
                                    // structured document tag registers its extractor, just like a
                                    // bare range start.
                                    if (childNode is StructuredDocumentTag { HasChildNodes: true } sdt &&
                                        sdt.ChildNodes.First() is CommentRangeStart start)
                                    {
                                        CommentExtractors.GetOrAddValue(start.Id, new CommentExtractor()).SetCommentRangeStart(start.Id);
                                    }

                                    if (childNode is CommentRangeStart commentRangeStart)
                                    {
                                        CommentExtractors.GetOrAddValue(commentRangeStart.Id,
                                                new CommentExtractor())
                                            .SetCommentRangeStart(commentRangeStart.Id);
                                    }
                                    else if (childNode is CommentRangeEnd commentRangeEnd)
                                    {
                                        // An end needs an extractor created by its start.
                                        // Otherwise the lookup throws, and the nearest catch (the
                                        // cell's or Emit's) handles it.
                                        CommentExtractors[commentRangeEnd.Id].SetCommentRangeEnd(commentRangeEnd.Id);
                                    }

                                    // Comment nodes are handled where they appear. Runs emitted
                                    // before this point have already extended the comment's range.
                                    if (childNode is Aspose.Words.Comment comment)
                                        ProcessCommentNode(comment);
                                }

                                if (!ProcessedNodes.Contains(childNode))
                                {
                                    ProcessedNodes.Add(childNode);
                                    // Content whose paragraph lies inside a comment goes into
                                    // comment text through GetTextFromComment, not into the body.
                                    if (childNode.GetAncestor(NodeType.Comment) != null)
                                    {
                                        continue;
                                    }

                                    switch (childNode)
                                    {
                                        case ShapeBase shape:
                                            // Shape conversion returns the shape's inner
                                            // paragraphs so the outer walk skips text that was
                                            // drawn into the image.
                                            ProcessedNodes.AddRange(Convert(shape, documentBuilder));
                                            break;
                                        case Run textRun:
                                            Convert(textRun, documentBuilder);
                                            break;
                                        case SmartTag smartTag:
                                            ProcessedNodes.AddRange(Convert(smartTag, documentBuilder));
                                            break;
                                        default:
                                            Log.Warn(() => $"Unhandled node type: {childNode.NodeType}");
                                            break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                }

                if (hasTableBorder)
                    documentBuilder.EndTable();
            }
        }
    }

    /// <summary>
    /// Records one comment. Replies are skipped because their text is already part of the parent,
    /// and so are comments with only whitespace. The comment's extractor is removed in every case
    /// so it stops tracking runs.
    /// </summary>
    private void ProcessCommentNode(Aspose.Words.Comment comment)
    {
        if (!ChildComments.Contains(comment.Id) && !string.IsNullOrWhiteSpace(comment.ToString(SaveFormat.Text).Replace("\n", "")))
        {
            CommentExtractor commentExtractor;
            if (CommentExtractors.TryGetValue(comment.Id, out var value))
            {
                commentExtractor = value;
            }
            else
            {
                commentExtractor = new CommentExtractor();
                // A comment without range markers is anchored to the last emitted run. For
                // example, if LastRunId is 7, both start and end become run 7.
                commentExtractor.SetCommentRangeStart(LastRunId);
                commentExtractor.SetCommentRangeEnd(LastRunId);
                commentExtractor.SetRunIdStartIfNecessary(LastRunId);
                commentExtractor.SetRunIdEnd(LastRunId);
            }

            var text = GetTextFromComment(comment);
            commentExtractor.SetCommentText(text);
            var commentInfo = commentExtractor.GetCommentInfo();
            // GetCommentInfo may yield null, and then nothing is recorded for this comment.
            if (commentInfo != null)
            {
                // Some comments may have the same Range but they are different
                // So we added Tuple with comment start time to sort them
                if (!CommentToMerge.ContainsKey(commentInfo.Range))
                    CommentToMerge.Add(commentInfo.Range,
                        new List<Tuple<CommentInfo, DateTime>>(new List<Tuple<CommentInfo, DateTime>>()));
                CommentToMerge[commentInfo.Range].Add(new Tuple<CommentInfo, DateTime>(commentInfo, comment.DateTime));
                // Sorting the comments 
                CommentToMerge[commentInfo.Range].Sort((x, y) => x.Item2.CompareTo(y.Item2));
                // When several comments share a range, the existing entry in Comments is replaced
                // by one entry joining all their texts in time order. Example: A at 10:00 stored
                // first, then B at 9:00 on the same range, gives the text of B followed by A.
                if (CommentToMerge[commentInfo.Range].Count > 1)
                {
                    var index = Comments.FindIndex(x => x.Range == commentInfo.Range);
                    Comments[index] = new CommentInfo(String.Join("",
                        CommentToMerge[commentInfo.Range].Select(s => s.Item1.CommentText).ToArray()), commentInfo.Range);
                    
                }
                else
                    Comments.Add(commentInfo);
            }
        }

        CommentExtractors.Remove(comment.Id);
    }

    /// <summary>
    /// Builds the text as "author date:" followed by the body and blank lines, then each reply
    /// recursively with short date and long time. Reply ids are recorded in ChildComments.
    /// Afterwards the comment's content is removed from the document, so the body walk cannot emit
    /// it.
    /// </summary>
    private string GetTextFromComment(Aspose.Words.Comment comment)
    {
        StringBuilder builder = new StringBuilder();

        void ProcessReplies(Aspose.Words.Comment reply)
        {
            if (!ChildComments.Contains(reply.Id))
                ChildComments.Add(reply.Id);
            builder.Append($"{reply.Author} {reply.DateTime.ToString("d", CultureInfo.CurrentCulture)} {reply.DateTime.ToString("T", CultureInfo.CurrentCulture)}:{Environment.NewLine}{reply.ToString(SaveFormat.Text)}{Environment.NewLine}{Environment.NewLine}");
            foreach (Aspose.Words.Comment child in reply.Replies)
            {
                ProcessReplies(child);
            }
        }

        // The parent uses the full default date-time format of the current culture and a trimmed
        // body. Replies keep their body untrimmed.
        builder.AppendFormat("{0} {1}:{2}{3}{2}{2}", comment.Author, comment.DateTime.ToString(CultureInfo.CurrentCulture), Environment.NewLine, comment.ToString(SaveFormat.Text).TrimEnd());

        foreach (Aspose.Words.Comment reply in comment.Replies)
        {
            ProcessReplies(reply);
        }

        // need removing nodes after re-assigning it to a variable. If we don't do that the text processed by ToString() will lack the child nodes.
        // remove nodes starting from the end because the list is updated after the deleting of the child node.
        for (int index = comment.Paragraphs.Count - 1; index >= 0; index--)
            comment.Paragraphs[index].Remove();

        // Only direct replies are cleared here; replies of replies keep their paragraphs.
        foreach (Aspose.Words.Comment reply in comment.Replies)
        {
            for (int index = reply.Paragraphs.Count - 1; index >= 0; index--)
                reply.Paragraphs[index].Remove();
        }

        // Tables left in the comment are removed after the paragraphs, also walking backward so
        // removals do not shift the indexes still to visit.
        var tables = comment.GetChildNodes(NodeType.Table, true);
        for (int index = tables.Count - 1; index >= 0; index--)
            tables[index].Remove();

        return builder.ToString();
    }

    /// <summary>
    /// Splits a number format at characters with code below 9, the level placeholders in an Aspose
    /// number format. Each placeholder starts a new part that collects the literal characters after
    /// it, and text before the first placeholder is dropped. Example: placeholder, ".",
    /// placeholder, ")" gives [".", ")"]. Bullets, and formats without placeholders, give an empty
    /// array.
    /// </summary>
    private string[] GetNumberFormatParts(ListLevel listLevel)
    {
        var parts = new List<List<char>>();
        if (listLevel.NumberStyle != NumberStyle.Bullet)
        {
            var format = listLevel.NumberFormat;
            for (var i = 0; i < format.Length; i++)
            {
                var c = format[i];
                if (c < 9)
                {
                    parts.Add([]);
                }
                else
                {
                    parts.LastOrDefault()?.Add(c);
                }
            }
        }

        return parts.Select(charColl => new string(charColl.ToArray())).ToArray();
    }

    /// <summary>
    /// Trailing whitespace is trimmed, then one separator is appended: a space for Space, and a tab
    /// for Tab and every other value. Example: "a)  " with Space becomes "a) ".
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
    /// Number styles not listed here, including every non-Roman, non-letter style, fall back to
    /// plain numbers.
    /// </summary>
    private static OrderedListStyle ToOrderedListStyle(NumberStyle numberStyle) =>
        numberStyle switch
        {
            NumberStyle.UppercaseRoman => OrderedListStyle.RomanLargeCase,
            NumberStyle.LowercaseRoman => OrderedListStyle.RomanSmallCase,
            NumberStyle.UppercaseLetter => OrderedListStyle.LettersLargeCase,
            NumberStyle.LowercaseLetter => OrderedListStyle.LettersSmallCase,
            _ => OrderedListStyle.Numbers
        };

    /// <summary>
    /// Emits a shape as one image, wrapped in a link when HRef is not empty. If a comment node
    /// directly follows the shape, that comment is attached to the image's run id. Returns the
    /// shape's inner paragraphs for ProcessedNodes.
    /// </summary>
    private IEnumerable<Aspose.Words.Node> Convert(ShapeBase shape, DocumentBuilder documentBuilder)
    {
        var nodes = new List<Aspose.Words.Node>();
        var wrapHyperlink = shape.HRef.Length > 0;
        if (wrapHyperlink)
        {
            documentBuilder.StartHyperlink(shape.HRef);
        }

        var paragraphs = shape.GetChildNodes(NodeType.Paragraph, true).ToArray();
        nodes.AddRange(paragraphs);

        var imageStream = shape.BitmapImageStream(out var imageSize);
        var width = Twip.FromPixels(imageSize.WidthPixels);
        var height = Twip.FromPixels(imageSize.HeightPixels);
        // An empty stream or a zero pixel size emits no image and only logs a warning, but an
        // opened link is still closed.
        if (imageStream.Length > 0 && width.Value > 0 && height.Value > 0)
        {
            // The id returned for the image becomes LastRunId, so a later unanchored comment
            // attaches to the image.
            LastRunId = documentBuilder.EmitImage(width, height, DocumentModel.ImageType.Shape,
        () => imageStream);
            if (SourceDocumentFormat != LoadFormat.Odt)
            {
                if (shape.NextSibling is Aspose.Words.Comment textComment)
                {
                    // This comment goes straight into Comments, without the range merging in
                    // ProcessCommentNode.
                    Comments.Add(new CommentInfo(GetTextFromComment(textComment), new TextRange(new TextPosition(LastRunId, RelativePosition.OutOfRangeToTheRight), new TextPosition(LastRunId, RelativePosition.OutOfRangeToTheLeft))));
                }
            }
        }
        else
        {
            Log.Warn("Could not render shape '{ShapeName}' as image.", shape.Name);
        }

        if (wrapHyperlink)
        {
            documentBuilder.EndHyperlink();
        }

        return nodes;
    }

    /// <summary>
    /// Emits one run. Line breaks become U+2028 and page breaks become "\n", and AllCaps text is
    /// uppercased with the current culture. Small caps go through a separate builder call. Each run
    /// extends every open comment range and closes any active link, so a link covers exactly one
    /// run.
    /// </summary>
    private void Convert(Run textRun, DocumentBuilder documentBuilder)
    {
        if (textRun.NextSibling is FormField)
        {
            // A run directly followed by a form field is not emitted at all.
            return; // Dropdown form field
        }

        var text = textRun.Text.Replace(ControlChar.LineBreak, "\u2028");
        text = text.Replace(ControlChar.PageBreak, "\n");

        var allCaps = textRun.Font.AllCaps;
        if (allCaps)
        {
            text = text.ToUpper();
        }

        var characterStyle = textRun.ExtractCharacterStyle();

        // display the run as selected (to mimic ATLAS.ti)
        if (textRun.GetAncestor(NodeType.Footnote) != null)
            characterStyle = characterStyle.Derive(characterStyle.Color, Common.Text.DocumentModel.Color.FromHex("7FFFFB00")).Derive(FontStyle.Bold);

        var direction = textRun.Font.Bidi ? Direction.RightToLeft : Direction.LeftToRight;
        if (textRun.Font.SmallCaps)
            LastRunId = documentBuilder.EmitTextRunSmallCaps(characterStyle, text, direction);
        else
            LastRunId = documentBuilder.EmitTextRun(characterStyle, text, direction);

        if (SourceDocumentFormat != LoadFormat.Odt)
        {
            // The start run id is set only once per extractor and the end is moved to every new
            // run. A range therefore spans from the first run after its start to the last run
            // before the comment node.
            foreach (var commentExtractor in CommentExtractors.Values)
            {
                commentExtractor.SetRunIdStartIfNecessary(LastRunId);
                commentExtractor.SetRunIdEnd(LastRunId);
            }
        }

        if (ActiveHyperlink == null)
        {
            return;
        }

        documentBuilder.EndHyperlink();
        ActiveHyperlink = null;
    }

    /// <summary>
    /// Only Run children are converted; the other children of the smart tag are ignored. The
    /// converted runs are returned so the outer walk marks them processed.
    /// </summary>
    private IReadOnlyCollection<Aspose.Words.Node> Convert(SmartTag smartTag, DocumentBuilder documentBuilder)
    {
        var result = new List<Aspose.Words.Node>();
        foreach (var childNode in smartTag.ChildNodes.OfType<Run>())
        {
            Convert(childNode, documentBuilder);
            result.Add(childNode);
        }

        return result;
    }

    /// <summary>
    /// Emits a table from the visitor's layout information. Alignment comes from the relative
    /// horizontal alignment when set, otherwise from Alignment. Columns come from the row with the
    /// most cells, and one uniform border is used when every cell border matches. Each cell's
    /// paragraphs are then converted recursively with its padding pushed.
    /// </summary>
    private void Convert(AsposeTableInfo asposeTableInfo, DocumentBuilder documentBuilder)
    {
        var aspTable = asposeTableInfo.Table;
        if (aspTable == null)
        {
            Log.Warn("No table set");
            return;
        }

        var tableInfo = asposeTableInfo.TableInfo;
        if (tableInfo == null)
        {
            Log.Warn("No tableinfo set");
            return;
        }

        DocumentModel.HorizontalAlignment hAlignment;

        if (aspTable.RelativeHorizontalAlignment != HorizontalAlignment.None)
        {
            hAlignment = aspTable.RelativeHorizontalAlignment switch
            {
                HorizontalAlignment.Center => DocumentModel.HorizontalAlignment.Center,
                HorizontalAlignment.Right => DocumentModel.HorizontalAlignment.Right,
                _ => DocumentModel.HorizontalAlignment.Left
            };
        }
        else
        {
            switch (aspTable.Alignment)
            {
                case TableAlignment.Center:
                    hAlignment = DocumentModel.HorizontalAlignment.Center;
                    break;
                case TableAlignment.Right:
                    hAlignment = DocumentModel.HorizontalAlignment.Right;
                    break;
                default:
                    hAlignment = DocumentModel.HorizontalAlignment.Left;
                    break;
            }
        }

        var tableStyle = new DocumentModel.TableStyle(hAlignment);

        var bestRow = new List<Shared.TableCellInfo>();

        // Where reads the captured bestRow as it changes, so this picks the first row with the
        // largest cell count. Example: counts 2, 4, 4 select the first 4-cell row.
        foreach (var row in tableInfo.Rows.Where(row => row.Count > bestRow.Count))
        {
            bestRow = row;
        }

        var tableColDefinitions = new List<DocumentModel.TableColumnDefinition>();
        foreach (var cellInfo in bestRow)
        {
            // A spanning cell's width is split evenly. Example: width 90 with span 3 gives three
            // columns of 30; with AutoWidth set each is 300 millimetres, otherwise 30 points.
            var colWidth = ((float) cellInfo.Width/cellInfo.ColumnSpan);
            if (colWidth < MinimumTableCellWidth)
            {
                Log.Warn("Cell width too small ({SingleWidth} < {MinimumTableCellWidth}) , using minimum value.", colWidth, MinimumTableCellWidth);
                colWidth = MinimumTableCellWidth;
            }
            var colDef = new DocumentModel.TableColumnDefinition(cellInfo.AutoWidth ? Twip.FromMillimeters(colWidth*10) : Twip.FromPoints(colWidth));
            for (var i = 0; i < cellInfo.ColumnSpan; i++)
            {
                tableColDefinitions.Add(colDef);
            }
        }

        var doSimplifiedBorders = true;
        double biggestLineWidth = 0;
        // A Value of 1 marks that no border color has been seen yet.
        var biggestColor = Common.Text.DocumentModel.Color.FromValue(1);

        foreach (Row tableRow in aspTable.Rows)
        {
            foreach (var borders in tableRow.Cells.OfType<Cell>().Select(cell => cell.CellFormat.Borders)
                         .Select(borders => new[] { borders.Left, borders.Right, borders.Top, borders.Bottom }))
            {
                foreach (var cellBorder in borders)
                {
                    // Any zero-width or style-None edge turns off the uniform border. The breaks
                    // here and below leave all three loops.
                    if (cellBorder.LineWidth.IsZero() ||
                        cellBorder.LineStyle is LineStyle.None)
                    {
                        doSimplifiedBorders = false;
                        break;
                    }

                    if (biggestLineWidth.IsZero())
                    {
                        biggestLineWidth = cellBorder.LineWidth;
                    }
                    else if (biggestLineWidth.NotTheLeastEqual(cellBorder.LineWidth))
                    {
                        doSimplifiedBorders = false;
                        break;
                    }

                    var currentColor = DocumentModel.Color.FromValue(cellBorder.Color.ToArgb());

                    if (biggestColor.Value == 1)
                    {
                        biggestColor = currentColor;
                    }
                    else if (biggestColor.Value != currentColor.Value)
                    {
                        doSimplifiedBorders = false;
                        break;
                    }
                }

                if (!doSimplifiedBorders) break;
            }

            if (!doSimplifiedBorders) break;
        }

        // With a uniform border, each cell draws its left and top edges, its right edge only in
        // the last column and its bottom edge only in the last row. Shared edges are drawn once.
        var border = doSimplifiedBorders ?
            new Border(Twip.FromPoints(biggestLineWidth), DocumentModel.BorderStyle.Single,
                biggestColor) : Border.None;

        // A negative left indent is clamped to 0 before conversion; the right indent is taken from
        // DistanceRight.
        tableStyle = tableStyle.DeriveWithIndent(
            Twip.FromPoints(Math.Max(0, aspTable.LeftIndent)),
            Twip.FromPoints(aspTable.DistanceRight));

        documentBuilder.StartTable(tableStyle, tableColDefinitions);

        var lastRowIndex = aspTable.Rows.OfType<Row>().Count() - 1;

        foreach (Row row in aspTable.Rows)
        {
            var rowIndex = aspTable.Rows.IndexOf(row);
            // Rows without layout information are skipped entirely.
            if (rowIndex >= tableInfo.Rows.Count)
            {
                continue;
            }

            var rowInfo = tableInfo.Rows[rowIndex];
            documentBuilder.StartTableRow();
            var isLastRow = (rowIndex == lastRowIndex);

            var colIndex = 0;
            // Counts every cell of the row, while colIndex only advances for cells that are
            // emitted.
            var lastColumnIndex = row.Cells.OfType<Cell>().Count() - 1;
            foreach (Cell cell in row.Cells)
            {
                // Cells continuing a vertical merge are not emitted; the first cell's RowSpan
                // covers them.
                if (cell.CellFormat.VerticalMerge == CellMerge.Previous)
                {
                    continue;
                }

                if (colIndex >= rowInfo.Count)
                {
                    break;
                }

                var cellInfo = rowInfo[colIndex];
                var backgroundPatternColor = cell.CellFormat.Shading.BackgroundPatternColor;
                var verticalAlignment = cell.CellFormat.VerticalAlignment switch
                {
                    CellVerticalAlignment.Top => DocumentModel.VerticalAlignment.Top,
                    CellVerticalAlignment.Bottom => DocumentModel.VerticalAlignment.Bottom,
                    _ => DocumentModel.VerticalAlignment.Center
                };
                var cellStyle = doSimplifiedBorders
                    ? new DocumentModel.TableCellStyle(verticalAlignment, border, border, colIndex == lastColumnIndex ? border : Border.None,
                        isLastRow ? border : Border.None,
                        DocumentModel.Color.FromValue(backgroundPatternColor.ToArgb()))
                    : cell.CellFormat.Borders.ExtractCellStyle(backgroundPatternColor, verticalAlignment);

                // A failure in one cell is logged and the loop continues with the next cell.
                try
                {
                    CellPadding.Add(cellInfo.Padding);
                    documentBuilder.StartTableCell(cellStyle, cellInfo.ColumnSpan, cellInfo.RowSpan);
                    Convert(cell.GetChildNodes(NodeType.Paragraph, true), documentBuilder);
                    CellPadding.Remove(cellInfo.Padding);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Could not start table cell");
                }

                colIndex++;
            }
        }

        documentBuilder.EndTable();
    }
}
