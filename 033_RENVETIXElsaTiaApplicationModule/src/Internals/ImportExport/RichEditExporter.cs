/*
 * Turns a rich-text document model into builder commands sent to a command sink, by overriding the
 * base exporter's hooks for the document, paragraphs, tables, rows, cells, runs, hyperlink fields
 * and pictures. Each hook reads styles, language and direction from the model and wraps one
 * builder call in a command. Paragraph, run and picture commands also return the index and text
 * they produce. Table hooks keep a map of open tables, filled on entry and cleared on exit, so a
 * nested table can size its columns from its parent cell. In analysis mode styles become defaults,
 * images a placeholder, and table structure commands are skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Office;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Tables.Native;
using DevExpress.XtraRichEdit.Utils;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;
using FieldCollection = DevExpress.XtraRichEdit.Model.FieldCollection;
using OfficeImage = DevExpress.Office.Utils.OfficeImage;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
using Direction = RENVETIX.ElsaTia.Common.Text.DocumentModel.Direction;
#pragma warning disable 4014
#pragma warning disable 162

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    //================================================================
    internal sealed class RichEditExporter : DocumentModelExporter
    {
        //----------------------------------------------------------------
        public IRichEditExporterCommandSink CommandSink { get; }

        //----------------------------------------------------------------
        private bool ForAnalysis
        {
            // The sink's flag is read on every use rather than cached. When it is true, the
            // exporter substitutes default styles, passes no image to the image lookup and emits
            // no table, row or cell commands.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => CommandSink.ForAnalysis;
        }

        //----------------------------------------------------------------
        public RichEditExporter(DocumentModel model, IRichEditExporterCommandSink commandSink)
            : base(model)
        {
            // Every command goes to the sink, so a null sink is rejected at construction rather
            // than on the first export.
            Contract.RequiresNotNull(commandSink, nameof(commandSink));
            this.CommandSink = commandSink;
        }

        //----------------------------------------------------------------
        public void ExportSave()
        {
            // Runs the base export, which drives the overridden hooks below.
            Export();
        }

        //----------------------------------------------------------------
        protected override bool ShouldSplitRuns() => false;

        //----------------------------------------------------------------
        protected override bool ShouldExportHiddenText => false;

        //----------------------------------------------------------------
        private readonly PieceTableNumberingListCountersManager PieceTableNumberingListCounter =
            new PieceTableNumberingListCountersManager();

        //----------------------------------------------------------------
        protected override void PerformExportPieceTable(PieceTable pieceTable, ExportPieceTableDelegate pieceTableExporter)
        {
            // Counter calculation is bracketed around each piece table. ToListItem in
            // ExportParagraph reads these counters while the base export runs inside the bracket.
            PieceTableNumberingListCounter.BeginCalculateCounters();
            try
            {
                base.PerformExportPieceTable(pieceTable, pieceTableExporter);
            }
            finally
            {
                // Runs in finally so a failing export still ends the counter pass and the next
                // piece table can begin a new one.
                PieceTableNumberingListCounter.EndCalculateCounters();
            }
        }

        //----------------------------------------------------------------
        protected override void ExportDocument()
        {
            // StartDocument precedes every command emitted by the base export and EndDocument
            // follows them all, so the builder sees one enclosing document.
            CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                builder.StartDocument(CommandSink.DocumentVersionId, CommandSink.DocumentMetaInformation)
            ));

            base.ExportDocument();

            CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                builder.EndDocument()
            ));
        }

        #region Paragraphs

        //----------------------------------------------------------------
        protected override ParagraphIndex ExportParagraph(Paragraph paragraph)
        {
            // A paragraph in a cell that continues a vertical merge is neither emitted nor passed
            // to the base exporter. Its index is returned as is, so its content is dropped; this
            // matches ExportCell, which opens no builder cell for such cells.
            if (paragraph.GetCell() is { VerticalMerging: MergingState.Continue })
            {
                return paragraph.Index;
            }

            // List paragraphs carry numbering text with its own character formatting, so they use
            // a separate command kind.
            if (paragraph.IsInList())
            {
                var numerationCharacterProperties = paragraph.GetNumerationCharacterProperties(0);

                var paragraphStyle = ForAnalysis ? ParagraphStyle.Default : paragraph.GetParagraphStyle();
                // The list item and its text are computed from the shared counters, so this must
                // run inside the counter pass begun in PerformExportPieceTable.
                var listItem = paragraph.ToListItem(PieceTableNumberingListCounter);
                var listItemStyle = ForAnalysis ? CharacterStyle.Default : numerationCharacterProperties.Info.GetCharacterStyle(DocumentModel);
                // Language stays empty unless the numbering options enable language info; the
                // no-proof flag is passed to the language lookup.
                var language = numerationCharacterProperties.Options.UseLangInfo ? numerationCharacterProperties.Info.LangInfo.GetLanguage(numerationCharacterProperties.Info.NoProof) : string.Empty;
                var direction = paragraph.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

                CommandSink.EmitListParagraphCommand(
                    paragraph,
                    new RichEditExporterListParagraphCommand(builder =>
                    {
                        // The builder reports the new paragraph's index through the out parameter,
                        // and the command returns it paired with the list item text.
                        builder.StartListParagraph(paragraphStyle, listItem, listItemStyle, language, out var paraIndex, direction);
                        return (paraIndex, listItem.Text);
                    })
                );
            }
            else
            {
                // Outside analysis mode the paragraph's own style is used; in analysis mode every
                // paragraph gets the default style.
                var paragraphStyle = ForAnalysis ? ParagraphStyle.Default : paragraph.GetParagraphStyle();

                CommandSink.EmitParagraphCommand(
                    paragraph,
                    new RichEditExporterParagraphCommand(builder =>
                        builder.StartParagraph(paragraphStyle)
                    )
                );
            }

            // The base call exports the paragraph's runs, so the paragraph command is emitted
            // before the commands for its content.
            return base.ExportParagraph(paragraph);
        }

        #endregion

        #region Tables

        //================================================================
        private class AtlasTableInfo : TableInfo
        {
            //----------------------------------------------------------------
            public IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; }

            //----------------------------------------------------------------
            public AtlasTableInfo ParentTableInfo { get; }

            //----------------------------------------------------------------
            public AtlasTableInfo(Table table, AtlasTableInfo parentTableInfo)
                : base(table)
            {
                // ParentTableInfo must be set before the column definitions are computed, because
                // the fallback sizing reads the parent cell's width through it.
                ParentTableInfo = parentTableInfo;
                ColumnDefinitions = GetTableColumnDefinitions();
            }

            //----------------------------------------------------------------
            public static AtlasTableInfo EnterTable(TableInfo tableInfo, Dictionary<Table, AtlasTableInfo> tableInfoMap)
            {
                // The parent's entry is looked up, not created, so this relies on the nested table
                // being exported while the parent table's entry is still in the map.
                var parentTable = tableInfo.Table.ParentCell != null ? tableInfoMap[tableInfo.Table.ParentCell.Table] : null;
                var atlasTableInfo = new AtlasTableInfo(tableInfo.Table, parentTable);
                // Add throws if the same table is entered again before ExitTable removes it.
                tableInfoMap.Add(tableInfo.Table, atlasTableInfo);

                return atlasTableInfo;
            }

            //----------------------------------------------------------------
            public static void ExitTable(TableInfo tableInfo, Dictionary<Table, AtlasTableInfo> tableInfoMap)
            {
                // Removing the entry keeps the map limited to tables whose export is still in
                // progress.
                tableInfoMap.Remove(tableInfo.Table);
            }

            //----------------------------------------------------------------
            public static void EnterCell(TableCell cell, TableInfo tableInfo, Dictionary<Table, AtlasTableInfo> tableInfoMap)
            {
                // Delegates to the entry of the table that owns the cell, which ExportTable must
                // already have entered.
                tableInfoMap[tableInfo.Table].EnterCell(cell);
            }

            //----------------------------------------------------------------
            public static void ExitCell(TableCell cell, TableInfo tableInfo, Dictionary<Table, AtlasTableInfo> tableInfoMap)
            {
                tableInfoMap[tableInfo.Table].ExitCell(cell);
            }

            //----------------------------------------------------------------
            private int NextColumnIndex;
            /// <summary>
            /// Column index of each cell being exported. An entry lives from EnterCell to ExitCell,
            /// long enough for a nested table to query its parent cell's width.
            /// </summary>
            private readonly Dictionary<TableCell, int> CellColumnIndexMap = new Dictionary<TableCell, int>();

            //----------------------------------------------------------------
            private void EnterCell(TableCell cell)
            {
                // A cell starts at column 0 if it is first in its row, otherwise where the
                // previous cell's span ended. For spans 2 then 1 the cells get indices 0 and 2,
                // and NextColumnIndex ends at 3.
                var columnIndex = cell.IsFirstCellInRow ? 0 : NextColumnIndex;
                NextColumnIndex = columnIndex + cell.ColumnSpan;
                CellColumnIndexMap.Add(cell, columnIndex);
            }

            //----------------------------------------------------------------
            private void ExitCell(TableCell cell)
            {
                // After removal GetCellModelWidth can no longer resolve this cell.
                CellColumnIndexMap.Remove(cell);
            }

            //----------------------------------------------------------------
            public new int GetCellRowSpan(TableCell cell) => base.GetCellRowSpan(cell);

            //----------------------------------------------------------------
            private IReadOnlyList<TableColumnDefinition> GetTableColumnDefinitions()
            {
                // The column count is the largest total of column spans over all rows. Rows with
                // spans 1,1,1 and 2,1 give 3.
                var columnCount = 0;
                Table.Rows.ForEach(row =>
                {
                    var cellSpans = 0;
                    row.Cells.ForEach(cell => cellSpans += cell.ColumnSpan);
                    columnCount = Math.Max(columnCount, cellSpans);
                });

                // A table whose rows add up to no span gets no column definitions.
                if (columnCount == 0)
                {
                    return Array.Empty<TableColumnDefinition>();
                }

                // A null slot is a column whose width is not yet known. Rows are scanned until
                // every slot has a value.
                var columnWidths = new Twip?[columnCount];

                foreach (var row in Table.Rows.AsEnumerable())
                {
                    // Each row starts from the widths already settled, marked with span 1. Unset
                    // slots keep the default struct, whose span is 0.
                    var rowColumnWidths = new CellWidth[columnCount];
                    for (var index = 0; index < columnWidths.Length; index++)
                    {
                        if (columnWidths[index].HasValue)
                        {
                            rowColumnWidths[index] = new CellWidth(columnWidths[index].Value);
                        }
                    }

                    // nextColumn is the first slot of the next cell in this row.
                    var nextColumn = 0;
                    foreach (var cell in row.Cells.AsEnumerable())
                    {
                        // Cells reaching past the column count are ignored.
                        if (nextColumn >= rowColumnWidths.Length)
                        {
                            break;
                        }

                        var cellStart = nextColumn;
                        nextColumn += cell.ColumnSpan;

                        // Only a cell that covers at least one unsettled slot looks up its
                        // preferred width.
                        if (!rowColumnWidths.Skip(cellStart).Take(cell.ColumnSpan).All(rw => rw.Span == 1))
                        {
                            var totalWidth = GetCellAbsoluteWidth(cell);
                            // A width is used only if it is present, in model units and positive;
                            // otherwise the cell's slots stay unset for this row.
                            if (totalWidth.HasValue && totalWidth.Value.IsPositive)
                            {
                                for (var slot = cellStart; slot < nextColumn; slot++)
                                {
                                    if (rowColumnWidths[slot].Span != 1)
                                    {
                                        // Each unsettled slot in the span gets the cell's total
                                        // width together with the cell's span. For example, 2000
                                        // twips over span 2 yields 1000 per slot with span 2.
                                        rowColumnWidths[slot] = new CellWidth(totalWidth.Value, cell.ColumnSpan);
                                    }
                                }
                            }
                        }
                    }

                    // Only span-1 entries are committed, so a column's width comes from the first
                    // row in which a single-column cell over it has a usable width.
                    for (var index = 0; index < columnWidths.Length; index++)
                    {
                        if (!columnWidths[index].HasValue && rowColumnWidths[index].Span == 1)
                        {
                            columnWidths[index] = rowColumnWidths[index].Width;
                        }
                    }

                    // Example: with 3 columns, a row with spans 2 and 1 at 2000 and 1000 twips
                    // settles only column 2 at 1000. A following row of three single cells at 500,
                    // 600 and 700 settles columns 0 and 1. All slots are then set and 500, 600,
                    // 1000 is returned without a layout grid.
                    if (columnWidths.All(width => width.HasValue))
                    {
                        return columnWidths
                            .Select(width => new TableColumnDefinition(width.Value))
                            .ToArray();
                    }
                }

                int sectionWidth;
                // Remaining columns are sized from a layout grid. Its available width is the
                // section width for a top-level table or the parent cell's width for a nested one.
                if (ParentTableInfo == null)
                {
                    sectionWidth = GetParentSectionWidth();
                }
                else
                {
                    var parentCell = Table.ParentCell;
                    // The parent cell is still in the parent's index map here, because ExportCell
                    // removes it only after the cell's content, including this table, has been
                    // exported.
                    sectionWidth = ParentTableInfo.GetCellModelWidth(parentCell);
                }

                // Grid widths are in layout units and are converted to twips below. Columns
                // already settled from cell widths keep their values.
                var tableGrid = GetTableGrid(sectionWidth);

                for (var index = 0; index < columnWidths.Length; index++)
                {
                    if (!columnWidths[index].HasValue)
                    {
                        if (index < tableGrid.Columns.Count)
                        {
                            var twips = Table.DocumentModel.LayoutUnitConverter.LayoutUnitsToTwips(tableGrid.Columns[index].Width);
                            columnWidths[index] = new Twip(twips);
                        }
                        else
                        {
                            // Columns beyond those the grid produced fall back to 15 millimeters
                            // each.
                            columnWidths[index] = Twip.FromMillimeters(15);
                        }
                    }
                }

                return columnWidths
                    .Select(width => new TableColumnDefinition(width.Value))
                    .ToArray();
            }

            //----------------------------------------------------------------
            private struct CellWidth
            {
                /// <summary>
                /// Width of the cell that filled this slot and the number of columns that cell
                /// spans.
                /// </summary>
                public Twip TotalWidth;
                public int Span;

                public CellWidth(Twip totalWidth, int span = 1)
                {
                    TotalWidth = totalWidth;
                    Span = span;
                }

                /// <summary>
                /// Per-column share of the total, never below 1. For 2000 twips with span 2 this is
                /// 1000.
                /// </summary>
                public Twip Width => new Twip((TotalWidth.Value / Span).AtLeast(1));

                public override string ToString()
                {
                    return $"{TotalWidth} / {Span} = {Width}";
                }
            }

            //----------------------------------------------------------------
            private Twip? GetCellAbsoluteWidth(TableCell cell)
            {
                // Only a preferred width in model units is converted to twips. A missing width or
                // another unit type yields null, so the caller leaves those columns to the grid.
                var cellWidth = cell.PreferredWidth;
                if (cellWidth == null)
                {
                    return null;
                }

                if (cellWidth.Type != WidthUnitType.ModelUnits)
                {
                    return null;
                }

                var baseWidth = new Twip(cellWidth.DocumentModel.LayoutUnitConverter.LayoutUnitsToTwips(cellWidth.Value));
                return baseWidth;
            }

            //----------------------------------------------------------------
            private int GetCellModelWidth(TableCell cell)
            {
                // Sums the column definitions the cell spans, converted back to layout units.
                // Spanned columns beyond the definitions add nothing.
                var model = 0;

                // The indexer throws if the cell is not currently entered.
                var cellIndex = CellColumnIndexMap[cell];
                for (var index = cellIndex; index < cellIndex + cell.ColumnSpan; index++)
                {
                    if (index < ColumnDefinitions.Count)
                    {
                        var width = ColumnDefinitions[index].Width.Value;
                        model += cell.DocumentModel.LayoutUnitConverter.TwipsToLayoutUnits(width);
                    }
                }

                return model;
            }
        }

        //----------------------------------------------------------------
        private readonly Dictionary<Table, AtlasTableInfo> TableInfoMap = new Dictionary<Table, AtlasTableInfo>();

        //----------------------------------------------------------------
        protected override ParagraphIndex ExportTable(TableInfo tableInfo)
        {
            // In analysis mode no table, row or cell commands are emitted and the map is not
            // touched, so only paragraphs and runs reach the sink.
            if (ForAnalysis)
            {
                return base.ExportTable(tableInfo);
            }

            // Entering computes the column definitions, which StartTable needs before any row is
            // emitted.
            var atlasTableInfo = AtlasTableInfo.EnterTable(tableInfo, TableInfoMap);

            var tableStyle = tableInfo.GetTableStyle();
            var columns = atlasTableInfo.ColumnDefinitions;
            CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                builder.StartTable(tableStyle, columns)
            ));

            // The base call exports rows and cells. A nested table met there re-enters this method
            // while this table is still in the map.
            var result = base.ExportTable(tableInfo);

            CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                builder.EndTable()
            ));

            // Exits only after EndTable, so the entry stays available for the whole table content.
            AtlasTableInfo.ExitTable(tableInfo, TableInfoMap);

            return result;
        }

        //----------------------------------------------------------------
        protected override void ExportRow(TableRow row, TableInfo tableInfo)
        {
            if (!ForAnalysis)
            {
                // Each row's content is preceded by a StartTableRow command.
                CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                    builder.StartTableRow()
                ));
            }

            base.ExportRow(row, tableInfo);
        }

        //----------------------------------------------------------------
        protected override void ExportCell(TableCell cell, TableInfo tableInfo)
        {
            if (ForAnalysis)
            {
                base.ExportCell(cell, tableInfo);
                return;
            }

            // The cell is entered even for a merge continuation, so the column indices of later
            // cells in the row stay correct.
            AtlasTableInfo.EnterCell(cell, tableInfo, TableInfoMap);

            // A cell that continues a vertical merge opens no builder cell; the cell above covers
            // it through its row span.
            if (cell.VerticalMerging != MergingState.Continue)
            {
                var cellStyle = cell.GetTableCellStyle();
                var columnSpan = cell.ColumnSpan;
                // The row span comes from the base TableInfo, reached through the public wrapper
                // on AtlasTableInfo.
                var rowSpan = TableInfoMap[tableInfo.Table].GetCellRowSpan(cell);

                CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                    builder.StartTableCell(cellStyle, columnSpan, rowSpan)
                ));
            }

            // The cell stays entered while its content is exported, so a nested table can read its
            // width.
            base.ExportCell(cell, tableInfo);

            AtlasTableInfo.ExitCell(cell, tableInfo, TableInfoMap);
        }

        #endregion

        //----------------------------------------------------------------
        protected override void ExportParagraphRun(ParagraphRun run)
        {
            // Each paragraph mark becomes a command whose text is U+2029, the Unicode paragraph
            // separator, paired with the index the builder returns.
            CommandSink.EmitNextParagraphCommand(run, new RichEditExporterNextParagraphCommand(builder =>
            {
                var index = builder.EmitNextParagraphRun();
                return (index, "\u2029");
            }));

            base.ExportParagraphRun(run);
        }

        //----------------------------------------------------------------
        protected override void ExportTextRun(TextRun run)
        {
            // Text is read from the piece table's buffer now, and style, direction and language
            // are captured with it.
            var text = run.GetPlainText(PieceTable.TextBuffer);

            var style = ForAnalysis ? CharacterStyle.Default : run.GetCharacterStyle();
            var direction = run.GetDirection();
            var language = run.GetLanguage();

            CommandSink.EmitTextRunCommand(run, new RichEditExporterTextRunCommand(builder =>
            {
                // When the command runs, vertical tabs (U+000B) are replaced by U+2028, the
                // Unicode line separator. The returned text is the replaced one, so it matches
                // what the builder received.
                if (text.IndexOf('\u000B') != -1)
                {
                    text = text.Replace('\u000B', '\u2028');
                }

                var textIndex = builder.EmitTextRun(style, text, language, direction);
                return (textIndex, text);
            }));

            base.ExportTextRun(run);
        }


        //----------------------------------------------------------------
        private HyperlinkInfo LastHyperlinkInfo;

        //----------------------------------------------------------------
        protected override void ExportFieldCodeStartRun(FieldCodeStartRun run)
        {
            // The hyperlink found at a field's code start is kept until the next field result end,
            // where EndHyperlink closes it. A field that is not a hyperlink leaves it null.
            LastHyperlinkInfo = DetectHyperlink(run);
            if (LastHyperlinkInfo != null)
            {
                var href = LastHyperlinkInfo.NavigateUri;
                CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                        builder.StartHyperlink(href)
                ));
            }

            base.ExportFieldCodeStartRun(run);
        }

        //----------------------------------------------------------------
        private HyperlinkInfo DetectHyperlink(TextRun textRun)
        {
            // The containing field is the first one in the collection whose run range includes
            // this run.
            var runIndex = textRun.GetRunIndex();

            Field field = PieceTable.Fields.FirstOrDefault(f => f.FirstRunIndex <= runIndex && runIndex <= f.LastRunIndex);
            if (field == null)
            {
                return null;
            }

            var fieldIndex = field.Index;

            HyperlinkInfo result = null;
            // TryGetHyperlinkInfo leaves result null when the field has no hyperlink info.
            PieceTable.HyperlinkInfos.TryGetHyperlinkInfo(fieldIndex, out result);

            return result;
        }

        //----------------------------------------------------------------
        protected override void ExportFieldResultEndRun(FieldResultEndRun run)
        {
            // The base export of the end run comes first, so EndHyperlink follows the field's
            // result content.
            base.ExportFieldResultEndRun(run);

            if (LastHyperlinkInfo != null)
            {
                // Cleared before emitting, so a later field end without a hyperlink start emits
                // nothing.
                LastHyperlinkInfo = null;

                CommandSink.EmitCommand(new RichEditExporterCommand(builder =>
                    builder.EndHyperlink()
                ));
            }
        }


        //----------------------------------------------------------------
        protected override void ExportInlinePictureRun(InlinePictureRun run)
        {
            // Each dimension is clamped to at least 1, so a zero-sized picture still gets a
            // positive extent.
            var width = new Twip(run.ActualSize.Width.AtLeast(1));
            var height = new Twip(run.ActualSize.Height.AtLeast(1));

            // In analysis mode no image is passed, so the placeholder bytes are used.
            var (imageBytes, type) = GetImageData(ForAnalysis ? null : run.Image);

            // The factory opens a new stream over the same bytes on each call, so the data can be
            // read more than once.
            var data = ImageData.FromStream(() => new MemoryStream(imageBytes));

            CommandSink.EmitAtomicRunCommand(run, new RichEditExporterAtomicRunCommand(builder =>
            {
                var imageIndex = builder.EmitImage(width, height, type, data);
                // The image stands in the text as U+FFFC, the object replacement character.
                return (imageIndex, "\uFFFC");
            }));

            base.ExportInlinePictureRun(run);
        }

        //----------------------------------------------------------------
        protected override void ExportDrawingObjectRun(DrawingObjectRun run)
        {
            var width = new Twip(run.ActualSize.Width.AtLeast(1));
            var height = new Twip(run.ActualSize.Height.AtLeast(1));

            // In analysis mode nothing is visited and the visitor holds no picture data.
            var visitor = DrawingObjectVisitor.FromRun(ForAnalysis ? null : run);

            var data = ImageData.FromStream(() => new MemoryStream(visitor.ImageData));

            // ImageType is read here, before the lazy ImageData getter runs, so it reflects only a
            // picture or embedded object found during the visit.
            var type = visitor.ImageType;
            CommandSink.EmitAtomicRunCommand(run, new RichEditExporterAtomicRunCommand(builder =>
            {
                var imageIndex = builder.EmitImage(width, height, type, data);
                return (imageIndex, "\uFFFC");
            }));

            base.ExportDrawingObjectRun(run);
        }
        
        //----------------------------------------------------------------
        private class DrawingObjectVisitor : IDrawingObjectVisitor
        {
            //----------------------------------------------------------------
            private byte[] _ImageData;
            public byte[] ImageData
            {
                get
                {
                    // If no picture or embedded object was found, the first read falls back to
                    // GetImageData(null), which yields the placeholder.
                    if (_ImageData == null)
                    {
                        (_ImageData, ImageType) = GetImageData(null);
                    }

                    return _ImageData;
                }
            }

            //----------------------------------------------------------------
            public ImageType ImageType { get; private set; }

            //----------------------------------------------------------------
            public static DrawingObjectVisitor FromRun(DrawingObjectRun run)
            {
                var drawingObjectVisitor = new DrawingObjectVisitor();
                // Visiting stores image data from pictures and embedded objects. An item visited
                // later overwrites one stored earlier.
                run?.DrawingObject.Accept(drawingObjectVisitor);
                return drawingObjectVisitor;
            }

            //----------------------------------------------------------------
            public void Visit(ModelShape shape)
            {
                return;
            }

            //----------------------------------------------------------------
            public void Visit(ModelConnector connector)
            {
                return;
            }

            //----------------------------------------------------------------
            public void Visit(ModelCanvas canvas)
            {
                // Canvases, groups and locked canvases recurse into their items, so a picture
                // nested inside them is found.
                foreach (var item in canvas.Items)
                {
                    item.Accept(this);
                }
            }

            //----------------------------------------------------------------
            public void Visit(ModelGraphicFrame frame)
            {
                return;
            }

            //----------------------------------------------------------------
            public void Visit(ModelGroup group)
            {
                foreach (var item in group.Items)
                {
                    item.Accept(this);
                }
            }

            //----------------------------------------------------------------
            public void Visit(ModelLockedCanvas lockedCanvas)
            {
                foreach (var item in lockedCanvas.Items)
                {
                    item.Accept(this);
                }
            }

            //----------------------------------------------------------------
            public void Visit(ModelPicture picture)
            {
                (_ImageData, ImageType) = GetImageData(picture.Image);
            }

            //----------------------------------------------------------------
            public void Visit(EmbeddedObject embeddedObject)
            {
                (_ImageData, ImageType) = GetImageData(embeddedObject.Image);
            }

            //----------------------------------------------------------------
            public void Visit(ModelWatermark watermark)
            {
                return;
            }

            //----------------------------------------------------------------
            public void Visit(ModelChart chart)
            {
                return;
            }
        }


        //----------------------------------------------------------------
        private static readonly byte[] PlaceholderImageData = GetPlaceholderImageData();

        //----------------------------------------------------------------
        private static (byte[] imageBytes, ImageType type) GetImageData(OfficeImage image)
        {
            // JPEG bytes are kept only when the image is stored as JPEG and can return them.
            // Otherwise PNG is tried, and if neither yields bytes the placeholder PNG is used; a
            // null image goes straight to the placeholder.
            byte[] imageBytes = null;

            var type = ImageType.Png;

            if (image != null)
            {
                if (image.RawFormat == OfficeImageFormat.Jpeg && image.CanGetImageBytes(OfficeImageFormat.Jpeg))
                {
                    imageBytes = image.GetImageBytes(OfficeImageFormat.Jpeg);
                    type = ImageType.Jpg;
                }

                // Also reached when the JPEG request returned null, in which case the type is set
                // back to PNG.
                if (imageBytes == null && image.CanGetImageBytes(OfficeImageFormat.Png))
                {
                    imageBytes = image.GetImageBytes(OfficeImageFormat.Png);
                    type = ImageType.Png;
                }
            }

            if (imageBytes == null)
            {
                imageBytes = PlaceholderImageData;
                type = ImageType.Png;
            }

            // The shared placeholder array is returned as is, not copied.
            return (imageBytes, type);
        }

        //----------------------------------------------------------------
        private static byte[] GetPlaceholderImageData()
        {
            // Runs once through the static field initializer, so every image without usable data
            // shares one byte array.
            var placeholderImage = "missing.png".NlsNeutral();
            var imageUrl = ImageUrl.CreateImageUrl(placeholderImage);

            using (var stream = NullImageLoader.PlaceholderImages.GetImageData(imageUrl))
            {
                // The stream is read to the end and disposed before the bytes are returned.
                return stream.ReadToEnd();
            }
        }
    }
}
