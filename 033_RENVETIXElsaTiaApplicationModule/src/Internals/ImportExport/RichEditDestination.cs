/*
 * Turns a stream of document-building callbacks into a RichEdit document model. Paragraphs and
 * text runs are inserted at one moving input position as they arrive, while tables, lists and
 * in-document hyperlink targets are first recorded and only later turned into model objects. Each
 * inserted run, image, list label and paragraph mark is reported to a mappings provider, so a
 * RichEditDocument can later relate source run ids to model positions. Table events build a tree
 * of Table, TableRow and cell objects that note each cell's first and last paragraph, and list
 * paragraphs are grouped by indent and kind in ManageListsHelper, whose numbering lists are
 * created when the open lists close. EndDocument builds the tables, closes the lists, creates
 * RichEditDocument and adds hyperlink bookmarks, so RichEditDocument stays null until it has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using NumberingListIndex = DevExpress.XtraRichEdit.Model.NumberingListIndex;
using MappingBase = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings.MappingBase;
using RichEditMappingsProvider = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings.RichEditMappingsProvider;
using RunMapping = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings.RunMapping;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    /// <summary>
    /// Class that provides the transition from generated document markup to RichEdit model.
    /// </summary>
    partial class RichEditDestination : IDestination
    {
        /// <summary>
        /// Used by MergedTableCell to warn when the cell its merge starts from is not a plain
        /// TableCell.
        /// </summary>
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Target model; nested table cells reach its colour and shading caches through this field.
        /// </summary>
        internal readonly DevExpress.XtraRichEdit.Model.DocumentModel
            DocumentModel;

        /// <summary>
        /// Main piece table of the model, into which this class inserts every paragraph, run, table
        /// and bookmark.
        /// </summary>
        private readonly DevExpress.XtraRichEdit.Model.PieceTable PieceTable;
        /// <summary>
        /// The single insertion point; it is read before and after each insert to bound what was
        /// inserted, and its character formatting is set before text is inserted.
        /// </summary>
        internal readonly DevExpress.XtraRichEdit.Model.InputPosition InputPosition;
        /// <summary>
        /// Never null after construction, because a missing argument is replaced by default
        /// parameters.
        /// </summary>
        internal readonly RichEditDestinationParameters Parameters;

        /// <summary>
        /// Collects run, paragraph and list label mappings during insertion and is handed to
        /// RichEditDocument at the end.
        /// </summary>
        private readonly RichEditMappingsProvider
            MappingsProvider = new RichEditMappingsProvider();

        /// <summary>
        /// Shared across the whole document by helpers that are passed this destination; names that
        /// differ only in letter case share one entry.
        /// </summary>
        internal readonly Dictionary<string, bool>
            FontCache = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Set by StartHyperlink and read by EndHyperlink; it holds one start at a time, so a
		/// second StartHyperlink before EndHyperlink replaces it.
		/// </summary>
		private DevExpress.XtraRichEdit.Model.DocumentLogPosition CurrentHyperlinkStartPosition;

		/// <summary>
		/// Run id and text length of the paragraph separator run, stored by EmitNextParagraphRun
		/// and consumed by the next EndParagraph, which maps them to the paragraph mark.
		/// </summary>
		private int LastParagraphSeparatorId;
        private int LastParagraphSeparatorLength;
        /// <summary>
        /// Numeric anchor ids referenced by local hyperlinks, each stored once; each one becomes a
        /// bookmark in CreateHyperlinkBookmarks.
        /// </summary>
        private List<int> HyperlinkAnchors = new List<int>();

        /// <summary>
        /// Hyperlink anchors and the bookmarks created later both build names from this prefix plus
        /// the anchor text, so they agree; anchor 42 gives Bookmark_42.
        /// </summary>
        private const string InternalBookmarkPrefix = "Bookmark_";

        /// <summary>
        /// Holds all list grouping state, because a list can span many consecutive paragraphs.
        /// </summary>
        private ManageListsHelper ListManager;

        /// <summary>
        /// Only documentModel is checked. The input position starts on the main piece table, and
        /// the list helper gets the same model and the parameters' list style manager, which may be
        /// null.
        /// </summary>
        public RichEditDestination(DevExpress.XtraRichEdit.Model.DocumentModel documentModel, RichEditDestinationParameters parameters)
        {
            Contract.RequiresNotNull(documentModel, nameof(documentModel));
            DocumentModel = documentModel;
            PieceTable = documentModel.MainPieceTable;
            InputPosition = new DevExpress.XtraRichEdit.Model.InputPosition(PieceTable);
            Parameters = parameters ?? new RichEditDestinationParameters();
            ListManager = new ManageListsHelper(DocumentModel, Parameters.ListStyleModelManager);
        }

        internal RichEditDocument RichEditDocument { get; private set; }

        /// <summary>
        /// Called from StartDocument, so the defaults are in place before the first run is
        /// inserted.
        /// </summary>
        private void SetDefaults()
        {
            var defaultProperties = DocumentModel.DefaultCharacterProperties;
            // BeginUpdate and EndUpdate bracket the font changes so they are applied as one
            // update.
            defaultProperties.BeginUpdate();
            // DoubleFontSize holds twice the point size, hence the conversion of the configured
            // size.
            defaultProperties.DoubleFontSize = RichEditExtensions.ToDoubleFontSize(Parameters.DefaultFontSize);
            defaultProperties.FontName = Parameters.GetGenericUserInterfaceFontName();
            defaultProperties.EndUpdate();

            // hyperlinks keep the formatting of the surrounding text
            var hyperlinkStyle = DocumentModel.CharacterStyles.GetStyleByName(
                DevExpress.XtraRichEdit.Model.CharacterStyleCollection.HyperlinkStyleName);
            hyperlinkStyle.CharacterProperties.BeginUpdate();
            hyperlinkStyle.CharacterProperties.Reset();
            hyperlinkStyle.CharacterProperties.EndUpdate();
        }

        #region Document

        void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
        {
        }

        void IDestination.StartDocument(IDocument document)
        {
            SetDefaults();
        }

        /// <summary>
        /// The order matters: tables need the paragraph ranges recorded during insertion, open
        /// lists must be closed so queued paragraphs get their numbering, and
        /// CreateHyperlinkBookmarks walks the RichEditDocument that FinalizeRunMappings creates, so
        /// it must come last.
        /// </summary>
        void IDestination.EndDocument(IDocument document)
        {
            // Tables are built only now, once every paragraph exists, because a row's width
            // depends on all of its cells and each cell covers a known paragraph range.
            Table.CreateTables(this);
            // Closes any list still open at the end of the document so its paragraphs receive
            // their numbering.
            ListManager.ConsolidatePendingLists();
            PieceTable.FixLastParagraph();
            FinalizeRunMappings();
            CreateHyperlinkBookmarks();
        }

        /// <summary>
        /// Style registration is ignored here; paragraph and character styles are applied directly
        /// to each paragraph and run as it is emitted.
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

        #endregion

        #region Paragraphs and runs

        /// <summary>
        /// A plain paragraph ends any list grouping: StartNonListParagraph closes the open lists
        /// and forgets their indent levels, so a list after this paragraph starts fresh.
        /// </summary>
        void IDestination.StartParagraph(IParagraph paragraph)
        {
            StartParagraphCore(paragraph);
            StartNonListParagraph();
        }

        /// <summary>
        /// Records the paragraph about to be filled in the current cell, which also extends the
        /// range of every enclosing cell of nested tables; outside tables nothing is recorded.
        /// </summary>
        private void StartParagraphCore(IParagraph paragraph)
        {
            Contract.ParameterNotUsed(paragraph);
            if (CurrentTableCell != null)
                CurrentTableCell.OnParagraphStarted(InputPosition.ParagraphIndex);
        }

        /// <summary>
        /// Must come before EndParagraph for the same paragraph; otherwise the paragraph mark would
        /// be mapped with the previous separator's id and length.
        /// </summary>
        void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
            LastParagraphSeparatorId = nextParagraphRun.RunId;
            LastParagraphSeparatorLength = nextParagraphRun.Text.Length;
        }

        void IDestination.EndParagraph(IParagraph paragraph)
        {
            var paragraphIndex = EndParagraphCore(paragraph);
            ApplyParagraphStyleCore(paragraph, paragraphIndex);
        }

        /// <summary>
        /// The index is captured before InsertParagraphCore closes the paragraph, so the returned
        /// index names the paragraph just finished, which the style and list steps then change.
        /// </summary>
        private DevExpress.XtraRichEdit.Model.ParagraphIndex EndParagraphCore(IParagraph paragraph)
        {
            var paragraphIndex = InputPosition.ParagraphIndex;
            PieceTable.InsertParagraphCore(InputPosition);
            MapParagraphRunPosition(paragraphIndex);
            return paragraphIndex;
        }

        /// <summary>
        /// Runs after the paragraph mark exists, so tab stops and then the remaining properties
        /// land on the completed paragraph.
        /// </summary>
        private void ApplyParagraphStyleCore(IParagraph paragraph, DevExpress.XtraRichEdit.Model.ParagraphIndex paragraphIndex)
        {
            var richEditParagraph = PieceTable.Paragraphs[paragraphIndex];
            RichEditExtensions.SetTabs(richEditParagraph, paragraph.ParagraphStyle.DefaultTabStopSpacing, paragraph.ParagraphStyle.TabStops);
            RichEditExtensions.ApplyParagraphStyle(richEditParagraph.ParagraphProperties, paragraph.ParagraphStyle);
        }

        /// <summary>
        /// Character formatting is set on the input position before the insert so the new text
        /// takes it; contentStart lets MapRunPosition find where this text begins inside the run it
        /// ends up in.
        /// </summary>
        void IDestination.EmitTextRun(ITextRun text)
        {
            SetTextProperties(text);
            var contentStart = InputPosition.LogPosition;
            var content = text.Text;
            // line separators become vertical tabs (soft line breaks) in RichEdit
            if (content.IndexOf('\u2028') != -1)
                content = content.Replace('\u2028', '\u000B');
            PieceTable.InsertTextCore(InputPosition, content);
            // The mapping uses the original text length, which the one-for-one character
            // replacement above leaves unchanged.
            MapRunPosition(text.RunId, text.Text.Length, contentStart, false);
        }

        /// <summary>
        /// The font family is resolved to a name first and passed to ApplyCharacterStyle; the
        /// language is applied separately to the input position's formatting.
        /// </summary>
        private void SetTextProperties(ITextRun text)
        {
            var fontName = RichEditExtensions.GetFontName(this, text.CharacterStyle.FontFamily);
            RichEditExtensions.ApplyCharacterStyle(this, text.CharacterStyle, text.IsRightToLeft, fontName);
            RichEditExtensions.ApplyLanguage(InputPosition.CharacterFormatting, text.Language);
        }

        /// <summary>
        /// The image data is copied into a memory stream sized from the source length, decoded with
        /// System.Drawing and added as a picture of the given width and height.
        /// </summary>
        void IDestination.EmitImage(IImageRun image)
        {
            var contentStart = InputPosition.LogPosition;
            var imageData = image.ImageData.GetData();
            var buffer = new MemoryStream((int)imageData.Length);
            imageData.CopyTo(buffer);
            // CopyTo leaves the stream at its end, so it is rewound before FromStream reads it.
            buffer.Position = 0;
            var picture = System.Drawing.Image.FromStream(buffer);
            var officeImage = DocumentModel.CreateImage((DevExpress.Drawing.DXImage)picture);
            var size = new System.Drawing.Size(image.Width.Value, image.Height.Value);
            PieceTable.AppendImage(InputPosition, officeImage, size);
            MapRunPosition(image.RunId, "\uFFFC".Length, contentStart, true);
        }

        #endregion

        #region Table events

        /// <summary>
        /// A table started inside a cell is nested under that cell. Tables receives every table in
        /// start order, so a table always comes before those nested in it, which CreateTables
        /// relies on.
        /// </summary>
        void IDestination.StartTable(ITable table)
        {
            CurrentTable = new Table(table, CurrentTableCell);
            Tables.Add(CurrentTable);
        }

        /// <summary>
        /// Restores the enclosing context by walking from the table's parent cell to its row and
        /// that row's table; at top level all three become null.
        /// </summary>
        void IDestination.EndTable(ITable table)
        {
            CurrentTableCell = CurrentTable.ParentCell;
            CurrentTableRow = CurrentTableCell?.Row;
            CurrentTable = CurrentTableRow?.Table;
        }

        /// <summary>
        /// The TableRow constructor adds the row to the current table.
        /// </summary>
        void IDestination.StartTableRow(ITableRow row)
        {
            CurrentTableRow = new TableRow(CurrentTable);
        }

        /// <summary>
        /// All returns true for a row with no cells too, so such a row is dropped as well; in a
        /// kept row, merged cells at its end that still lack a paragraph get one now.
        /// </summary>
        void IDestination.EndTableRow(ITableRow row)
        {
            // rows without any content are dropped
            if (CurrentTableRow.Cells.All(cell => cell.StartParagraph == DevExpress.XtraRichEdit.Model.ParagraphIndex.DontCare))
                CurrentTableRow.Table.Rows.Remove(CurrentTableRow);
            else
                CurrentTableRow.CreateDeferredCells(this);
            CurrentTableRow = null;
        }

        /// <summary>
        /// Merged cells registered before this one get their placeholder paragraphs first, so
        /// paragraphs follow column order; the new cell adds itself to the row.
        /// </summary>
        void IDestination.StartTableCell(ITableCell cell)
        {
            CurrentTableRow.CreateDeferredCells(this);
            CurrentTableCell = new TableCell(cell, CurrentTableRow);
        }

        /// <summary>
        /// A cell that never recorded a paragraph, or whose flag a nested table raised again, gets
        /// an empty paragraph so its range in the model is not empty.
        /// </summary>
        void IDestination.EndTableCell(ITableCell cell)
        {
            if (CurrentTableCell.ParagraphRequired)
            {
                CurrentTableCell.OnParagraphStarted(InputPosition.ParagraphIndex);
                PieceTable.InsertParagraphCore(InputPosition);
            }
            CurrentTableCell = null;
        }

        /// <summary>
        /// A merged cell beyond its start column is covered horizontally and becomes a
        /// SpanningTableCell that is never inserted; one in its start column continues a vertical
        /// merge and gets a placeholder paragraph later through CreateDeferredCells. Both
        /// constructors add the cell to the row, so the new objects need not be kept.
        /// </summary>
        void IDestination.MergedTableCell(IMergedTableCell cell)
        {
            if (cell.ColumnIndex != cell.StartColumnIndex)
            {
                new SpanningTableCell(cell, CurrentTableRow);
                return;
            }
            new MergedTableCell(cell, CurrentTableRow);
        }

        /// <summary>
        /// A skipped cell has no content of its own but gets an empty paragraph at once, after any
        /// pending merged cells, so it has a valid range.
        /// </summary>
        void IDestination.SkippedTableCell(ISkippedTableCell cell)
        {
            CurrentTableRow.CreateDeferredCells(this);
            var skippedCell = new SkippedTableCell(cell, CurrentTableRow);
            skippedCell.OnParagraphStarted(InputPosition.ParagraphIndex);
            PieceTable.InsertParagraphCore(InputPosition);
        }

        #endregion

        #region Hyperlinks and bookmarks

        void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
        {
            CurrentHyperlinkStartPosition = InputPosition.LogPosition;
        }

        /// <summary>
        /// The end object is cast to IHyperlinkStart to read Href, so it must implement both
        /// interfaces. An empty or null href leaves the text unlinked. A local reference becomes a
        /// bookmark anchor name; any other href is used as the target URI as it is.
        /// </summary>
        void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
        {
            var href = ((IHyperlinkStart)hyperlink).Href;
            if (string.IsNullOrEmpty(href)) return;

            var hyperlinkInfo = new DevExpress.XtraRichEdit.Model.HyperlinkInfo();
            if (HyperlinkUrl.IsLocalReference(href))
                hyperlinkInfo.Anchor = GetHyperlinkAnchor(hyperlink);
            else
                hyperlinkInfo.NavigateUri = href;

            // The linked text is everything inserted since StartHyperlink.
            var length = InputPosition.LogPosition - CurrentHyperlinkStartPosition;

            // remember the run at the start of the hyperlink, creating the hyperlink may split it
            DevExpress.XtraRichEdit.Model.TextRunBase startRun = null;
            var startRunIndex = DevExpress.XtraRichEdit.Model.RunIndex.Zero;
            var startRunLength = 0;
            // Finds the run containing the hyperlink start and its length before the hyperlink is
            // created; a negative paragraph or run index leaves startRun null and skips the split
            // check.
            var paragraphIndex = PieceTable.FindParagraphIndex(CurrentHyperlinkStartPosition);
            if (paragraphIndex >= DevExpress.XtraRichEdit.Model.ParagraphIndex.Zero)
            {
                var paragraph = PieceTable.Paragraphs[paragraphIndex];
                PieceTable.FindRunStartLogPosition(paragraph, CurrentHyperlinkStartPosition, ref startRunIndex);
                if (startRunIndex >= DevExpress.XtraRichEdit.Model.RunIndex.Zero)
                {
                    startRun = PieceTable.Runs[startRunIndex];
                    startRunLength = startRun.Length;
                }
            }

            PieceTable.CreateHyperlink(CurrentHyperlinkStartPosition, length, hyperlinkInfo);

            // If creating the hyperlink shortened that run, the run was split. The loop checks up
            // to nine following runs for the piece that starts right after the shortened run's
            // EndIndex and records the split with the mappings provider. Example: a 20-character
            // run cut after 8 leaves startRun at length 8, and the piece is the run whose
            // StartIndex is its EndIndex + 1.
            if (startRun != null && startRunLength != startRun.Length)
            {
                for (var offset = 1; offset < 10; offset++)
                {
                    if (RichEditExtensions.ToInt(startRunIndex + offset) >= PieceTable.Runs.Count) break;
                    var nextRun = PieceTable.Runs[startRunIndex + offset];
                    if (nextRun.StartIndex != startRun.EndIndex + 1) continue;
                    MappingsProvider.MapSplitRun(startRun, nextRun, startRun.Length);
                    break;
                }
            }

            // Input continues at the document end, after everything the hyperlink insertion added.
            InputPosition.LogPosition = PieceTable.DocumentEndLogPosition;
        }

        /// <summary>
        /// Source bookmark ranges are not turned into model bookmarks here; the bookmarks this
        /// class creates are the hyperlink targets in CreateHyperlinkBookmarks.
        /// </summary>
        void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
        }

        void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
        }

        void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
        }

        /// <summary>
        /// Removes one character from the front of the href. Numeric anchors are remembered once
        /// each for bookmark creation. Every anchor yields a name, so "#intro" gives
        /// Bookmark_intro, but only numeric anchors get a bookmark created.
        /// </summary>
        private string GetHyperlinkAnchor(IHyperlinkEnd hyperlink)
        {
            var anchor = ((IHyperlinkStart)hyperlink).Href.Substring("#".Length);
            if (int.TryParse(anchor, out var runId) && !HyperlinkAnchors.Contains(runId))
                HyperlinkAnchors.Add(runId);
            return InternalBookmarkPrefix + anchor;
        }

        /// <summary>
        /// Needs RichEditDocument, so it runs after FinalizeRunMappings. It gathers every
        /// RunMapping by visiting the document, sorts them for the RunId binary search, and creates
        /// one bookmark per remembered anchor.
        /// </summary>
        private void CreateHyperlinkBookmarks()
        {
            if (HyperlinkAnchors.Count == 0) return;

            var runMappings = new List<RunMapping>();
            RichEditDocument.Accept(new DelegatingRichEditVisitor(
                (Action<RichEditDocument>)null,
                (Action<RichEditParagraph>)null,
                (Action<RichEditRun>)null,
                (MappingBase mapping) =>
                {
                    if (mapping is RunMapping runMapping) runMappings.Add(runMapping);
                }));
            runMappings.Sort(Comparer<RunMapping>.Default);

            foreach (var anchor in HyperlinkAnchors)
            {
                DevExpress.XtraRichEdit.Model.DocumentLogPosition start;
                int length;
                if (anchor == 0)
                {
                    // anchor 0 targets the entire document
                    start = PieceTable.DocumentStartLogPosition;
                    length = PieceTable.DocumentEndLogPosition - PieceTable.DocumentStartLogPosition;
                }
                else
                {
                    var index = RENVETIX.ElsaTia.Common.CollectionExtensions.BinarySearchIndex(runMappings, anchor, mapping => mapping.RunId);
                    // An anchor whose run id has no mapping gets no bookmark.
                    if (index < 0) continue;
                    var runMapping = runMappings[index];
                    // The start is the mapped run's start plus the mapping's offset into it,
                    // clamped to 0; the length is clamped the same way before CreateBookmark.
                    start = new DevExpress.XtraRichEdit.Model.DocumentLogPosition(
                        (runMapping.RichEditRun.Start + runMapping.RichEditRunStartOffset).AtLeast(0));
                    length = runMapping.RichEditLength;
                }

                var name = InternalBookmarkPrefix + anchor.ToString(CultureInfo.InvariantCulture);
                PieceTable.CreateBookmark(start, length.AtLeast(0), name);
            }
        }

        #endregion

        #region Run mappings

        /// <summary>
        /// After a text insert, LastInsertedRunInfo names the run that took the text; otherwise the
        /// last picture or separator run is used, with the input position as its end. The run start
        /// is that end minus the run length, and the new content's offset into the run is passed
        /// on, because text can join an existing run. Example: a run of length 10 ending at 110
        /// starts at 100, so content that began at 104 maps with startOffset 4 and endOffset 9.
        /// </summary>
        private void MapRunPosition(int runId, int textLength, DevExpress.XtraRichEdit.Model.DocumentLogPosition contentStart, bool isAtomic)
        {
            DevExpress.XtraRichEdit.Model.TextRunBase run = PieceTable.LastInsertedRunInfo?.Run;
            DevExpress.XtraRichEdit.Model.DocumentLogPosition runEnd;
            if (run != null)
            {
                runEnd = PieceTable.LastInsertedRunInfo.LogPosition;
            }
            else
            {
                run = PieceTable.LastInsertedInlinePictureRunInfo?.Run
                    ?? (DevExpress.XtraRichEdit.Model.TextRunBase)PieceTable.LastInsertedSeparatorRunInfo?.Run;
                runEnd = InputPosition.LogPosition;
            }

            var runStart = runEnd - run.Length;
            var startOffset = contentStart - runStart;
            var endOffset = run.Length - 1;
            MappingsProvider.MapRunPosition(runId, textLength, isAtomic, run, startOffset, endOffset);
        }

        /// <summary>
        /// The list label is mapped by the paragraph index it belongs to, taken before any of the
        /// paragraph's text is inserted.
        /// </summary>
        private void MapListParagraphPosition(int listItemRunId, int textLength)
        {
            MappingsProvider.MapListTextPosition(listItemRunId, textLength, InputPosition.ParagraphIndex);
        }

        /// <summary>
        /// The last run of the finished paragraph is cast to ParagraphRun and mapped to the
        /// separator id and length stored by EmitNextParagraphRun.
        /// </summary>
        private void MapParagraphRunPosition(DevExpress.XtraRichEdit.Model.ParagraphIndex paragraphIndex)
        {
            var paragraph = PieceTable.Paragraphs[paragraphIndex];
            var paragraphRun = (DevExpress.XtraRichEdit.Model.ParagraphRun)PieceTable.Runs[paragraph.LastRunIndex];
            MappingsProvider.MapParagraphRunPosition(LastParagraphSeparatorId, LastParagraphSeparatorLength, paragraphRun, paragraphRun.Length);
        }

        /// <summary>
        /// Creates RichEditDocument from the piece table and all collected mappings; before this
        /// call the property is null.
        /// </summary>
        private void FinalizeRunMappings()
        {
            RichEditDocument = new RichEditDocument(PieceTable, MappingsProvider);
        }

        #endregion

        #region List paragraphs

        /// <summary>
        /// Order matters: the cell records the paragraph, the label is mapped at the input position
        /// before any text arrives, and then the paragraph is registered with the list helper.
        /// </summary>
        void IDestination.StartListParagraph(IListParagraph paragraph)
        {
            StartParagraphCore(paragraph);
            MapListParagraphPosition(paragraph.ListItemText.RunId, paragraph.ListItemText.Text.Length);
            StartListParagraph(paragraph);
        }

        /// <summary>
        /// The paragraph is closed and styled like a plain one, then passed to the list helper as
        /// an action that attaches it to a numbering list and level. The action runs at once if the
        /// list already exists in the model, or later when the list closes.
        /// </summary>
        void IDestination.EndListParagraph(IListParagraph paragraph)
        {
            var paragraphIndex = EndParagraphCore(paragraph);
            ApplyParagraphStyleCore(paragraph, paragraphIndex);
            ListManager.EndListParagraph((listIndex, listLevelIndex) =>
                PieceTable.AddNumberingListToParagraph(PieceTable.Paragraphs[paragraphIndex], listIndex, listLevelIndex));
        }

        private void StartNonListParagraph()
        {
            ListManager.StartNonListParagraph();
        }

        /// <summary>
        /// The label's font name is resolved here so that unordered levels can carry it.
        /// </summary>
        private void StartListParagraph(IListParagraph paragraph)
        {
            var fontName = RichEditExtensions.GetFontName(this, paragraph.ListItemText.CharacterStyle.FontFamily);
            ListManager.RegisterNextListParagraph(paragraph, fontName);
        }

        #endregion

		#region Tables

		/// <summary>
		/// Every table in the order its StartTable arrived, so nested tables come after the table
		/// that contains them. The three current fields are null outside tables.
		/// </summary>
		private readonly List<Table> Tables = new List<Table>();
        private Table CurrentTable;
        private TableRow CurrentTableRow;
        private TableCell CurrentTableCell;

		/// <summary>
		/// Collected definition of one table: column widths, indents, spacing, alignment and
		/// direction from the source style, its rows, and the cell it is nested in, if any.
		/// </summary>
		class Table
		{
			public TableCell ParentCell { get; }
			public List<TableRow> Rows { get; }
			public int[] ColumnWidths { get; private set; }

			public int LeftIndent { get; }

			public int RightIndent { get; }

			public int SpacingAfter { get; }

			public int SpacingBefore { get; }
			public DevExpress.XtraRichEdit.Model.TableRowAlignment Alignment { get; }
			public bool IsRightToLeft { get; }


			public Table(ITable definition, TableCell parentCell)
			{
				ParentCell = parentCell;
				Rows = new List<TableRow>();
				// One width per column definition, in the model units later passed to SetValue;
				// TrimTable and EnsureCorrectWidths may change this array.
				ColumnWidths = definition.ColumnDefinitions.Select(col => col.Width.Value).ToArray();
				LeftIndent = definition.TableStyle.LeftIndent.Value;
				RightIndent = definition.TableStyle.RightIndent.Value;
				SpacingAfter = definition.TableStyle.SpacingAfter.Value;
				SpacingBefore = definition.TableStyle.SpacingBefore.Value;
				// Direction is read first because the alignment conversion depends on it.
				IsRightToLeft = definition.TableStyle.Direction.ToRightToLeft();
				Alignment = definition.TableStyle.Alignment.ToTableRowAlignment(
                    IsRightToLeft);

                if (parentCell != null)
					parentCell.ParagraphRequired = true; // nested table requires at least one empty paragraph at the end
			}

			/// <summary>
			/// Diagnostic text with one line per row and the row number right-aligned to the digit
			/// count: 12 rows give width 1 + floor(log10 12) = 2, so lines look like " 3: ...".
			/// </summary>
			public override string ToString()
			{
				if (Rows.Count == 0)
					return "Empty Table".NlsNeutral();

				var rowWith = 1 + (int)Math.Log10(Rows.Count.AtLeast(1));
				var format = $"{{0,{rowWith}}}: {{1}}";
				return string.Join("\n".NlsNeutral(), Rows.Select((row, i) => string.Format(format, i, row)));
			}

			private string DiagString => ToString();

			/// <summary>
			/// Registers the model table with the piece table, sets its properties in one update
			/// with fixed layout, then lets each row insert its cells, which fills map.
			/// </summary>
			DevExpress.XtraRichEdit.Model.Table InsertTable(RichEditDestination destination, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map, DevExpress.XtraRichEdit.Model.TableCell parentCell)
			{
				var result = new DevExpress.XtraRichEdit.Model.Table(destination.PieceTable, parentCell);
				destination.PieceTable.Tables.Add(result);
				result.TableProperties.BeginUpdate();
				try{
					result.TableProperties.TableAlignment = Alignment;
					result.TableProperties.RightToLeft = IsRightToLeft;
					result.TableProperties.TableLayout = DevExpress.XtraRichEdit.Model.TableLayoutType.Fixed; // size follows ColumnWidths
					
					// Left alignment uses the left indent, or the right indent in a right-to-left
					// table; Right alignment mirrors this; any other alignment gets 0.
					var indent = 0;
					if (Alignment == DevExpress.XtraRichEdit.Model.TableRowAlignment.Left) indent = IsRightToLeft ? RightIndent : LeftIndent;
					else if (Alignment == DevExpress.XtraRichEdit.Model.TableRowAlignment.Right) indent = IsRightToLeft ? LeftIndent : RightIndent;
					result.TableProperties.TableIndent.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.ModelUnits, indent);
				}finally{
					result.TableProperties.EndUpdate();
				}
				foreach(var row in Rows) row.InsertTableRow(destination, result, map);
				return result;
			}

			/// <summary>
			/// Tables are handled outer first, so when a nested table is reached its parent cell is
			/// already inserted and in map, and map[table.ParentCell] gives the model cell to nest
			/// into.
			/// </summary>
			public static void CreateTables(RichEditDestination destination)
			{
				if (destination.Tables.Count == 0) return;

				var map = new Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell>();
				foreach (var table in destination.Tables)
				{
					table.TrimTable();
					table.EnsureCorrectWidths();
					var parentCell = table.ParentCell == null ? null : map[table.ParentCell];
					table.InsertTable(destination, map, parentCell);
				}
			}

			private void TrimTable()
			{
				// The display builder does not know width restrictions and expands cells
				// such that for each leftmost cell the combined width is the total document
				// width. This doesn't work in RichEdit. Trim empty cells by ajusting the
				// column width in a colspan cell to left and remove it. For empty leftmost
				// column remove it and put the width value to the right (the names are
				// misleading as Column.Width defines the row margin by which the document
				// is indented and not the column width)
				if (ColumnWidths.Length == 0) return;

				// Grid of the non-spanning cells by row and position, up to ColumnWidths.Length
				// positions; spanning cells and missing cells stay null and do not mark a column
				// as used.
				var table = new TableCellBase[Rows.Count, ColumnWidths.Length];
				for (var i = 0; i < Rows.Count; i++)
				{
					var row = Rows[i];
					for (var k = 0; k < row.Cells.Count.AtMost(ColumnWidths.Length); k++)
					{
						var cell = row.Cells[k];
						if (cell is SpanningTableCell) continue;
						table[i, k] = cell;
					}
				}

				// columns that are not used in any row can be collapsed
				var used = new bool[ColumnWidths.Length];
				for (var k = 0; k < used.Length; k++)
				{
					for (var i = 0; i < Rows.Count; i++)
					{
						if (table[i, k] == null) continue;
						used[k] = true;
						break;
					}
				}

				// trim from the right to not disturb index calculation
				for (var k = used.Length - 1; k >= 1; k--)
				{
					if (used[k]) continue;

					// shift column width to the left
					ColumnWidths[k - 1] += ColumnWidths[k];
					// Example: widths [100, 200, 300] with column 1 unused become [300, 200, 300]
					// and then [300, 300]; working from the right keeps the lower indices valid.
					ColumnWidths = ColumnWidths.Where((width, index) => index != k).ToArray();
				}

				// handle start column
				if (!used[0] && used.Length > 1)
				{
					// Column 0 has no left neighbour, so its width goes to the new first column:
					// [50, 300] with column 0 unused becomes [350].
					ColumnWidths[1] += ColumnWidths[0];
					ColumnWidths = ColumnWidths.Skip(1).ToArray();
				}

				// apply cell index shifts
				for (var i = 0; i < Rows.Count; i++)
				{
					// In each row, every unused column lowers the index of each later cell by one
					// and the span of the nearest cell to its left by one. Example: a cell at 0
					// with span 2, a spanning cell at 1 and a cell at 2, with column 1 unused,
					// give span 1 and index 1.
					var shift = 0;
					TableCellBase parent = null;
					for (var k = 0; k < used.Length; k++)
					{
						var cell = table[i, k];
						if (cell != null)
						{
							cell.ColumnIndex -= shift;
							parent = cell;
						}

						if (!used[k])
						{
							if (parent != null) parent.ColumnSpan--;
							shift++;
						}
					}

					// The row's cell list entries at unused positions are removed from the highest
					// position down, so earlier positions stay valid.
					for (var k = used.Length - 1; k >= 0; k--)
					{
						if (!used[k]) Rows[i].Cells.RemoveAt(k);
					}
				}
			}

			private void EnsureCorrectWidths()
			{
				// ensure that no cell has with below cell margins + data area
				// in this case the empty space gets unequally distributed
				// between the columns and the percent values become wrong
				foreach (var tableRow in Rows)
				{
					foreach (var cellBase in tableRow.Cells)
					{
						if (!(cellBase is TableCell cell)) continue;
						// The minimum is both border widths plus one; borders of 15 and 15 raise a
						// narrower column to 31. Only plain TableCell entries count, each against
						// its own start column.
						var spacings = cell.LeftBorder.Width + cell.RightBorder.Width + 1;
						if (ColumnWidths[cell.ColumnIndex] < spacings) ColumnWidths[cell.ColumnIndex] = spacings;
					}
				}
			}
		}

		/// <summary>
		/// Collects Row information. Rows can be written only if all cells are known as this defines the width of the document.
		/// </summary>
		class TableRow
		{
			public Table Table { get; }
			public List<TableCellBase> Cells { get; }

			/// <summary>
			/// The new row adds itself to the table, so creating it is enough to record it.
			/// </summary>
			public TableRow(Table table)
			{
				Table = table;
				Cells = new List<TableCellBase>();
				table.Rows.Add(this);
			}


			public override string ToString()
			{
				if (Cells.Count == 0) return "Empty Row".NlsNeutral();
				return string.Join(" | ".NlsNeutral(), Cells.Select(cell => cell.ToString()));
			}

			private string DiagString => ToString();

			/// <summary>
			/// Rows get a minimum height so they can grow with their content; the row joins the
			/// model table before its cells are inserted into it.
			/// </summary>
			public void InsertTableRow(RichEditDestination destination, DevExpress.XtraRichEdit.Model.Table table, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
			{
                var result = new DevExpress.XtraRichEdit.Model.TableRow(table);
				result.Properties.BeginUpdate();
				try{
					result.Properties.Height.Type = DevExpress.XtraRichEdit.Model.HeightUnitType.Minimum;
				}finally{
					result.Properties.EndUpdate();
				}
				table.Rows.AddInternal(result);
				foreach(var cell in Cells) cell.InsertTableCell(destination, result, map);
			}

			/// <summary>
			/// A MergedTableCell gets no paragraph from content events. The first call after it was
			/// added gives it an empty paragraph; cells that already have a StartParagraph are
			/// skipped, so repeated calls per row add nothing more.
			/// </summary>
			public void CreateDeferredCells(RichEditDestination destination)
			{
				foreach (var cell in Cells)
				{
					if (!(cell is MergedTableCell mergedTableCell)) continue;
					if (mergedTableCell.StartParagraph != DevExpress.XtraRichEdit.Model.ParagraphIndex.DontCare) continue;
					mergedTableCell.OnParagraphStarted(destination.InputPosition.ParagraphIndex);
					destination.PieceTable.InsertParagraphCore(destination.InputPosition);
				}
			}


		}
		/// <summary>
		/// Shared state of every recorded cell: position and spans, the paragraph range it covers
		/// in the model, and whether it still needs a paragraph. Each constructor adds the cell to
		/// its row.
		/// </summary>
		abstract class TableCellBase
		{
			public TableRow Row { get; }
			public int ColumnIndex { get; set; }
			public int ColumnSpan { get; set; }
			public int RowSpan { get; }

			/// <summary>
			/// Both stay DontCare until the cell, or a table nested in it, records a paragraph;
			/// EndTableRow uses this to drop empty rows.
			/// </summary>
			public DevExpress.XtraRichEdit.Model.ParagraphIndex StartParagraph { get; set; } = DevExpress.XtraRichEdit.Model.ParagraphIndex.DontCare;
			public DevExpress.XtraRichEdit.Model.ParagraphIndex EndParagraph { get; set; } = DevExpress.XtraRichEdit.Model.ParagraphIndex.DontCare;

			/// <summary>
			/// Determines whether a pragraph mark needs to be set for the given cell.
			/// This prevents the pragraph mark to be applied if no inner cells exist.
			/// </summary>
			public bool ParagraphRequired { get; set; }


			public TableCellBase(TableRow row, int columnIndex, int columnSpan, int rowSpan)
			{
				Row = row;
				ColumnIndex = columnIndex;
				ColumnSpan = columnSpan;
				RowSpan = rowSpan;
				// Stays true until a paragraph is recorded, so a cell that never gets one receives
				// an empty paragraph in EndTableCell.
				ParagraphRequired = true;
				row.Cells.Add(this);
			}

			public override string ToString()
			{
				return $"{ColumnIndex}: {DiagCellType} {StartParagraph}..{EndParagraph} (RS:{RowSpan},CS:{ColumnSpan})";
			}

			/// <summary>
			/// Only the first call sets StartParagraph, because a value below MinValue, such as the
			/// initial DontCare, counts as unset; every call moves EndParagraph. The call passes up
			/// to the cell holding this cell's table, so an outer cell's range covers the
			/// paragraphs of nested tables.
			/// </summary>
			public void OnParagraphStarted(DevExpress.XtraRichEdit.Model.ParagraphIndex paragraphIndex)
			{
				if (StartParagraph < DevExpress.XtraRichEdit.Model.ParagraphIndex.MinValue) StartParagraph = paragraphIndex;
				EndParagraph = paragraphIndex;
				ParagraphRequired = false;

				Row.Table.ParentCell?.OnParagraphStarted(paragraphIndex);
			}
			/// <summary>
			/// Creates the model cell over StartParagraph..EndParagraph, sets its width from the
			/// columns it spans, Nil zero margins, no text fitting and no wrapping, then the
			/// subclass properties. Example: ColumnWidths [300, 300, 400] with ColumnIndex 1 and
			/// ColumnSpan 2 give a preferred width of 700.
			/// </summary>
			public virtual void InsertTableCell(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
			{
				var result = new DevExpress.XtraRichEdit.Model.TableCell(row);
                row.Cells.AddInternal(result);
                destination.PieceTable.TableCellsManager.InitializeTableCell(result, StartParagraph, EndParagraph);
                
				result.Properties.BeginUpdate();
				try
				{
					var preferredWidth = Row.Table.ColumnWidths.Skip(ColumnIndex).Take(ColumnSpan).Sum();
					result.Properties.PreferredWidth.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.ModelUnits, preferredWidth);
					result.Properties.ColumnSpan = ColumnSpan;

					result.Properties.CellMargins.Left.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.Nil, 0);
					result.Properties.CellMargins.Top.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.Nil, 0);
					result.Properties.CellMargins.Right.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.Nil, 0);
					result.Properties.CellMargins.Bottom.SetValue(DevExpress.XtraRichEdit.Model.WidthUnitType.Nil, 0);
					result.Properties.FitText = false;
					result.Properties.NoWrap = true;

					SetTableCellProperties(destination, row, result);
				}
				finally
				{
					result.Properties.EndUpdate();
				}

				// The pair is what nested tables look up; Dictionary.Add throws on a second insert
				// of the same cell.
				map.Add(this, result);
			}
			protected abstract void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell);
			protected abstract string DiagCellType { get; }
		}
		/// <summary>
		/// A cell with its own content; it keeps borders, background and vertical alignment so
		/// merged cells below it can copy them.
		/// </summary>
		class TableCell : TableCellBase
		{
			/// <summary>
			/// Immutable copy of a source border: width, style converted to the model's line style,
			/// and colour.
			/// </summary>
			public struct Border
			{
				public int Width { get; }
				public DevExpress.XtraRichEdit.Model.BorderLineStyle Style { get; }
				public Color Color { get; }
				public Border(RENVETIX.ElsaTia.Common.Text.DocumentModel.Border border)
				{
					Color = border.Color;
					Width = border.Width.Value;
					Style = border.Style.ToBorderLineStyle();
				}

				/// <summary>
				/// The colour is stored as an index into the document's colour cache, obtained
				/// through GetColorIndex.
				/// </summary>
				public void SetBorder(DevExpress.XtraRichEdit.Model.BorderBase border, RichEditDestination destination)
				{
					border.Width = Width;
					border.Style = Style;
					var colorInfo = DevExpress.Office.Model.ColorModelInfo.Create(Color.ToColor());
					border.ColorIndex = DevExpress.Office.Model.ColorModelInfo.GetColorIndex(
					    destination.DocumentModel.Cache.ColorModelInfoCache, colorInfo);
				}
			}
			protected override string DiagCellType => "*-Cell".NlsNeutral();
			public Border LeftBorder { get; }
			public Border RightBorder { get; }
			public Border TopBorder { get; }
			public Border BottomBorder { get; }
			public Color Background { get; }
			public DevExpress.XtraRichEdit.Model.VerticalAlignment VerticalAlignment { get; }
			public TableCell(ITableCell definition, TableRow row) : base(row, definition.ColumnIndex, definition.ColumnSpan, definition.RowSpan)
			{
				LeftBorder = new Border(definition.LeftBorder);
				RightBorder = new Border(definition.RightBorder);
				TopBorder = new Border(definition.TopBorder);
				BottomBorder = new Border(definition.BottomBorder);
				Background = definition.TableCellStyle.Background;
				VerticalAlignment = definition.TableCellStyle.VerticalAlignment.ToVerticalAlignment();
			}
			protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
			{
				cell.Properties.VerticalAlignment = VerticalAlignment;
				// A cell spanning several rows starts a vertical merge, which the MergedTableCell
				// entries below it continue.
				cell.Properties.VerticalMerging = RowSpan > 1 ? DevExpress.XtraRichEdit.Model.MergingState.Restart : DevExpress.XtraRichEdit.Model.MergingState.None;

				LeftBorder.SetBorder(cell.Properties.Borders.LeftBorder, destination);
				TopBorder.SetBorder(cell.Properties.Borders.TopBorder, destination);
				RightBorder.SetBorder(cell.Properties.Borders.RightBorder, destination);
				BottomBorder.SetBorder(cell.Properties.Borders.BottomBorder, destination);

				// The background becomes a clear shading pattern in that colour, stored by its
				// shading cache index.
				var colorInfo = DevExpress.Office.Model.ColorModelInfo.Create(Background.ToColor());
				var index = DevExpress.Office.Model.ColorModelInfo.GetColorIndex(
				    destination.DocumentModel.Cache.ColorModelInfoCache, colorInfo);
				var shading = DevExpress.XtraRichEdit.Model.ShadingInfo.Create(
				    DevExpress.XtraRichEdit.Model.ShadingPattern.Clear, index, 0);
				var cacheIndex = DevExpress.XtraRichEdit.Model.ShadingInfo.GetShadingInfoIndex(
				    destination.DocumentModel.Cache.ShadingInfoCache, shading);
				cell.Properties.ShadingInfoIndex = cacheIndex;
            }
		}
		/// <summary>
		/// Continuation of a vertical merge: it gets an empty placeholder paragraph and copies its
		/// formatting from the starting cell.
		/// </summary>
		class MergedTableCell : TableCellBase
		{
			public int StartRowIndex { get; }
			public int StartColumnIndex { get; }
			protected override string DiagCellType => "M-Cell".NlsNeutral();
			public MergedTableCell(IMergedTableCell definition, TableRow row) : base(row, definition.StartColumnIndex, definition.ColumnSpan, definition.RowSpan)
			{
				StartColumnIndex = definition.StartColumnIndex;
				StartRowIndex = definition.StartRow.RowIndex;
			}
			protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
			{
				cell.Properties.VerticalMerging = DevExpress.XtraRichEdit.Model.MergingState.Continue;
				// The start cell is found by row index in the table and by StartColumnIndex in
				// that row's cell list; if that entry is not a TableCell, a warning is logged and
				// only the merge state is set.
				var startRow = Row.Table.Rows.ElementAtOrDefault(StartRowIndex);
				var startCell = startRow?.Cells.ElementAtOrDefault(StartColumnIndex);
				var start = startCell as TableCell;
				if (start == null)
				{
					Log.Warn("Unexpected type of start cell - expected: " + typeof(TableCell).Name + " - given: " + (startCell?.GetType().Name ?? "null"));
					return;
				}

				cell.Properties.VerticalAlignment = start.VerticalAlignment;
				start.LeftBorder.SetBorder(cell.Properties.Borders.LeftBorder, destination);
				start.TopBorder.SetBorder(cell.Properties.Borders.TopBorder, destination);
				start.RightBorder.SetBorder(cell.Properties.Borders.RightBorder, destination);
				start.BottomBorder.SetBorder(cell.Properties.Borders.BottomBorder, destination);
			}
		}
		/// <summary>
		/// Spanning cells are cells in merged rows beyond the first row.
		/// </summary>
		partial class SpanningTableCell : TableCellBase
		{
			/// <summary>
			/// Takes a grid position, so TrimTable and the column indices account for it, but it
			/// produces no model cell; its base constructor still adds it to the row.
			/// </summary>
			protected override string DiagCellType => "S-Cell".NlsNeutral();
			public SpanningTableCell(IMergedTableCell definition, TableRow row) : base(row, definition.StartColumnIndex, definition.ColumnSpan, definition.RowSpan)
			{
			}
			/// <summary>
			/// Nothing is inserted and nothing is added to map.
			/// </summary>
			public override void InsertTableCell(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
			{
				// do not insert in RE model
			}
			protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
			{
			}
		}
		/// <summary>
		/// Always one column and one row wide, with no vertical merge.
		/// </summary>
		class SkippedTableCell : TableCellBase
		{
			protected override string DiagCellType => "X-Cell".NlsNeutral();
			public SkippedTableCell(ISkippedTableCell definition, TableRow row) : base(row, definition.ColumnIndex, 1, 1)
			{
			}
			protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
			{
				cell.Properties.VerticalMerging = DevExpress.XtraRichEdit.Model.MergingState.None;
			}
		}
		#endregion


		#region Lists
		/// <summary>
		/// List help entity class that collects information of entire lists (<see cref="ListDescription"/>) and keeps track of deeper indentation levels.
		/// </summary>
		partial class ManageListsHelper
		{
			/// <summary>
			/// The level the last list paragraph was accepted into; EndListParagraph attaches the
			/// finished paragraph to it, and CloseAllLists clears it.
			/// </summary>
			private ListLevelDescription LastListLevel;

			/// <summary>
			/// Without a list style manager the list is built straight on the model, as the manager does;
			/// the new list is the last entry of NumberingLists.
			/// </summary>
			private static NumberingListIndex? EstablishOrderedListOnDocumentModel(DevExpress.XtraRichEdit.Model.DocumentModel documentModel, IReadOnlyCollection<IOrderedListLevelDescription> levels)
			{
				CustomCommands.ListStyleModel.EstablishCustomOrderedListOnDocumentModel(documentModel as Overrides.AtlasDocumentModel, levels);
				return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
			}

			/// <summary>
			/// The unordered counterpart of <see cref="EstablishOrderedListOnDocumentModel"/>.
			/// </summary>
			private static NumberingListIndex? EstablishUnorderedListOnDocumentModel(DevExpress.XtraRichEdit.Model.DocumentModel documentModel, IReadOnlyCollection<IUnorderedListLevelDescription> levels)
			{
				CustomCommands.ListStyleModel.EstablishCustomUnorderedListOnDocumentModel(documentModel as Overrides.AtlasDocumentModel, levels);
				return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
			}
			public DevExpress.XtraRichEdit.Model.DocumentModel DocumentModel { get; }

			/// <summary>
			/// Provides document model independent numbering list style estabishing functionality.
			/// </summary>
			public IListStyleModelManager ListStyleModelManager { get; }
			/// <summary>
			/// The list that currently takes new levels; older entries in Lists stay open until
			/// CloseAllLists.
			/// </summary>
			private ListDescription LastList => Lists.LastOrDefault();
			private List<ListDescription> Lists = new List<ListDescription>();
			/// <summary>
			/// Indents of the accepted levels, kept sorted by indent with LevelIndex set to each
			/// entry's position; entries are the same instances the list levels hold.
			/// </summary>
			private List<ListLevelIndentDescription> LevelIndents = new List<ListLevelIndentDescription>();

			public ManageListsHelper(DevExpress.XtraRichEdit.Model.DocumentModel documentModel,
				IListStyleModelManager listStyleModelManager)
			{
				DocumentModel = documentModel;
				ListStyleModelManager = listStyleModelManager;
			}

			/// <summary>
			/// Analyzes and remembers a new list paragraph to be started.
			/// </summary>
			/// <param name="paragraph">The next paragraph to be started on the document.</param>
			/// <param name="listItemFontName">The font name of the list's item text.</param>
			/// <returns>True, if the paragraph is a listed one: the list's indentation structure recorded and if its list style is compatible with the consolitating list.</returns>
			public bool RegisterNextListParagraph(IListParagraph paragraph, string listItemFontName)
			{
                // Picks the indent entry for the paragraph, which may close the open lists, builds
                // a level for its list item, and either fits it into the last list or starts a new
                // one. Item kinds other than ordered and unordered give no level, which closes all
                // lists and returns false.
                var listClusterLevelIndentDescription = GetListClusterLevelIndentDescriptionForNextParagraph(
                    paragraph);
                var nextListLevel = ListLevelDescription.For(paragraph, listItemFontName, listClusterLevelIndentDescription);
				if (nextListLevel == null)
				{
					CloseAllLists();
					return false;
				}
				RegisterNextListLevel(nextListLevel);
				return true;
			}

            /// <summary>
            /// Decides whether the paragraph's indent continues the current structure. With stored
            /// indents 360 and 720: 720 returns the stored entry; 1080 is deeper than all and gets
            /// a new entry; 540 lies below an existing indent, so all lists close and a new entry
            /// is returned. A change of text direction also closes all lists.
            /// </summary>
            private ListLevelIndentDescription GetListClusterLevelIndentDescriptionForNextParagraph(
                IListParagraph paragraph)
            {
                var nextListLevelIndent = new ListLevelIndentDescription(paragraph);
                // case: first/first-after-seperation list paragraph
                if (!LevelIndents.Any())
                    return nextListLevelIndent;

                // case: paragraph indentation direction change
                if (LevelIndents.First().IsRightToLeft != nextListLevelIndent.IsRightToLeft)
                {
                    CloseAllLists();
                    return nextListLevelIndent;
                }

                // case: already encountered listlevel indent description
                var existingListLevelIndent = LevelIndents.FirstOrDefault(li => li == nextListLevelIndent);
                if (existingListLevelIndent != null)
                    return existingListLevelIndent;

                // case: new lower indent level listlevel indent
                if (ListLevelIndentDescription.FindInsertIndexOnSortedCollection(LevelIndents, nextListLevelIndent) >=
                    0)
                {
                    CloseAllLists();
                    return nextListLevelIndent;
                }

                // case: new higher indent level listlevel indent
                return nextListLevelIndent;
            }

            /// <summary>
            /// Updates hierarchy information and starts a new list if the paragraph does not match the rules of the consolitating list.
            /// </summary>
            private void RegisterNextListLevel(ListLevelDescription nextListLevel)
			{
				// With no list yet, or when the last list rejects the level, a new list starts
				// with it; otherwise the level the list returns, which may be an existing one,
				// becomes current.
				var acceptedLevel = (LastList?.CheckLevelCandidate(nextListLevel)
					?? AddLevelWithNewList(nextListLevel));
				RememberListLevel(acceptedLevel);
			}

			private ListLevelDescription AddLevelWithNewList(ListLevelDescription nextListLevel)
			{
                Lists.Add(new ListDescription(nextListLevel));
				return nextListLevel;
			}

			/// <summary>
			/// Updates the remembered level indentation in <see cref="LevelIndents"/>.
			/// </summary>
			/// <param name="acceptedListLevel"></param>
			private void RememberListLevel(ListLevelDescription acceptedListLevel)
			{
                // The accepted level becomes current, and its indent is added to LevelIndents in
                // sorted position unless an equal entry is already there.
                LastListLevel = acceptedListLevel;
				var levelIndent = acceptedListLevel.Indent;
				var existingListLevelIndent = LevelIndents.FirstOrDefault(li => li == levelIndent);
                if (existingListLevelIndent != null)
                    return;

				var levelIndentInsertIndex = ListLevelIndentDescription.FindInsertIndexOnSortedCollection(LevelIndents, levelIndent);
				AddListLevelIndent(levelIndent, levelIndentInsertIndex);
			}

			/// <summary>
			/// Inserting at a valid index renumbers the later entries; an index of -1, meaning
			/// deeper than all, or the default appends. Example: [360 (0), 720 (1)] plus 540 at
			/// index 1 gives [360 (0), 540 (1), 720 (2)].
			/// </summary>
			private void AddListLevelIndent(ListLevelIndentDescription levelIndent,
				int index = int.MaxValue)
			{
                if (index >= 0 && index < LevelIndents.Count)
                {
                    LevelIndents.Insert(index, levelIndent);

					// fix level indices
                    for (int idx = index + 1; idx < LevelIndents.Count; idx++)
                    {
                        LevelIndents[idx].LevelIndex = idx;
                    }
                }
                else
                {
                    // case: index out of range, e.g. "map" from outside list domain or default index from caller
                    index = LevelIndents.Count; 
                    LevelIndents.Add(levelIndent);
                }
				levelIndent.LevelIndex = index;
			}

			/// <summary>
			/// Each open list is set up in the model and its queued paragraphs attached before the
			/// lists are dropped. LevelIndents are kept here; only ConsolidatePendingLists clears
			/// them.
			/// </summary>
			private void CloseAllLists()
			{
                foreach(var list in Lists)
                    CloseList(list);
                Lists.Clear();

                LastListLevel = null; // on list close, nothing is hot anymore
			}

			private void CloseList(ListDescription list)
			{
				EnsureListStyleEstablishedFor(list);
                list.ApplyAllPendingParagraphApplyActions();
            }

			/// <summary>
			/// Creates the numbering list once: the levels are completed to full depth, filtered by
			/// the list's kind, and built through the list style manager when there is one or
			/// directly on the model otherwise. A null result leaves the list unestablished, so its
			/// pending paragraphs stay unattached.
			/// </summary>
			private void EnsureListStyleEstablishedFor(ListDescription list)
			{
				if (list.IsEstablishedOnModel) return;

                var levelDescriptions = CompleteLevelDescriptions(list);
				NumberingListIndex? listIndex = null;
				if (list.DescribesOrderedList)
                {
                    // OfType keeps only levels of the list's kind; fill levels are clones of the
                    // list's own levels, so they share that kind.
                    var orderedListLevelDescriptions = levelDescriptions
                        .OfType<IOrderedListLevelDescription>().ToArray();

					if(ListStyleModelManager != null)
					    listIndex = ListStyleModelManager.EstablishOrderedListOnDocumentModel(
                            DocumentModel, orderedListLevelDescriptions);
					else listIndex = EstablishOrderedListOnDocumentModel(DocumentModel, orderedListLevelDescriptions);
                }
                else
                {
                    var unorderedListLevelDescriptions =  levelDescriptions
                        .OfType<IUnorderedListLevelDescription>()
                        .ToArray();
					if(ListStyleModelManager != null)
					    listIndex = ListStyleModelManager.EstablishUnorderedListOnDocumentModel(
                            DocumentModel, unorderedListLevelDescriptions);
					else listIndex = EstablishUnorderedListOnDocumentModel(DocumentModel, unorderedListLevelDescriptions);
                }
				if (listIndex != null) list.NumberingListIndex = listIndex.Value;
			}

			/// <summary>
			/// Completes the level descriptions with templates to reach the maximum supported RichEdit level count.
			/// </summary>
			/// <param name="list">The list to be completed.</param>
			/// <returns>The required collection of level descriptions.</returns>
			private IReadOnlyCollection<ListLevelDescription> CompleteLevelDescriptions(
				ListDescription list)
			{
				// Walks the list's levels and LevelIndents side by side: each indent passed before
				// a level's own indent gets a fill level cloned from that level, and the rest of
				// the nine slots cycle through the list's levels, each one step further in.
				// Example: indents 360, 720, 1080 with levels at 360 and 1080 give 360, 720 (clone
				// of the 1080 level), 1080, then 1440, 1800 and onward in steps of 360.
				var result = new List<ListLevelDescription>();

                var indentEnumerator = LevelIndents.GetEnumerator();
				int indentDifference = 0;
                int twipsDelta = 0;
                foreach (var listLevelDescription in list.Levels)
				{
					bool indentOk;
					do
					{
						indentEnumerator.MoveNext(); // may return false, but current handled as well
						var levelIndent = indentEnumerator.Current;
						indentOk = listLevelDescription.Indent == levelIndent;
                        var levelOk = listLevelDescription;// assume everything ok
                        if (!indentOk)
                        {
                            levelOk = CreateFillLevel(levelIndent,listLevelDescription);
                        }

                        result.Add(levelOk);
						// indentDifference is the step between the last two entries and twipsDelta
						// the last indent; the first step is measured from 0.
						indentDifference = levelOk.Indent.Indent.Value - twipsDelta;
						twipsDelta = levelOk.Indent.Indent.Value;
					} while (!indentOk);
				}

                var levelEnumerator = list.Levels.GetEnumerator();
                var capacity = 9;
				for (int levelIndex = result.Count; levelIndex < capacity; levelIndex++)
				{
					if (!levelEnumerator.MoveNext())
					{
                        levelEnumerator.Reset();
						levelEnumerator.MoveNext();
					}

					var listLevel = levelEnumerator.Current;
					// Each fill level continues from the last entry, and
					// CreateSubsequentWithTwipsOffset also gives it the next LevelIndex.
					var newIndent = result.Last().Indent.CreateSubsequentWithTwipsOffset(
						indentDifference);
					var fillLevel = CreateFillLevel(newIndent, listLevel);
					result.Add(fillLevel);
				}

				return result;
			}

            /// <summary>
            /// The fill level shares the original's list item, paragraph style and List but takes
            /// the given indent.
            /// </summary>
            private ListLevelDescription CreateFillLevel(ListLevelIndentDescription nextListLevelIndent,
				ListLevelDescription listLevel)
			{
				var fillLevel = listLevel.CloneWithIndent(nextListLevelIndent);
				return fillLevel;
			}

            /// <summary>
            /// A listed paragraph must share a possible existing paragraph apply action (just created list numberings or possibly just existing list numbering e.g. when continuing listing)
            /// with its level.
            /// </summary>
            internal void EndListParagraph(Action<NumberingListIndex, int> actionToApplyParagraphToListLevel)
            {
                var listLevel = LastListLevel;
                // With no current level, for example after a non-list item closed the lists, the
                // paragraph is not attached to any list.
                if (listLevel == null)
                    return;
                listLevel.AcceptParagraphApplyAction(actionToApplyParagraphToListLevel);
            }

            /// <summary>
            /// Resets all hierarchy information when a new paragraph demands it or the entire hierarchy was revoked de facto (e.g. if
            /// a list paragraph turns out to be unjustifiable).
            /// </summary>
            internal void StartNonListParagraph()
            {
                ConsolidatePendingLists();
            }

            /// <summary>
            /// Closes all lists and also forgets the indent structure, so the next list paragraph
            /// starts again at level 0.
            /// </summary>
            internal void ConsolidatePendingLists()
            {
                CloseAllLists();
                LevelIndents.Clear();
            }

			#region Static list analysis helper

			/// <summary>
			/// A trailing tab or space is split off as the separator; without one the whole text is
			/// shown and a space is used. Examples: "-\t" gives "-" and a tab, "o " gives "o" and a
			/// space, "x" gives "x" and a space; null is treated as empty.
			/// </summary>
			public static void SplitUnordedItemText(
				string text, out string displayString, out char separator)
			{
				text = text ?? string.Empty;
				if (text.EndsWith("\t".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
				{
					separator = '\t';
					displayString = text.Substring(0, text.Length - 1);
				}
				else if (text.EndsWith(" ".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
				{
					separator = ' ';
					displayString = text.Substring(0, text.Length - 1);
				}
				else
				{
					separator = ' ';
					displayString = text;
				}
			}

			#endregion
		}

		/// <summary>
		/// Merely serves as sorting key.
		/// </summary>
		class ListLevelIndentDescription : IEquatable<ListLevelIndentDescription>
		{
			/// <summary>
			/// Indent and text direction of a list level; LevelIndex is only a position and takes
			/// no part in equality, so entries at different levels with the same indent and
			/// direction compare equal.
			/// </summary>
			public Twip Indent { get; }
            public bool IsRightToLeft { get; }

			public int LevelIndex { get; internal set; }

			/// <summary>
			/// The indent is taken from the side the label starts on: the right indent for
			/// right-to-left label text, the left indent otherwise.
			/// </summary>
			public ListLevelIndentDescription(IListParagraph paragraph)
                : this((paragraph.ListItemText.IsRightToLeft 
					? paragraph.ParagraphStyle.RightIndent 
					: paragraph.ParagraphStyle.LeftIndent), 
					paragraph.ListItemText.IsRightToLeft)
			{
            }
			private ListLevelIndentDescription(Twip indent, bool isRightToLeft)
			{
				IsRightToLeft = isRightToLeft;
                Indent = indent;
			}

            public override int GetHashCode()
            {
                return IsRightToLeft.GetHashCode() ^ Indent.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (!(obj is ListLevelIndentDescription other)) return false;
                return Equals(other);
            }

            public bool Equals(ListLevelIndentDescription other)
            {
                return other != null
                    && IsRightToLeft == other.IsRightToLeft
                    && Indent == other.Indent;
            }

            /// <summary>
            /// Returns the first position whose indent is greater than the given one, or -1 when
            /// none is: [360, 720] with 540 gives 1, and with 1080 gives -1. Callers treat -1 as a
            /// new deepest level.
            /// </summary>
            internal static int FindInsertIndexOnSortedCollection(IReadOnlyCollection<ListLevelIndentDescription> levelIndents, ListLevelIndentDescription levelIndent)
            {
                // find insert index for name order
                for (var i = 0; i < levelIndents.Count; i++)
                {
                    if (levelIndents.ElementAt(i).Indent <= levelIndent.Indent) continue;
                    return i;
                }
                return -1;
            }

            internal ListLevelIndentDescription CreateSubsequentWithTwipsOffset(int twipsIndentDelta)
            {
                var result = new ListLevelIndentDescription(
                    new Twip(Indent.Value + twipsIndentDelta), IsRightToLeft)
                {
                    LevelIndex = LevelIndex + 1
                };

                return result;
            }

            /// <summary>
            /// The reference check covers two nulls; otherwise a single null is unequal and value
            /// equality decides.
            /// </summary>
            public static bool operator ==(ListLevelIndentDescription left, ListLevelIndentDescription right)
            {
                if (ReferenceEquals(left, right))
                    return true;

                if (ReferenceEquals(left, null) 
                    || ReferenceEquals(right, null))
                    return false;

                return left.Equals(right);
            }
            public static bool operator !=(ListLevelIndentDescription left, ListLevelIndentDescription right)
            {
                return !(left == right);
            }
        }

		/// <summary>
		/// One level of a list: its item, paragraph style, shared indent entry and owning list,
		/// plus paragraph attach actions that wait until the list exists in the model.
		/// </summary>
		abstract class ListLevelDescription
			: IListLevelDescription
		{
            protected ListItem ListItem;
			public abstract bool IsOrdered { get; }

			protected abstract bool HasSameNumberStyleAs(ListLevelDescription otherListLevel);

			internal abstract ListLevelDescription CloneWithIndent(
				ListLevelIndentDescription nextListLevelIndent);

            internal ListDescription List { get; set; }

            protected ParagraphStyle ParagraphStyle { get; }

            public ListLevelIndentDescription Indent { get; internal set; }

			public int LevelIndex => Indent.LevelIndex;

			public int TextIndentInTwips => Indent.Indent.Value;

			/// <summary>
			/// Counts every paragraph ended in this level, whether it was attached at once or
			/// queued; ordered levels use it to predict the next number.
			/// </summary>
			public int ParagraphsAdded { get; private set; }

			#region Callbacks calling back into RichEdit model

			private List<Action<NumberingListIndex, int>> PendingParagraphApplyActions
				= new List<Action<NumberingListIndex, int>>();

			#endregion
			#region Construction
			protected ListLevelDescription(ListItem listItem, ParagraphStyle paragraphStyle, ListLevelIndentDescription levelIndent)
			{
				ListItem = listItem;
				ParagraphStyle = paragraphStyle;
				Indent = levelIndent;
			}
			protected ListLevelDescription(IListParagraph paragraph, ListLevelIndentDescription levelIndent)
                : this(paragraph.ListItem, paragraph.ParagraphStyle, levelIndent)
			{
                Indent = levelIndent;
            }

			/// <summary>
			/// Returns null for any list item that is neither unordered nor ordered.
			/// </summary>
			public static ListLevelDescription For(IListParagraph paragraph, string listItemFontName, ListLevelIndentDescription levelIndent)
			{
				var listItem = paragraph.ListItem;
				if (listItem is UnorderedListItem unordededListItem)
					return new UnorderedListLevelDescription(unordededListItem, paragraph, listItemFontName, levelIndent);

				if (listItem is OrderedListItem orderedListItem)
					return new OrderedListLevelDescription(orderedListItem, paragraph, levelIndent);

				return null;
			}
			#endregion

			#region Comparison

			/// <summary>
			/// Compares whether the given level description can be hosted by a list of this types.
			/// </summary>
			/// <param name="otherListLevel">The foreign list level decription.</param>
			public bool DescribesSameListTypeAs(ListLevelDescription otherListLevel)
			{
				return otherListLevel != null
					&& IsOrdered == otherListLevel.IsOrdered;
			}

            #endregion

            /// <summary>
            /// Runs the action at once when the list already has a numbering list index, otherwise
            /// queues it; either way the paragraph is counted.
            /// </summary>
            internal void AcceptParagraphApplyAction(Action<NumberingListIndex, int> actionToApplyParagraphToListLevel)
            {
                var eApplied = List?.NumberingListIndex != null && List?.NumberingListIndex != NumberingListIndex.NoNumberingList;  
                if(eApplied)
					ApplyParagraphApplyAction(actionToApplyParagraphToListLevel);
                else
					PendingParagraphApplyActions.Add(actionToApplyParagraphToListLevel);
                ParagraphsAdded++;
            }

			private void ApplyParagraphApplyAction(Action<NumberingListIndex, int> actionToApplyParagraphToListLevel)
			{
                actionToApplyParagraphToListLevel(List.NumberingListIndex, LevelIndex);
			}

			/// <summary>
			/// Does nothing until the list is established; then it runs and clears the queue, so
			/// each action runs only once.
			/// </summary>
			internal void ApplyAllPendingParagraphApplyActions()
			{
				if ((List?.IsEstablishedOnModel ?? false) == false) return;
				foreach(var action in PendingParagraphApplyActions)
					ApplyParagraphApplyAction(action);
				PendingParagraphApplyActions.Clear();
			}

			internal bool DescribesSameListStyleAs(ListLevelDescription otherListLevel)
			{
				return otherListLevel != null
					&& HasSameNumberStyleAs(otherListLevel);
			}

			/// <summary>
			/// The base rules accept any level; the ordered subclass narrows reuse to unbroken
			/// numbering.
			/// </summary>
			internal virtual bool MayBeUsedAsReplacementFor(ListLevelDescription otherListLevel)
			{
				return true;
			}

			internal virtual bool MayCoExistsInSameListWith(
				ListLevelDescription nextListLevel)
			{
				return true;
			}

		}

		class OrderedListLevelDescription
			: ListLevelDescription, IOrderedListLevelDescription
		{
			public override bool IsOrdered => true;

			public OrderedListItem OrderedListItem { get; }

            public OrderedListStyle OrderedListStyle => OrderedListItem.Style;

			public int ListItemNumber => OrderedListItem.Value;

			/// <summary>
			/// Example: a level whose first item is numbered 3, with two paragraphs ended, expects
			/// 5 next.
			/// </summary>
			public int ListItemNumberOfNextParagraph => ListItemNumber + ParagraphsAdded;
			#region Construction


			public OrderedListLevelDescription(
				OrderedListItem orderedListItem, IListParagraph paragraph, ListLevelIndentDescription levelIndent)
                : this(orderedListItem, paragraph.ParagraphStyle, levelIndent)
			{
			}

			public OrderedListLevelDescription(
				OrderedListItem orderedListItem, ParagraphStyle paragraphStyle, ListLevelIndentDescription levelIndent)
                : base(orderedListItem, paragraphStyle, levelIndent)
			{
				OrderedListItem = orderedListItem;
			}
			#endregion


			#region Comparison

			protected override bool HasSameNumberStyleAs(ListLevelDescription otherListLevel)
			{
				if (!(otherListLevel is OrderedListLevelDescription other))
					return false;

				return OrderedListStyle == other.OrderedListStyle;
			}

            /// <summary>
            /// An existing ordered level is reused only when numbering continues without a gap: one
            /// that started at 1 with 3 paragraphs expects 4, so an item numbered 4 joins it, while
            /// an item numbered 1 is rejected and starts a new list.
            /// </summary>
            internal override bool MayBeUsedAsReplacementFor(ListLevelDescription otherListLevel)
            {
                if(!base.MayBeUsedAsReplacementFor(otherListLevel))
                    return false;

                if (!(otherListLevel is OrderedListLevelDescription other))
                    return false;
                return ListItemNumberOfNextParagraph == other.ListItemNumber;
            }

			#endregion

			/// <summary>
			/// The clone keeps the same item and List but starts with no paragraphs counted and no
			/// queued actions.
			/// </summary>
			internal override ListLevelDescription CloneWithIndent(
				ListLevelIndentDescription nextListLevelIndent)
			{
				var replicate = new OrderedListLevelDescription(OrderedListItem, ParagraphStyle, nextListLevelIndent)
				{
                    List = this.List,
                };

				return replicate;
			}
		}

		class UnorderedListLevelDescription
			: ListLevelDescription, IUnorderedListLevelDescription
		{
			public override bool IsOrdered => false;

			public UnorderedListItem UnorderedListItem { get; }

            public string DisplayString { get; }

            public string DisplayStringFontName { get; }

            public char Separator { get; }

			public UnorderedListLevelDescription(
				UnorderedListItem unorderedListItem, IListParagraph paragraph, string listItemFontName, ListLevelIndentDescription levelIndent)
                : this(unorderedListItem, paragraph.ParagraphStyle, listItemFontName, levelIndent)
			{
			}

            /// <summary>
            /// The bullet text is split into display string and separator once, at construction.
            /// </summary>
            public UnorderedListLevelDescription(
                UnorderedListItem unorderedListItem, ParagraphStyle paragraphStyle, string listItemFontName,
                ListLevelIndentDescription levelIndent)
                : base(unorderedListItem, paragraphStyle, levelIndent)
			{
                UnorderedListItem = unorderedListItem;
				RichEditDestination.ManageListsHelper.SplitUnordedItemText(UnorderedListItem.Text, 
				    out var displayString, out var separator);
                DisplayString = displayString;
                DisplayStringFontName = listItemFontName;
                Separator = separator;
            }

			#region Comparison

			/// <summary>
			/// Unordered levels match when their display strings are equal, whatever their
			/// separator or font.
			/// </summary>
			protected override bool HasSameNumberStyleAs(ListLevelDescription otherListLevel)
			{
                var other = otherListLevel as UnorderedListLevelDescription;
				return DisplayString.Equals(other.DisplayString);
			}

			#endregion

			internal override ListLevelDescription CloneWithIndent(
				ListLevelIndentDescription nextListLevelIndent)
			{
				var replicate = new UnorderedListLevelDescription(UnorderedListItem,
				                                                 ParagraphStyle, DisplayStringFontName, nextListLevelIndent)
				{
                    List = this.List,
				};

				return replicate;
			}
		}

		/// <summary>
		/// Only one listkind can be used under the same indentation (the same level) in one list.
		/// </summary>
		class ListDescription
		{
            public IReadOnlyCollection<ListLevelDescription> Levels => _Levels; // readonly interface for clients

			public ListLevelDescription LastLevel => Levels.LastOrDefault();

			/// <summary>
			/// A list counts as established once it has a numbering list index other than
			/// NoNumberingList.
			/// </summary>
			public bool IsEstablishedOnModel => NumberingListIndex != NumberingListIndex.NoNumberingList;

			// at least one ordered list level is in this list
			public bool DescribesOrderedList => LastLevel is OrderedListLevelDescription;

			/// <summary>
			/// All levels of a list share one kind, because CheckLevelCandidate rejects any level
			/// whose kind differs from the first; so DescribesOrderedList needs to check only the
			/// last level.
			/// </summary>
			private List<ListLevelDescription> _Levels = new List<ListLevelDescription>();

			public NumberingListIndex NumberingListIndex { get; internal set; } = NumberingListIndex.NoNumberingList;

			public ListDescription(ListLevelDescription initialListLevel)
			{
                AddListLevel(initialListLevel);
			}

            internal void ApplyAllPendingParagraphApplyActions()
            {
                foreach (var level in Levels)
                    level.ApplyAllPendingParagraphApplyActions();
            }

            /// <summary>
            /// Checks wheter the given list can be integrated and inserts the given level at the right position.
            /// </summary>
            /// <param name="nextListLevel">Describes the next paragraph to be started on the destination.</param>
            /// <returns>Null if the next level does not match the consolitating list and thus a new list needs to be established.
            /// Otherwise returns the recently accepted list.</returns>
            internal ListLevelDescription CheckLevelCandidate(ListLevelDescription nextListLevel)
			{
				// Returns null, so a new list starts, when the kind differs, when a level at the
				// same indent has another style or cannot continue its numbering, or when the new
				// indent is not deeper than every existing level. A matching level at the same
				// indent is returned for reuse, and a deeper one is appended.
				var firstLevel = Levels.FirstOrDefault();
                if (firstLevel == null)
                    return null;

				if (!firstLevel.DescribesSameListTypeAs(nextListLevel))
					return null;

				// ensure a level list with same indentation exists and has same style
				var existingListLevel = Levels.FirstOrDefault(lvl => lvl.Indent == nextListLevel.Indent);
                if (existingListLevel != null)
                {
                    if (!existingListLevel.DescribesSameListStyleAs(nextListLevel))
                        return null;
                    if (!existingListLevel.MayBeUsedAsReplacementFor(nextListLevel))
                        return null;
                    return existingListLevel;
                }
				
                var indentInsertIndex = ListLevelIndentDescription.FindInsertIndexOnSortedCollection(
                    Levels.Select(lvl => lvl.Indent).ToArray(), nextListLevel.Indent);
                if(indentInsertIndex >= 0)
                    return null;
				
				// case: another indentation with higher indent
                if (!this.Levels.Last().MayCoExistsInSameListWith(nextListLevel))
                    return null;
                // indentInsertIndex is -1 here, so AddListLevel appends.
                return AddListLevel(nextListLevel, indentInsertIndex);
			}

            /// <summary>
            /// Sets the level's List and writes its position into the indent entry's LevelIndex;
            /// that entry may be the same instance the helper holds in LevelIndents, so both views
            /// change.
            /// </summary>
            private ListLevelDescription AddListLevel(ListLevelDescription level, int index = int.MaxValue)
			{
                if(index >= 0 && index < _Levels.Count)
                {
                    _Levels.Insert(index, level);

                    // fix level indices
                    for (int lvlIdx = index + 1; lvlIdx < _Levels.Count; lvlIdx++)
                    {
                        _Levels[lvlIdx].Indent.LevelIndex = lvlIdx;
                    }
                }
                else
                {
                    index = _Levels.Count;
                    _Levels.Add(level);
                }
				level.List = this;
				level.Indent.LevelIndex = index;

                return level;
			}
		}
		#endregion

	}
}
