/*
 * Replays a source document, delivered as a stream of IDestination callbacks, into a DevExpress
 * rich-edit DocumentModel by appending text, images, paragraph marks and hyperlinks to its main
 * piece table at a single InputPosition. While content streams in, each source run id is recorded
 * against the native run or paragraph it produced. Table structure is collected in small private
 * Table, TableRow and cell objects that only note which paragraph indices each cell covers.
 * EndDocument then builds the native tables over those already inserted paragraphs, converts the
 * run records into absolute log positions in RunPositionMappings, and finally creates bookmarks
 * for numeric local hyperlink anchors from those positions. Numbering lists are created on demand
 * and shared between consecutive matching list items.
 */
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using RENVETIX.RtfModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Collections;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;
    using RENVETIX.ElsaTia.Common.Text.Generation;
    using DevExpress.Office.Model;
    using DevExpress.Office.NumberConverters;
    using DevExpress.Office.Utils;
    using DevExpress.Utils;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.XtraRichEdit.Model.History;
    using StringExtensions = RENVETIX.ElsaTia.Common.StringExtensions;
    using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
    using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
    using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;
    using TableCellStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableCellStyle;
    using VerticalAlignment = DevExpress.XtraRichEdit.Model.VerticalAlignment;
    using Image = System.Drawing.Image;

    /// <summary>
    /// Callbacks are expected in document order, with StartDocument first, paragraphs and cells
    /// nested between their start and end calls, and EndDocument last. Every insertion goes to the
    /// current InputPosition, and the table, list and hyperlink state below is carried from one
    /// callback to the next.
    /// </summary>
    internal class RichEditDestination : IDestination
    {
        /// <summary>
        /// Shared by GetHyperlinkAnchor and CreateHyperlinkBookmarks, so a local link to "#42" and
        /// the bookmark made for run 42 both get the name built from this prefix and 42.
        /// </summary>
        private const string InternalBookmarkPrefix = "Bookmark_";

        /// <summary>
        /// Target model; each list created here adds one entry to its abstract numbering lists and
        /// one to its numbering lists.
        /// </summary>
        internal readonly DocumentModel DocumentModel;
        /// <summary>
        /// Main piece table of DocumentModel; every insertion, table, hyperlink and bookmark goes
        /// into this one piece table.
        /// </summary>
        private readonly PieceTable PieceTable;
        /// <summary>
        /// Single insertion point advanced by each insertion; it carries the character formatting
        /// for the next text run and supplies the paragraph index that cells and paragraph mappings
        /// record.
        /// </summary>
        private readonly InputPosition InputPosition;
        /// <summary>
        /// Never null after construction; a default parameter set replaces a missing one.
        /// </summary>
        internal readonly RichEditDestinationParameters Parameters;
        /// <summary>
        /// Keyed by font name, ignoring case in the invariant culture, so differently cased
        /// spellings of one font share an entry.
        /// </summary>
        internal readonly Dictionary<string, bool> FontCache = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Final result, filled only at EndDocument by FinalizeRunMappings: each source run id with
        /// its inclusive start and end log position and its direction. CreateHyperlinkBookmarks
        /// reads it, so it is empty before then.
        /// </summary>
        internal readonly List<DocumentPositionTable.RunPositionMapping> RunPositionMappings = new List<DocumentPositionTable.RunPositionMapping>();
        /// <summary>
        /// Interim records made while content streams in; text and image entries hold the native
        /// run object plus offsets inside it, so later insertions ahead of the run do not disturb
        /// them until FinalizeRunMappings resolves them to absolute positions.
        /// </summary>
        private readonly List<DocumentRunNativeRunMapping> RunMappings = new List<DocumentRunNativeRunMapping>();

        /// <summary>
        /// Numeric anchors named by local hyperlinks, each listed once; only these become bookmarks
        /// at document end.
        /// </summary>
        private List<int> HyperlinkAnchors = new List<int>();

        #region Current properties

        /// <summary>
        /// Log position where the open hyperlink's content began; EndHyperlink measures the
        /// hyperlink length from here to the current input position.
        /// </summary>
        private DocumentLogPosition CurrentHyperlinkStartPosition;
        /// <summary>
        /// State of the previous list paragraph: the item, the marker's character style, direction
        /// and language, and the numbering list made for it. StartListParagraph compares against
        /// these to decide whether the next item continues that numbering list;
        /// StartNonListParagraph clears them.
        /// </summary>
        private ListItem LastListItem;
        private CharacterStyle LastListCharacterStyle;
        private bool LastListIsRightToLeft;
        private string LastListLanguage;
        /// <summary>
        /// NoNumberingList when the current paragraph has no list; EndListParagraph attaches a list
        /// only when this is at least NumberingListIndex.MinValue.
        /// </summary>
        private NumberingListIndex LastListIndex;

        #endregion

        #region Tables

        /// <summary>
        /// Every table in the order its StartTable arrived, nested ones included; a parent table
        /// always starts before its children, so CreateTables meets each parent before any table
        /// nested in it.
        /// </summary>
        private readonly List<Table> Tables = new List<Table>();
        /// <summary>
        /// Innermost open table, row and cell. A nested table's ParentCell chain lets EndTable
        /// restore all three to the enclosing cell, row and table, or to null after a top-level
        /// table.
        /// </summary>
        private Table CurrentTable;
        private TableRow CurrentTableRow;
        private TableCell CurrentTableCell;

        #endregion

        /// <summary>
        /// Binds to the model's main piece table with a fresh input position at its start;
        /// documentModel must not be null.
        /// </summary>
        public RichEditDestination(DocumentModel documentModel, RichEditDestinationParameters parameters)
        {
            Contract.RequiresNotNull(documentModel, "documentModel");

            DocumentModel = documentModel;
            PieceTable = documentModel.MainPieceTable;
            InputPosition = new InputPosition(PieceTable);
            Parameters = parameters ?? new RichEditDestinationParameters();
        }

        #region Initialization

        /// <summary>
        /// Sets the document-wide default font size and the generic user interface font from the
        /// parameters, then resets the character properties of the built-in hyperlink style so that
        /// style's own character formatting is cleared for link text.
        /// </summary>
        private void SetDefaults()
        {
            DocumentModel.DefaultCharacterProperties.BeginUpdate();
            DocumentModel.DefaultCharacterProperties.DoubleFontSize = Parameters.DefaultFontSize.ToDoubleFontSize();
            DocumentModel.DefaultCharacterProperties.FontName = Parameters.GetGenericUserInterfaceFontName();
            DocumentModel.DefaultCharacterProperties.EndUpdate();

            var hyperlinkStyle = DocumentModel.CharacterStyles.GetStyleByName(CharacterStyleCollection.HyperlinkStyleName);
            hyperlinkStyle.CharacterProperties.BeginUpdate();
            hyperlinkStyle.CharacterProperties.Reset();
            hyperlinkStyle.CharacterProperties.EndUpdate();
        }

        #endregion

        #region Structural

        void IDestination.StartDocument(IDocument document)
        {
            SetDefaults();
        }

        /// <summary>
        /// Order matters: native tables are built over the paragraphs already inserted, the last
        /// paragraph is fixed up, and only then are run positions resolved against the final
        /// paragraph layout; bookmarks come last because they read RunPositionMappings.
        /// </summary>
        void IDestination.EndDocument(IDocument document)
        {
            Table.CreateTables(this);
            PieceTable.FixLastParagraph();

            FinalizeRunMappings();
            CreateHyperlinkBookmarks();
        }

        /// <summary>
        /// Styles are not registered up front; each paragraph and run brings its style along,
        /// applied when the paragraph ends or the run is emitted.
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

        #region Paragraph

        /// <summary>
        /// A plain paragraph also clears list state, so a list interrupted by an ordinary paragraph
        /// gets a new numbering list for its next item.
        /// </summary>
        void IDestination.StartParagraph(IParagraph paragraph)
        {
            StartParagraphCore(paragraph);
            StartNonListParagraph();
        }

        /// <summary>
        /// Records the source paragraph's run id against the paragraph the input position is in
        /// now, the one its content will fill, and extends the open table cell's paragraph range to
        /// include it.
        /// </summary>
        private void StartParagraphCore(IParagraph paragraph)
        {
            MapParagraphPosition(paragraph.RunId);

            if (CurrentTableCell != null)
                CurrentTableCell.OnParagraphStarted(InputPosition.ParagraphIndex);
        }

        void IDestination.EndParagraph(IParagraph paragraph)
        {
            ParagraphIndex paragraphIndex = EndParagraphCore(paragraph);
            ApplyParagraphStyleCore(paragraph, paragraphIndex);
        }

        /// <summary>
        /// The index is read before the paragraph mark is inserted because the insertion moves the
        /// input position on to a new paragraph; the returned index is the one just closed.
        /// </summary>
        private ParagraphIndex EndParagraphCore(IParagraph paragraph)
        {
            ParagraphIndex paragraphIndex = InputPosition.ParagraphIndex;
            PieceTable.InsertParagraphCore(InputPosition);
            return paragraphIndex;
        }

        /// <summary>
        /// Tabs are set from the style's default spacing and stops, then the remaining paragraph
        /// style properties are applied to the closed paragraph.
        /// </summary>
        private void ApplyParagraphStyleCore(IParagraph paragraph, ParagraphIndex paragraphIndex)
        {
            Paragraph nativeParagraph = PieceTable.Paragraphs[paragraphIndex];
            nativeParagraph.SetTabs(paragraph.ParagraphStyle.DefaultTabStopSpacing, paragraph.ParagraphStyle.TabStops);
            nativeParagraph.ParagraphProperties.ApplyParagraphStyle(paragraph.ParagraphStyle);
        }

        #endregion

        #region List paragraph

        /// <summary>
        /// Unlike a plain paragraph, list state is kept so a following matching item can reuse the
        /// same numbering list.
        /// </summary>
        void IDestination.StartListParagraph(IListParagraph paragraph)
        {
            StartParagraphCore(paragraph);
            StartListParagraph(paragraph.ListItem, paragraph.ListItemText);
        }

        void IDestination.EndListParagraph(IListParagraph paragraph)
        {
            ParagraphIndex paragraphIndex = EndParagraphCore(paragraph);
            ApplyParagraphStyleCore(paragraph, paragraphIndex);

            // Attaches the numbering list chosen in StartListParagraph at level 0; when the item
            // was neither ordered nor unordered the index is NoNumberingList and nothing is
            // attached.
            if (LastListIndex >= NumberingListIndex.MinValue)
            {
                Paragraph nativeParagraph = PieceTable.Paragraphs[paragraphIndex];
                PieceTable.AddNumberingListToParagraph(nativeParagraph, LastListIndex, 0);
            }
        }

        #endregion

        #region Content

        void IDestination.EmitTextRun(ITextRun text)
        {
            // Formatting is placed on the input position first so the inserted text takes it on.
            SetTextProperties(text);

            DocumentLogPosition contentStart = InputPosition.LogPosition; // Must calculate before inserting text
            var actualText = text.Text;
            int newLineIndex = actualText.IndexOf('\u2028'); // LineSeparator, aka ShiftEnter
            if (newLineIndex != -1)
                actualText = actualText.Replace('\u2028', '\u000B');
            PieceTable.InsertTextCore(InputPosition, actualText);

            // Recorded as a text mapping, so its source run covers a range of characters inside
            // the native run.
            MapRunPosition(text.RunId, contentStart, false);
        }

        private void SetTextProperties(ITextRun text)
        {
            // The font name is resolved from the family through this destination, then the style,
            // direction and language are applied to the input position's formatting.
            var fontName = this.GetFontName(text.CharacterStyle.FontFamily);
            InputPosition.CharacterFormatting.ApplyCharacterStyle(text.CharacterStyle, text.IsRightToLeft, fontName);
            InputPosition.CharacterFormatting.ApplyLanguage(text.Language);
        }

        void IDestination.EmitImage(IImageRun image)
        {
            DocumentLogPosition contentStart = InputPosition.LogPosition; // Must calculate before inserting text
            Debug.Assert(image.ImageData.GetData() != null, "Undecoded image");
            // The source stream is copied into a memory stream sized to its length and rewound to
            // 0, because Image.FromStream reads from the current position; the memory stream is
            // kept with the image since a GDI+ image needs its stream for as long as it lives.
            Stream directStream = image.ImageData.GetData();
            MemoryStream memoryStream = new MemoryStream((int) directStream.Length);
            directStream.CopyTo(memoryStream);
            memoryStream.Position = 0;

            Image drawingImage = Image.FromStream(memoryStream);
            MemoryStreamBasedImage memoryStreamBasedImage = new MemoryStreamBasedImage(drawingImage, memoryStream);
            OfficeReferenceImage currentNativeImage = DocumentModel.CreateImage(memoryStreamBasedImage);
            // Width and height are passed as the display size and both must have values.
            Size imageSize = new Size(image.Width.Value, image.Height.Value);

            PieceTable.AppendImage(InputPosition, currentNativeImage, imageSize);

            // Mapped as atomic: the whole picture counts as one position rather than a range of
            // characters.
            MapRunPosition(image.RunId, contentStart, true);
        }

        #endregion

        #region Table

        void IDestination.StartTable(ITable table)
        {
            // A table started while a cell is open is nested in that cell; the Table constructor
            // marks that cell as needing a paragraph after the table.
            CurrentTable = new Table(table, CurrentTableCell);
            Tables.Add(CurrentTable);
        }

        void IDestination.EndTable(ITable table)
        {
            // For a top-level table ParentCell is null, so row and table become null too.
            CurrentTableCell = CurrentTable.ParentCell;
            CurrentTableRow = CurrentTableCell?.Row;
            CurrentTable = CurrentTableRow?.Table;
        }

        void IDestination.StartTableRow(ITableRow row)
        {
            // The TableRow constructor adds the row to CurrentTable.Rows.
            CurrentTableRow = new TableRow(CurrentTable);
        }

        /// <summary>
        /// Besides dropping empty rows, merged cells at the end of a kept row get their placeholder
        /// paragraph here, since no later StartTableCell in this row will create it.
        /// </summary>
        void IDestination.EndTableRow(ITableRow row)
        {
            // Remove empty rows (containing only empty cells or which could not be determined to be true cells)
            if (CurrentTableRow.Cells.All(cell => cell.StartParagraph == ParagraphIndex.DontCare))
                CurrentTableRow.Table.Rows.Remove(CurrentTableRow); // CurrentTableRow isn't really a row
            else
                CurrentTableRow.CreateDeferredCells(this);

            CurrentTableRow = null;
        }

        void IDestination.StartTableCell(ITableCell cell)
        {
            // Merged cells reported before this cell get their placeholder paragraphs first, so
            // paragraph order follows the column order of the row.
            CurrentTableRow.CreateDeferredCells(this);
            CurrentTableCell = new TableCell(cell, CurrentTableRow);
        }

        void IDestination.EndTableCell(ITableCell cell)
        {
            // A cell with no paragraph, or whose last content was a nested table (the nested Table
            // constructor set the flag again), gets an empty paragraph so the cell has a range and
            // does not end with a table.
            if (CurrentTableCell.ParagraphRequired)
            {
                CurrentTableCell.OnParagraphStarted(InputPosition.ParagraphIndex);
                PieceTable.InsertParagraphCore(InputPosition);
            }
            CurrentTableCell = null;
        }

        /// <summary>
        /// A merged cell reported in a column other than its start column continues a horizontal
        /// span and never becomes a native cell; one in its start column continues a vertical
        /// merge. Both constructors add the cell to CurrentTableRow, so no variable is needed, and
        /// neither inserts a paragraph here; merged cells get theirs later through
        /// CreateDeferredCells.
        /// </summary>
        void IDestination.MergedTableCell(IMergedTableCell cell)
        {
            // Spanning cell
            if (cell.ColumnIndex != cell.StartColumnIndex)
            {
                new SpanningTableCell(cell, CurrentTableRow);
            }
            else
            {
                var mergedTableCell = new MergedTableCell(cell, CurrentTableRow);
            }
        }

        void IDestination.SkippedTableCell(ISkippedTableCell cell)
        {
            // A skipped cell gets its own empty paragraph at once, after any pending merged cells,
            // so it still occupies a cell in the native row.
            CurrentTableRow.CreateDeferredCells(this);
            var mergedTableCell = new SkippedTableCell(cell, CurrentTableRow);
            mergedTableCell.OnParagraphStarted(InputPosition.ParagraphIndex);
            PieceTable.InsertParagraphCore(InputPosition);
        }

        #endregion

        #region Hyperlink

        void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
        {
            // Only the position is noted; the hyperlink itself is created once its end and href
            // are known.
            CurrentHyperlinkStartPosition = InputPosition.LogPosition;
        }

        void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
        {
            // Without an href the content stays plain text and no hyperlink is made.
            if (string.IsNullOrEmpty(hyperlink.Href))
                return;

            var info = new HyperlinkInfo();
            // A local reference becomes an in-document anchor to a prefixed bookmark name;
            // anything else is used as the navigation URI.
            if (HyperlinkUrl.IsLocalReference(hyperlink.Href))
                info.Anchor = GetHyperlinkAnchor(hyperlink);
            else
                info.NavigateUri = hyperlink.Href;

            // Length is everything inserted since StartHyperlink: a start of 40 and a current
            // position of 52 give a 12-character hyperlink.
            var length = InputPosition.LogPosition - CurrentHyperlinkStartPosition;
            PieceTable.CreateHyperlink(CurrentHyperlinkStartPosition, length, info);
            // Creating the hyperlink changes the piece table, so the input position is set to the
            // document end to keep appending after it.
            InputPosition.LogPosition = PieceTable.DocumentEndLogPosition;
        }

        #endregion

        #region Bookmarks

        /// <summary>
        /// Source bookmark ranges are not reproduced; bookmarks only come from numeric local
        /// hyperlink anchors.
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

        #endregion

        #region Position table

        /// <summary>
        /// Finds the native run the last insertion produced and records where the new content lies
        /// inside it. One of the piece table's last-inserted text, inline picture or separator run
        /// infos is expected to be set. For text the run end is taken from that run info's log
        /// position, otherwise from the current input position. Offsets are kept relative to the
        /// run start so they survive later insertions ahead of the run.
        /// </summary>
        private void MapRunPosition(int runId, DocumentLogPosition contentStart, bool isAtomic)
        {
            // Find current native run by relying on one and only one of these being set:
            var textRun = PieceTable.LastInsertedRunInfo?.Run;
            TextRunBase nativeRun = textRun;
            DocumentLogPosition runEnd;
            if (textRun != null)
            {
                runEnd = PieceTable.LastInsertedRunInfo.LogPosition;
            }
            else
            {
                var inlinePictureRun = PieceTable.LastInsertedInlinePictureRunInfo?.Run;
                nativeRun = inlinePictureRun;
                if (inlinePictureRun != null)
                {
                    runEnd = InputPosition.LogPosition;
                }
                else
                {
                    nativeRun = PieceTable.LastInsertedSeparatorRunInfo?.Run;
                    runEnd = InputPosition.LogPosition;
                }
            }
            // Example: a native run of length 11 ending at 21 starts at 10; if this content began
            // at 15 because the run also holds 5 earlier characters, startIndex is 5 and endIndex
            // is 11.
            DocumentLogPosition runStart = runEnd - nativeRun.Length;

            var startIndex = contentStart - runStart;
            var endIndex = runEnd - runStart;

            if (isAtomic)
                RunMappings.Add(DocumentRunNativeRunMapping.CreateAtomicRun(runId, nativeRun, startIndex, endIndex));
            else
                RunMappings.Add(DocumentRunNativeRunMapping.CreateTextRun(runId, nativeRun, startIndex, endIndex));
        }

        /// <summary>
        /// Paragraph mappings store only the paragraph index; FinalizeRunMappings later turns it
        /// into the position of the preceding paragraph mark.
        /// </summary>
        private void MapParagraphPosition(int runId)
        {
            var paragraphIndex = InputPosition.ParagraphIndex;
            RunMappings.Add(DocumentRunNativeRunMapping.CreateParagraphRun(runId, paragraphIndex));
        }

        /// <summary>
        /// Interim mapping packing three kinds into one struct: text runs keep the run id as is,
        /// atomic and paragraph entries store its bitwise complement, and paragraph entries are the
        /// only ones with no native run. Example: atomic run 5 is stored as ~5 = -6, so IsTextRun
        /// is false and RunId gives ~(-6) = 5 back.
        /// </summary>
        internal struct DocumentRunNativeRunMapping
        {
            private readonly int EncodedRunId;
            private readonly TextRunBase NativeRunValue;
            private readonly int StartIndexValue;
            private readonly int EndIndexValue;

            public int RunId => IsTextRun ? EncodedRunId : ~EncodedRunId;

            /// <summary>
            /// Native run and offsets exist only for text and atomic entries; asking a paragraph
            /// entry for them throws InvalidOperationException, as does asking a non-paragraph
            /// entry for ParagraphIndex.
            /// </summary>
            public TextRunBase NativeRun
            {
                get
                {
                    if (IsParagraph)
                        throw new InvalidOperationException();
                    return NativeRunValue;
                }
            }

            public int StartIndex
            {
                get
                {
                    if (IsParagraph)
                        throw new InvalidOperationException();
                    return StartIndexValue;
                }
            }

            public int EndIndex
            {
                get
                {
                    if (IsParagraph)
                        throw new InvalidOperationException();
                    return EndIndexValue;
                }
            }

            /// <summary>
            /// Paragraph entries keep their index in both the start and end slots.
            /// </summary>
            public int ParagraphIndex
            {
                get
                {
                    if (!IsParagraph)
                        throw new InvalidOperationException();
                    return StartIndexValue;
                }
            }

            /// <summary>
            /// Only a positive encoded id counts as text; the complement of a non-negative run id
            /// is negative.
            /// </summary>
            public bool IsTextRun => EncodedRunId > 0;
            public bool IsParagraph => NativeRunValue == null;

            private DocumentRunNativeRunMapping(int encodedRunId, TextRunBase nativeRun, int startIndex, int endIndex) : this()
            {
                EncodedRunId = encodedRunId;
                NativeRunValue = nativeRun;
                StartIndexValue = startIndex;
                EndIndexValue = endIndex;
            }

            public static DocumentRunNativeRunMapping CreateTextRun(int runId, TextRunBase nativeRun, int startIndex, int endIndex)
            {
                return new DocumentRunNativeRunMapping(runId, nativeRun, startIndex, endIndex);
            }

            public static DocumentRunNativeRunMapping CreateAtomicRun(int runId, TextRunBase nativeRun, int startIndex, int endIndex)
            {
                return new DocumentRunNativeRunMapping(~runId, nativeRun, startIndex, endIndex);
            }

            public static DocumentRunNativeRunMapping CreateParagraphRun(int runId, ParagraphIndex paragraphIndex)
            {
                return new DocumentRunNativeRunMapping(~runId, null, paragraphIndex.ToInt(), paragraphIndex.ToInt());
            }

            /// <summary>
            /// Debug text: paragraph entries show the paragraph index, run entries show the native
            /// run's paragraph and run index, the offset range and the kind.
            /// </summary>
            public override string ToString()
            {
                if (IsParagraph)
                {
                    return string.Format(StringExtensions.NlsNeutral("#{0} = Paragraph #{1}"), RunId, ParagraphIndex);
                }
                else
                {
                    return string.Format(StringExtensions.NlsNeutral("#{0} = #{1}.{2} @{3}..{4} {5}"), RunId, NativeRun.Paragraph.Index, NativeRun.GetRunIndex(), StartIndex, EndIndex, IsTextRun ? StringExtensions.NlsNeutral("Text") : StringExtensions.NlsNeutral("Atomic"));
                }
            }
        }

        /// <summary>
        /// Resolves RunMappings into RunPositionMappings by walking every paragraph and run of the
        /// final piece table once. Runs are keyed by reference identity, so distinct run objects
        /// never share an entry. Each paragraph is given the log position of the last paragraph
        /// mark before it, together with its direction.
        /// </summary>
        private void FinalizeRunMappings()
        {
            // If there is more than one ParagraphRun with the same index, then the
            // first one was not actually inserted as a paragraph, but the content
            // is still in there.
            var runOffsets = new Dictionary<TextRunBase, int>(new IdentityComparer<TextRunBase>());
            var paragraphOffsets = new Dictionary<int, Tuple<int, bool>>(); // 0: offset of preceeding text run
            // Starts at -1 so the first paragraph, which has no mark before it, maps to -1;
            // CreateHyperlinkBookmarks clamps such starts to 0.
            var paragraphOffset = -1;
            foreach (var paragraph in PieceTable.Paragraphs)
            {
                // Recorded before this paragraph's own runs are walked, so it holds the previous
                // paragraph's mark. Example: if paragraph 0 spans 0..9 with its mark at 9,
                // paragraph 1 maps to 9.
                paragraphOffsets.Add(paragraph.Index.ToInt(), new Tuple<int, bool>(paragraphOffset, paragraph.RightToLeft));

                var logPosition = paragraph.LogPosition.ToInt();
                var paragraphEnd = logPosition + paragraph.Length;
                for (var runIndex = paragraph.FirstRunIndex; runIndex <= paragraph.LastRunIndex; runIndex++)
                {
                    var run = PieceTable.Runs[runIndex];

                    // Absolute start of each run; logPosition advances by each run's length, so
                    // runs must be visited in order from the paragraph start.
                    runOffsets.Add(run, logPosition);

                    if (run is ParagraphRun)
                        paragraphOffset = logPosition;

                    logPosition += run.Length;
                }
                // The runs of a paragraph must add up exactly to the paragraph length.
                Debug.Assert(paragraphEnd == logPosition);
            }

            foreach (var runMapping in RunMappings)
            {
                if (runMapping.IsParagraph)
                {
                    var paragraphOffsetMapping = paragraphOffsets[runMapping.ParagraphIndex];

                    // Paragraph entries become zero-length atomic mappings whose start and end are
                    // both the preceding mark's position.
                    RunPositionMappings.Add(DocumentPositionTable.RunPositionMapping.CreateAtomicRun(runMapping.RunId, paragraphOffsetMapping.Item1, paragraphOffsetMapping.Item1, paragraphOffsetMapping.Item2));
                }
                else
                {
                    var runOffset = runOffsets[runMapping.NativeRun];
                    var runStart = runOffset + runMapping.StartIndex;
                    // End is inclusive, hence minus one. Example: a run at 10 with StartIndex 5
                    // and EndIndex 11 maps to 15..20.
                    var runEnd = runOffset + runMapping.EndIndex - 1;
                    if (runMapping.IsTextRun)
                        RunPositionMappings.Add(DocumentPositionTable.RunPositionMapping.CreateTextRun(runMapping.RunId, runStart, runEnd, runMapping.NativeRun.RightToLeft));
                    else
                        RunPositionMappings.Add(DocumentPositionTable.RunPositionMapping.CreateAtomicRun(runMapping.RunId, runStart, runEnd, runMapping.NativeRun.RightToLeft));
                }
            }
        }

        #endregion

        #region Lists

        /// <summary>
        /// Clears list continuity so the next list item starts a fresh numbering list.
        /// </summary>
        private void StartNonListParagraph()
        {
            LastListItem = null;
            LastListLanguage = null;
            LastListCharacterStyle = null;
            LastListIsRightToLeft = false;
            LastListIndex = NumberingListIndex.NoNumberingList;
        }
        /// <summary>
        /// Reuses the previous numbering list when the item follows the last one and the marker
        /// keeps the same character style and direction; otherwise applies the marker's formatting
        /// to the input position and creates a new list from it. Any other kind of list item clears
        /// list state like a plain paragraph.
        /// </summary>
        private void StartListParagraph(ListItem listItem, ITextRun listItemText)
        {
            var boiItem = listItem as UnorderedListItem;
            if (boiItem != null)
            {
                if (LastListItem == null || !LastListItem.IsSubsequentItem(listItem) || listItemText.CharacterStyle != LastListCharacterStyle || listItemText.IsRightToLeft != LastListIsRightToLeft)
                {
                    SetTextProperties(listItemText);
                    LastListItem = listItem;
                    LastListCharacterStyle = listItemText.CharacterStyle;
                    LastListIsRightToLeft = listItemText.IsRightToLeft;
                    LastListLanguage = listItemText.Language;

                    // The input position's formatting, just set from the marker, is copied into
                    // every level, so bullets take the marker's font and size.
                    LastListIndex = CreateBulletedList(InputPosition.CharacterFormatting, boiItem.Text);
                }
            }
            else
            {
                var boiListItem = listItem as OrderedListItem;
                if (boiListItem != null)
                {
                    if (LastListItem == null || !LastListItem.IsSubsequentItem(listItem) || listItemText.CharacterStyle != LastListCharacterStyle || listItemText.IsRightToLeft != LastListIsRightToLeft)
                    {
                        SetTextProperties(listItemText);
                        LastListItem = listItem;
                        LastListCharacterStyle = listItemText.CharacterStyle;
                        LastListIsRightToLeft = listItemText.IsRightToLeft;
                        LastListLanguage = listItemText.Language;

                        // Numbering starts at the item's own value, with nothing before the number
                        // and the item's suffix after it.
                        LastListIndex = CreateNumberedList(InputPosition.CharacterFormatting, boiListItem.Style, boiListItem.Value, null, boiListItem.Suffix);
                    }
                }
                else
                {
                    StartNonListParagraph();
                }
            }
        }

        /// <summary>
        /// Builds a new abstract numbering list whose every level shows the given bullet text,
        /// wraps it in a numbering list and returns that list's index, the last entry of
        /// NumberingLists.
        /// </summary>
        private NumberingListIndex CreateBulletedList(CharacterFormattingBase characterFormatting, string text, int firstLineIndent = 0)
        {
            text = text ?? string.Empty;
            string displayFormatString;
            char separator;
            // A trailing tab or space is split off as the separator between bullet and text; with
            // neither, the whole text is shown and a space is used as separator.
            if (text.EndsWith(StringExtensions.NlsNeutral("\t"), StringComparison.OrdinalIgnoreCase))
            {
                separator = '\t';
                displayFormatString = text.Substring(0, text.Length - 1);
            }
            else if (text.EndsWith(StringExtensions.NlsNeutral(" "), StringComparison.OrdinalIgnoreCase))
            {
                separator = ' ';
                displayFormatString = text.Substring(0, text.Length - 1);
            }
            else
            {
                separator = ' ';
                displayFormatString = text;
            }

            text = text.Replace(StringExtensions.NlsNeutral("{"), StringExtensions.NlsNeutral("{{")).Replace(StringExtensions.NlsNeutral("}"), StringExtensions.NlsNeutral("}}"));
            var documentModel = DocumentModel;
            // Each deeper level is indented a further 360 model units: level 0 sits at
            // firstLineIndent, level 2 at 720 plus firstLineIndent.
            var IndentPerLevel = 360;

            var abstractNumbering = new AbstractNumberingList(documentModel);
            documentModel.AbstractNumberingLists.Add(abstractNumbering);

            // Every level of the new abstract list is replaced by a freshly built level.
            for (var i = 0; i < abstractNumbering.Levels.Count; i++)
            {
                var listLevel = new ListLevel(documentModel);
                abstractNumbering.Levels[i] = listLevel;

                listLevel.CharacterProperties.BeginInit();
                listLevel.CharacterProperties.CopyFrom(characterFormatting);
                listLevel.CharacterProperties.EndInit();

                listLevel.ParagraphProperties.BeginInit();
                listLevel.ParagraphProperties.LeftIndent = (IndentPerLevel * i) + firstLineIndent;
                listLevel.ParagraphProperties.EndInit();

                listLevel.ListLevelProperties.BeginInit();
                listLevel.ListLevelProperties.Format = NumberingFormat.Bullet;
                listLevel.ListLevelProperties.DisplayFormatString = displayFormatString;
                listLevel.ListLevelProperties.Separator = separator;
                // Each level gets its own new template code and uses legacy numbering with zero
                // legacy space and indent.
                listLevel.ListLevelProperties.TemplateCode = NumberingListHelper.GenerateNewTemplateCode(documentModel);
                listLevel.ListLevelProperties.Legacy = true;
                listLevel.ListLevelProperties.LegacySpace = 0;
                listLevel.ListLevelProperties.LegacyIndent = 0;
                listLevel.ListLevelProperties.EndInit();
            }
            // The new abstract list is the last one added, so its index is Count - 1; the same
            // holds for the returned numbering list index.
            var numbering = new NumberingList(documentModel, new AbstractNumberingListIndex(documentModel.AbstractNumberingLists.Count - 1));
            documentModel.NumberingLists.Add(numbering);
            return new NumberingListIndex(DocumentModel.NumberingLists.Count - 1);
        }

        /// <summary>
        /// Built like CreateBulletedList, but each level takes its number format from the ordered
        /// style, the given start value, and a format string built from the text around the number.
        /// All levels share firstLineIndent as left indent instead of stepping by level.
        /// </summary>
        private NumberingListIndex CreateNumberedList(CharacterFormattingBase characterFormatting, OrderedListStyle orderedListStyle, int start, string textBefore, string textAfter, int firstLineIndent = 0)
        {
            var documentModel = DocumentModel;

            var abstractNumbering = new AbstractNumberingList(documentModel);
            documentModel.AbstractNumberingLists.Add(abstractNumbering);

            for (var i = 0; i < abstractNumbering.Levels.Count; i++)
            {
                bool hasTab;
                // Trailing tabs are removed from both texts; the flag for textAfter tells whether
                // this iteration's strip removed any and chooses a tab or space separator.
                textBefore = StripTrailingTabs(textBefore, out hasTab);

                bool textAfterHadTab;
                textAfter = StripTrailingTabs(textAfter, out textAfterHadTab);

                // The braces yield a level placeholder: for level 0 with textAfter "." the format
                // is "{0}."; a null textBefore adds nothing.
                var displayFormatString = $"{textBefore}{{{i}}}{textAfter}";

                var listLevel = new ListLevel(documentModel);
                abstractNumbering.Levels[i] = listLevel;

                listLevel.CharacterProperties.BeginInit();
                listLevel.CharacterProperties.CopyFrom(characterFormatting);
                listLevel.CharacterProperties.EndInit();

                listLevel.ParagraphProperties.BeginInit();
                listLevel.ParagraphProperties.LeftIndent = firstLineIndent;
                listLevel.ParagraphProperties.EndInit();

                listLevel.ListLevelProperties.BeginInit();
                listLevel.ListLevelProperties.Format = orderedListStyle.ToNumberingFormat();
                listLevel.ListLevelProperties.DisplayFormatString = displayFormatString;
                listLevel.ListLevelProperties.TemplateCode = NumberingListHelper.GenerateNewTemplateCode(documentModel);
                listLevel.ListLevelProperties.Legacy = true;
                listLevel.ListLevelProperties.LegacySpace = 0;
                listLevel.ListLevelProperties.LegacyIndent = 0;
                listLevel.ListLevelProperties.Start = start;
                listLevel.ListLevelProperties.Separator = textAfterHadTab ? '\t' : ' ';
                listLevel.ListLevelProperties.EndInit();
            }
            var numbering = new NumberingList(documentModel, new AbstractNumberingListIndex(documentModel.AbstractNumberingLists.Count - 1));
            documentModel.NumberingLists.Add(numbering);
            return new NumberingListIndex(DocumentModel.NumberingLists.Count - 1);
        }

        /// <summary>
        /// Removes every trailing tab and reports whether any was removed. Example: "a\t\t" gives
        /// "a" and true; null, empty or tab-free text comes back unchanged with false.
        /// </summary>
        private static string StripTrailingTabs(string text, out bool hadTab)
        {
            hadTab = false;
            while (!string.IsNullOrEmpty(text))
            {
                if (text[text.Length - 1] == '\t')
                {
                    text = text.Substring(0, text.Length - 1);
                    hadTab = true;
                }
                else
                {
                    break;
                }
            }
            return text;
        }

        #endregion

        #region Bookmarks

        /// <summary>
        /// Drops the leading character, the '#' of a local reference, to get the anchor name. A
        /// numeric name such as "42" is recorded once for bookmark creation; a non-numeric name
        /// such as "top" still yields a prefixed name but gets no bookmark here.
        /// </summary>
        private string GetHyperlinkAnchor(IHyperlinkEnd hyperlink)
        {
            var anchorName = hyperlink.Href.Substring("#".Length);
            int anchorValue;
            if (int.TryParse(anchorName, out anchorValue) && !HyperlinkAnchors.Contains(anchorValue))
                HyperlinkAnchors.Add(anchorValue);

            return InternalBookmarkPrefix + anchorName;
        }

        /// <summary>
        /// Creates one bookmark per recorded numeric anchor, named with the same prefix the
        /// hyperlinks point to. Anchor n marks the source run whose id is n, while anchor 0 marks
        /// the earliest mapping in the document. Anchors without a mapping are skipped, and nothing
        /// happens when there are no anchors or no mappings.
        /// </summary>
        private void CreateHyperlinkBookmarks()
        {
            if (HyperlinkAnchors.Count == 0)
                return;

            if (RunPositionMappings.Count == 0)
                return;

            // Keyed by source run id; this expects each run id to appear once in
            // RunPositionMappings.
            var runMapDictionary = RunPositionMappings.ToDictionary(rpm => rpm.RunId);
            // Smallest start first and, among equal starts, the one reaching furthest; this is the
            // target for anchor 0.
            var customBookmarkName = RunPositionMappings.OrderBy(rpm => rpm.Start).ThenByDescending(rpm => rpm.End).First();

            foreach (var hyperlinkAnchor in HyperlinkAnchors)
            {
                DocumentPositionTable.RunPositionMapping targetRun;
                if (hyperlinkAnchor == 0)
                {
                    targetRun = customBookmarkName;
                }
                else
                {
                    if (!runMapDictionary.TryGetValue(hyperlinkAnchor, out targetRun))
                        continue;
                }
                var bookmarkName = InternalBookmarkPrefix + hyperlinkAnchor.ToString(CultureInfo.InvariantCulture);
                // Start and length are clamped to zero or more, so the first paragraph's mapping
                // with start -1 gives a bookmark at 0.
                PieceTable.CreateBookmark(new DocumentLogPosition(targetRun.Start.AtLeast(0)), targetRun.Length.AtLeast(0), bookmarkName);
            }
        }
        #endregion

        /// <summary>
        /// Collected description of one source table. Its rows and cells only record column layout
        /// and the paragraph range each cell covered; CreateTables turns them into a native table
        /// after all content is inserted.
        /// </summary>
        private class Table
        {
            #region General

            public TableCell ParentCell { get; }
            public List<TableRow> Rows { get; }

            /// <summary>
            /// Per-column widths from the source definition; TrimTable replaces the array when it
            /// drops empty columns and EnsureCorrectWidths widens entries in place.
            /// </summary>
            public int[] ColumnWidths { get; private set; }

            #endregion

            #region Properties

            public int LeftIndent { get; }
            public int RightIndent { get; }
            public int SpacingAfter { get; }
            public int SpacingBefore { get; }
            public TableRowAlignment Alignment { get; }
            public bool IsRightToLeft { get; }

            #endregion

            #region Construction

            public Table(ITable definition, TableCell parentCell)
            {
                ParentCell = parentCell;
                Rows = new List<TableRow>();
                ColumnWidths = (from col in definition.ColumnDefinitions
                    select col.Width.Value).ToArray();
                LeftIndent = definition.TableStyle.LeftIndent.Value;
                RightIndent = definition.TableStyle.RightIndent.Value;
                SpacingAfter = definition.TableStyle.SpacingAfter.Value;
                SpacingBefore = definition.TableStyle.SpacingBefore.Value;
                IsRightToLeft = definition.TableStyle.Direction.ToRightToLeft();
                Alignment = definition.TableStyle.Alignment.ToTableRowAlignment(IsRightToLeft);

                // A table nested in a cell means that cell needs another paragraph after the table
                // before it ends.
                if (parentCell != null)
                    parentCell.ParagraphRequired = true;
            }

            #endregion

            #region Diagnostics

            public override string ToString()
            {
                if (Rows.Count == 0)
                    return StringExtensions.NlsNeutral("Empty Table");

                // Row numbers are padded to the digit count of the row count: 12 rows give a width
                // of 2.
                var width = (int) Math.Log10(Rows.Count.AtLeast(1)) + 1;
                var format = $"{{0,{width}}}: {{1}}";

                return string.Join(StringExtensions.NlsNeutral("\n"), Rows.Select((row, i) => string.Format(format, i, row)));
            }

            private string DiagString => ToString();

            #endregion

            #region Table construction

            /// <summary>
            /// Creates the native table inside parentCell (null at top level) with fixed layout and
            /// an indent chosen by alignment and direction, then adds each row; rows add their
            /// cells and fill map.
            /// </summary>
            private DevExpress.XtraRichEdit.Model.Table InsertTable(RichEditDestination destination, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map, DevExpress.XtraRichEdit.Model.TableCell parentCell)
            {
                var table = new DevExpress.XtraRichEdit.Model.Table(destination.PieceTable, parentCell, 0, 0);
                table.TableProperties.BeginUpdate();
                try
                {
                    table.TableProperties.TableAlignment = Alignment;
                    table.TableProperties.RightToLeft = IsRightToLeft;
                    table.TableProperties.TableLayout = TableLayoutType.Fixed;

                    // Left-aligned tables use the leading-side indent (left for left-to-right,
                    // right for right-to-left), right-aligned ones the trailing side; any other
                    // alignment gets 0.
                    var tableIndent = 0;
                    if (Alignment == TableRowAlignment.Left)
                        tableIndent = IsRightToLeft ? RightIndent : LeftIndent;
                    else if (Alignment == TableRowAlignment.Right)
                        tableIndent = IsRightToLeft ? LeftIndent : RightIndent;
                    table.TableProperties.TableIndent.SetValue(WidthUnitType.ModelUnits, tableIndent);
                }
                finally
                {
                    table.TableProperties.EndUpdate();
                }

                foreach (var row in Rows)
                    row.InsertTableRow(destination, table, map);

                return table;
            }

            /// <summary>
            /// Native tables are built in Tables order, each after trimming empty columns and
            /// enforcing border widths. A nested table finds its parent native cell in map, which
            /// is filled because the parent table was inserted first.
            /// </summary>
            public static void CreateTables(RichEditDestination destination)
            {
                if (destination.Tables.Count == 0)
                    return;

                var map = new Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell>();
                foreach (var table in destination.Tables)
                {
                    table.TrimTable();
                    table.EnsureCorrectWidths();

                    var parentCell = table.ParentCell == null ? null : map[table.ParentCell];

                    table.InsertTable(destination, map, parentCell);
                }
            }

            /// <summary>
            /// Removes columns in which no row has a real cell at that list position, spanning
            /// placeholders not counting, and folds each removed width into its left neighbour.
            /// Example: widths 100, 200, 300 with column 1 empty everywhere become 300, 300; cells
            /// to its right move one column left and the nearest earlier cell in each row loses one
            /// from its span.
            /// </summary>
            private void TrimTable()
            {
                if (ColumnWidths.Length == 0)
                    return;

                // Cells beyond the column count in a row are left out of the matrix.
                TableCellBase[,] cellMatrix = new TableCellBase[Rows.Count, ColumnWidths.Length];
                for (var r = 0; r < Rows.Count; r++)
                {
                    var row = Rows[r];
                    for (var c = 0; c < row.Cells.Count.AtMost(ColumnWidths.Length); c++)
                    {
                        var cell = row.Cells[c];
                        if (!(cell is SpanningTableCell))
                            cellMatrix[r, c] = cell;
                    }
                }

                var haveCell = new bool[ColumnWidths.Length];
                for (var c = 0; c < haveCell.Length; c++)
                {
                    for (var r = 0; r < Rows.Count; r++)
                    {
                        if (cellMatrix[r, c] != null)
                        {
                            haveCell[c] = true;
                            break;
                        }
                    }
                }

                // Walks from the right so each removal leaves the lower indices unchanged.
                for (var c = haveCell.Length - 1; c >= 1; c--)
                {
                    if (!haveCell[c])
                    {
                        ColumnWidths[c - 1] += ColumnWidths[c];
                        var removedIndex = c;
                        ColumnWidths = ColumnWidths.Where((w, i) => i != removedIndex).ToArray();
                    }
                }
                // Column 0 has no left neighbour, so its width goes to the next column; with a
                // single column nothing is removed.
                if (!haveCell[0] && haveCell.Length > 1)
                {
                    ColumnWidths[1] += ColumnWidths[0];
                    ColumnWidths = ColumnWidths.Skip(1).ToArray();
                }

                // delta counts removed columns seen so far in the row and is subtracted from each
                // later cell's column index.
                for (var r = 0; r < Rows.Count; r++)
                {
                    var delta = 0;
                    TableCellBase currentCell = null;
                    for (var c = 0; c < haveCell.Length; c++)
                    {
                        var cell = cellMatrix[r, c];
                        if (cell != null)
                        {
                            cell.ColumnIndex -= delta;
                            currentCell = cell;
                        }
                        if (!haveCell[c])
                        {
                            if (currentCell != null)
                                currentCell.ColumnSpan--;
                            delta++;
                        }
                    }
                    // Cells are removed from the end so the remaining indices stay valid.
                    for (var c = haveCell.Length - 1; c >= 0; c--)
                    {
                        if (!haveCell[c])
                            Rows[r].Cells.RemoveAt(c);
                    }
                }
            }

            /// <summary>
            /// A column holding a real cell must be at least as wide as that cell's left and right
            /// borders plus one: borders of 10 and 15 force at least 26. Only the cell's first
            /// column is checked.
            /// </summary>
            private void EnsureCorrectWidths()
            {
                foreach (var row in Rows)
                {
                    foreach (var cell in row.Cells.Cast<TableCellBase>())
                    {
                        var nativeTableCell = cell as TableCell;
                        if (nativeTableCell != null)
                        {
                            var minimumWidth = nativeTableCell.LeftBorder.Width + nativeTableCell.RightBorder.Width + 1;
                            if (ColumnWidths[nativeTableCell.ColumnIndex] < minimumWidth)
                                ColumnWidths[nativeTableCell.ColumnIndex] = minimumWidth;
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// One collected source row; constructing it appends it to its table.
        /// </summary>
        private class TableRow
        {
            public Table Table { get; }
            public List<TableCellBase> Cells { get; }

            #region Construction

            public TableRow(Table table)
            {
                this.Table = table;
                Cells = new List<TableCellBase>();
                table.Rows.Add(this);
            }

            #endregion

            #region Diagnostics

            public override string ToString()
            {
                if (Cells.Count == 0)
                    return StringExtensions.NlsNeutral("Empty Row");

                return string.Join(StringExtensions.NlsNeutral(" | "), Cells.Select(cell => cell.ToString()));
            }

            private string DiagString => ToString();

            #endregion

            #region Table construction

            /// <summary>
            /// Adds a native row with a minimum height rule, then each collected cell in list
            /// order; spanning placeholders add nothing.
            /// </summary>
            public void InsertTableRow(RichEditDestination destination, DevExpress.XtraRichEdit.Model.Table table, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
            {
                var row = new DevExpress.XtraRichEdit.Model.TableRow(table, 0, null);
                row.Properties.BeginUpdate();
                try
                {
                    row.Properties.Height.Type = HeightUnitType.Minimum;
                }
                finally
                {
                    row.Properties.EndUpdate();
                }

                table.Rows.AddInternal(row);
                foreach (var cell in Cells)
                {
                    cell.InsertTableCell(destination, row, map);
                }
            }

            /// <summary>
            /// Gives each merged cell that has no paragraph yet an empty one at the current input
            /// position; cells that already have a paragraph are skipped.
            /// </summary>
            public void CreateDeferredCells(RichEditDestination destination)
            {
                foreach (var cell in Cells)
                {
                    var mergedCell = cell as MergedTableCell;
                    if (mergedCell != null)
                    {
                        if (mergedCell.StartParagraph == ParagraphIndex.DontCare)
                        {
                            mergedCell.OnParagraphStarted(destination.InputPosition.ParagraphIndex);
                            destination.PieceTable.InsertParagraphCore(destination.InputPosition);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Common data of collected cells: column position and span (both may be changed by
        /// TrimTable), row span, and the first and last paragraph index covered. Constructing a
        /// cell appends it to its row.
        /// </summary>
        private abstract class TableCellBase
        {
            public TableRow Row { get; }
            public int ColumnIndex { get; set; }
            public int ColumnSpan { get; set; }
            public int RowSpan { get; }
            /// <summary>
            /// DontCare until the first paragraph is recorded; EndTableRow drops rows whose cells
            /// all kept it.
            /// </summary>
            public ParagraphIndex StartParagraph { get; set; }
            public ParagraphIndex EndParagraph { get; set; }

            /// <summary>
            /// Starts true and is cleared by each recorded paragraph; EndTableCell inserts an empty
            /// paragraph while it is still set.
            /// </summary>
            public bool ParagraphRequired { get; set; }

            #region Construction

            public TableCellBase(TableRow row, int columnIndex, int columnSpan, int rowSpan)
            {
                StartParagraph = ParagraphIndex.DontCare;
                EndParagraph = ParagraphIndex.DontCare;
                Row = row;
                ColumnIndex = columnIndex;
                ColumnSpan = columnSpan;
                RowSpan = rowSpan;
                ParagraphRequired = true;

                row.Cells.Add(this);
            }

            #endregion

            #region Diagnostics

            public override string ToString()
            {
                return string.Format("{0}: {1} {2}..{3} (RS:{4},CS:{5})", ColumnIndex, DiagCellType, StartParagraph, EndParagraph, RowSpan, ColumnSpan);
            }

            protected abstract string DiagCellType { get; }

            #endregion

            /// <summary>
            /// The first recorded paragraph fixes the start (an index below MinValue counts as
            /// unset) and every call moves the end, so a cell given paragraphs 7, 8 and 9 covers
            /// 7..9.
            /// </summary>
            public void OnParagraphStarted(ParagraphIndex paragraphIndex)
            {
                if (StartParagraph < ParagraphIndex.MinValue)
                    StartParagraph = paragraphIndex;
                EndParagraph = paragraphIndex;
                ParagraphRequired = false;
            }

            /// <summary>
            /// Creates the native cell over the recorded paragraph range, sets width, span, zero
            /// margins and no wrapping, lets the subclass add its own properties, and records the
            /// pair in map so nested tables can find their parent cell.
            /// </summary>
            public virtual void InsertTableCell(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
            {
                var cell = new DevExpress.XtraRichEdit.Model.TableCell(row);
                row.Cells.AddInternal(cell);

                destination.PieceTable.TableCellsManager.InitializeTableCell(cell, StartParagraph, EndParagraph);

                cell.Properties.BeginUpdate();
                try
                {
                    // Width is the sum of the spanned columns: widths 1000, 2000, 1500 with
                    // ColumnIndex 1 and ColumnSpan 2 give 3500.
                    var width = Row.Table.ColumnWidths.Skip(ColumnIndex).Take(ColumnSpan).Sum();
                    cell.Properties.PreferredWidth.SetValue(WidthUnitType.ModelUnits, width);
                    cell.Properties.ColumnSpan = ColumnSpan;
                    cell.Properties.CellMargins.Left.SetValue(WidthUnitType.Nil, 0);
                    cell.Properties.CellMargins.Top.SetValue(WidthUnitType.Nil, 0);
                    cell.Properties.CellMargins.Right.SetValue(WidthUnitType.Nil, 0);
                    cell.Properties.CellMargins.Bottom.SetValue(WidthUnitType.Nil, 0);

                    cell.Properties.FitText = false;
                    cell.Properties.NoWrap = true;

                    SetTableCellProperties(destination, row, cell);
                }
                finally
                {
                    cell.Properties.EndUpdate();
                }

                map.Add(this, cell);
            }

            protected abstract void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell);
        }

        /// <summary>
        /// A real source cell, with its borders, background and vertical alignment captured from
        /// the definition.
        /// </summary>
        private class TableCell : TableCellBase
        {
            protected override string DiagCellType => StringExtensions.NlsNeutral("*-Cell");

            public Border LeftBorder { get; }
            public Border RightBorder { get; }
            public Border TopBorder { get; }
            public Border BottomBorder { get; }

            public RENVETIX.ElsaTia.Common.Text.DocumentModel.Color Background { get; }
            public VerticalAlignment VerticalAlignment { get; }

            public TableCell(ITableCell definition, TableRow row)
                : base(row, definition.ColumnIndex, definition.ColumnSpan, definition.RowSpan)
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
                // A cell spanning several rows starts a vertical merge; the MergedTableCell
                // entries in the rows below continue it.
                cell.Properties.VerticalMerging = RowSpan > 1 ? MergingState.Restart : MergingState.None;
                LeftBorder.SetBorder(cell.Properties.Borders.LeftBorder, destination);
                TopBorder.SetBorder(cell.Properties.Borders.TopBorder, destination);
                RightBorder.SetBorder(cell.Properties.Borders.RightBorder, destination);
                BottomBorder.SetBorder(cell.Properties.Borders.BottomBorder, destination);
                // The background colour is turned into an index in the model's colour cache and
                // applied as clear shading; border colours go through the same cache in SetBorder.
                var colorModelInfo = ColorModelInfo.Create(Background.ToColor());
                var colorIndex = ColorModelInfo.GetColorIndex(destination.DocumentModel.Cache.ColorModelInfoCache, colorModelInfo);

                var shadingInfo = ShadingInfo.Create(ShadingPattern.Clear, colorIndex, 0);
                var shadingInfoIndex = ShadingInfo.GetShadingInfoIndex(destination.DocumentModel.Cache.ShadingInfoCache, shadingInfo);
                cell.Properties.ShadingInfoIndex = shadingInfoIndex;
            }

            /// <summary>
            /// Snapshot of a source border's width, line style and colour, written onto a native
            /// border by SetBorder.
            /// </summary>
            public struct Border
            {
                public int Width { get; }
                public BorderLineStyle Style { get; }
                public RENVETIX.ElsaTia.Common.Text.DocumentModel.Color Color { get; }

                public Border(RENVETIX.ElsaTia.Common.Text.DocumentModel.Border border)
                {
                    Color = border.Color;
                    Width = border.Width.Value;
                    Style = border.Style.ToBorderLineStyle();
                }
                public void SetBorder(BorderBase border, RichEditDestination destination)
                {
                    border.Width = Width;
                    border.Style = Style;

                    var colorModelInfo = ColorModelInfo.Create(Color.ToColor());
                    border.ColorIndex = ColorModelInfo.GetColorIndex(destination.DocumentModel.Cache.ColorModelInfoCache, colorModelInfo);
                }
            }
        }

        /// <summary>
        /// Continuation of a vertical merge in a later row. It copies vertical alignment and
        /// borders from the starting cell, looked up by start row index and, within that row, by
        /// list position at the start column; that entry must be a TableCell.
        /// </summary>
        private class MergedTableCell : TableCellBase
        {
            public int StartRowIndex { get; }
            public int StartColumnIndex { get; }
            protected override string DiagCellType => StringExtensions.NlsNeutral("M-Cell");

            public MergedTableCell(IMergedTableCell definition, TableRow row)
                : base(row, definition.StartColumnIndex, definition.ColumnSpan, definition.RowSpan)
            {
                StartColumnIndex = definition.StartColumnIndex;
                StartRowIndex = definition.StartRow.RowIndex;
            }

            protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
            {
                cell.Properties.VerticalMerging = MergingState.Continue;
                var startCell = (TableCell) Row.Table.Rows[StartRowIndex].Cells[StartColumnIndex];
                cell.Properties.VerticalAlignment = startCell.VerticalAlignment;
                startCell.LeftBorder.SetBorder(cell.Properties.Borders.LeftBorder, destination);
                startCell.TopBorder.SetBorder(cell.Properties.Borders.TopBorder, destination);
                startCell.RightBorder.SetBorder(cell.Properties.Borders.RightBorder, destination);
                startCell.BottomBorder.SetBorder(cell.Properties.Borders.BottomBorder, destination);
            }
        }

        /// <summary>
        /// Horizontal continuation of a column span: kept in the row so positions line up, ignored
        /// by TrimTable and producing no native cell, since the starting cell's ColumnSpan covers
        /// it.
        /// </summary>
        private class SpanningTableCell : TableCellBase
        {
            protected override string DiagCellType => StringExtensions.NlsNeutral("S-Cell");

            public SpanningTableCell(IMergedTableCell definition, TableRow row)
                : base(row, definition.StartColumnIndex, definition.ColumnSpan, definition.RowSpan)
            {
            }

            public override void InsertTableCell(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, Dictionary<TableCellBase, DevExpress.XtraRichEdit.Model.TableCell> map)
            {
            }

            protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
            {
            }
        }

        /// <summary>
        /// Stands in for a cell the source skipped: created with one column and one row, given its
        /// own empty paragraph and never vertically merged.
        /// </summary>
        private class SkippedTableCell : TableCellBase
        {
            protected override string DiagCellType => StringExtensions.NlsNeutral("X-Cell");

            public SkippedTableCell(ISkippedTableCell definition, TableRow row)
                : base(row, definition.ColumnIndex, 1, 1)
            {
            }

            protected override void SetTableCellProperties(RichEditDestination destination, DevExpress.XtraRichEdit.Model.TableRow row, DevExpress.XtraRichEdit.Model.TableCell cell)
            {
                cell.Properties.VerticalMerging = MergingState.None;
            }
        }
    }
}
