using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using RENVETIX.CustomRichEdit;
using RENVETIX.CustomRichEdit.Native;
using RENVETIX.CustomRichEdit.TextObjectModel;
using RENVETIX.MiniRtfParser;
using RENVETIX.RtfModel;
using RtfMainSegmentContainer = RENVETIX.RtfModel.RtfMainSegmentContainer;
using RtfTable = RENVETIX.RtfModel.RtfTable;
using RtfList = RENVETIX.RtfModel.RtfList;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.RtfModelBuilder
{
    public class RtfDomLoader
    {
        #region Actions

        public bool InitRichEditControl3()
        {
            UpdateStatus();
            _RichEdit = new RichEdit20();
            return _RichEdit != null;
        }

        #endregion

        #region Table support

        #region structures

        private class ParsedTableEntry
        {
            /* This functions purpose is to save data
             * about a match between tables build from rtf's dom and the mini parser rtf structure parser.
             */
            public readonly Table ParsedTable;
            public readonly RtfColor[] ParsedColorTable;

            public ParsedTableEntry(Table parsedTable, RtfColor[] parsedColorTable)
            {
                ParsedTable = parsedTable;
                ParsedColorTable = parsedColorTable;
            }
        }

        private readonly Dictionary<RtfTable, ParsedTableEntry> ParserTableInfos = new Dictionary<RtfTable, ParsedTableEntry>();

        #endregion

        RtfMainSegmentContainer CurrentMainSegmentIterator;

        void InitializeCurrentMainSegmentIterator()
        {
            if (Document == null) return;
            CurrentMainSegmentIterator = new RtfMainSegmentContainer(Document);
        }

        /// <summary>
        /// Collects one row, from a group start segment to the next group end. A group start found
        /// inside the row is read as a whole nested table first.
        /// </summary>
        RtfTableRow GetNextTableRow(ref RtfMainSegmentRef firstSegmentRefOfTable, ref RtfMainSegmentRef lastSegmentRefOfTable)
        {
            RtfTableRow row = RtfTableRow.NewTemp();
            var iter = CurrentMainSegmentIterator;
            bool found = false;
            do
            {
                var curRef = iter.CurrentSegmentRef;
                var curSegment = iter.Segment;
                if (firstSegmentRefOfTable == null) firstSegmentRefOfTable = curRef;
                if (found && curSegment.DescribesStartOfGroup())
                {
                    // The nested table moves the shared iterator, so the current reference and
                    // segment are read again afterwards.
                    var nested = GetNextTable(); // here current new segment ref is scretched 
                    row.AddSegment(nested);
                    curRef = iter.CurrentSegmentRef;
                    curSegment = iter.Segment;
                }
                row.AddSegment(curSegment);
                // The row ends at the first segment describing a group end; its reference becomes
                // the table's last segment.
                found = !iter.Segment.DescribesEndOfGroup();
                if (!found) lastSegmentRefOfTable = curRef;
                iter.MoveToNextSegment();
            } while (found);
            return row;
        }

        RtfTable GetNextTable()
        {
            RtfMainSegmentRef firstSegmentRefOfTable = null;
            RtfMainSegmentRef lastSegmentRefOfTable = null;
            return GetNextTable(ref firstSegmentRefOfTable, ref lastSegmentRefOfTable);
        }

        RtfTable GetNextTable(ref RtfMainSegmentRef firstSegmentRefOfTable, ref RtfMainSegmentRef lastSegmentRefOfTable)
        {
            var iter = CurrentMainSegmentIterator;
            var table = new RtfTable();
            // Rows are read while the iterator stands on a group start; an empty table results if
            // it does not.
            while (iter.HasCurrentSegment && iter.Segment.DescribesStartOfGroup())
            {
                RtfTableRow row = GetNextTableRow(ref firstSegmentRefOfTable, ref lastSegmentRefOfTable);
                table.AddRow(row);
            }
            return table;
        }

        void DetectTable()
        {
            /* This function designed in a fairly ineffective way.
             * First tables in rtf dom are build from the nested direction to the outer one.
             * Even though iterations over these structures happens with respects to rtf's native ordering,
             * that is over outer tables before nested ones.
             */
            var iter = CurrentMainSegmentIterator;
            var nextTable = new RtfTable();
            RtfMainSegmentRef firstSegmentRefOfTable = null;
            RtfMainSegmentRef lastSegmentRefOfTable = null;

            if (iter.HasCurrentSegment && iter.Segment.DescribesStartOfGroup())
                nextTable = GetNextTable(ref firstSegmentRefOfTable, ref lastSegmentRefOfTable);
            // No table was found at this position, so the iterator moves one segment on to
            // guarantee progress.
            if (firstSegmentRefOfTable == null)
            {
                iter.MoveToNextSegment();
                return;
            }

            var range = CurrentRange;
            range.Start = nextTable.OriginalStartIndex;
            range.End = nextTable.OriginalEndIndex;

            MiniRtfParser.MiniRtfParser miniRtfParser = new MiniRtfParser.MiniRtfParser();
            // The table's text range is exported as RTF and parsed again for row and cell
            // properties the DOM lacks.
            var text = range.GetContentAsRTF();
            // When export or parsing fails the table stays as plain segments; the iterator is not
            // advanced here.
            if (text == null || !miniRtfParser.Parse(text)) return;

            // text now is a valid RTF, but the parser does not handle nested tables well
            // so we need to split the table into several, and remember the relationsships

            RtfTable fatherTable = nextTable;
            var nestedTables = new List<RtfTable>();
            foreach (Table parsedTable in miniRtfParser.Tables)
            {
                // Each parsed table keeps as many rows as it reports; the remaining rows are split
                // off as the next table in turn.
                RtfTable nestedTable = fatherTable.KeepRows(parsedTable.Rows.Count);
                nestedTables.Add(fatherTable);
                ParserTableInfos[fatherTable] = new ParsedTableEntry(parsedTable, miniRtfParser.ColorTable);
                EstablishCellsIn(fatherTable);
                fatherTable = nestedTable;
            }

            // Table characters are trimmed only after all cells exist, because cell detection
            // depends on them.
            foreach (var ts in nestedTables)
                ts.WithAllParaSegmentsDoWhile(para =>
                {
                    // this function must be delayed so that HasCellStartFlag works
                    // because otherwise each cell has a \xi indent directive
                    para.TrimInternalTableCharacters();
                    return true;
                });

            // The original segment run is replaced by the split tables, in order.
            iter.ReplaceSegments(firstSegmentRefOfTable, lastSegmentRefOfTable, nestedTables);

        }

        void EstablishCellsIn(RtfTable rtfTable)
        {
            var parsedTableEntry = ParserTableInfos[rtfTable];
            var parsedTable = parsedTableEntry.ParsedTable;

            // First create the cell paragraph structure peruse dom instructions for cells.
            var cellGroupsPerRow = new Dictionary<RtfTableRow, List<List<RtfSegment>>>();
            rtfTable.WithRowsDoWhile(row =>
            {
                var cellGroups = new List<List<RtfSegment>>();
                List<RtfSegment> cellSegments = null;
                // Loops to AmountOfSegments - 1 and looks at index i - 1, so the last segment is
                // never part of a cell.
                for (int i = 1; i < row.AmountOfSegments; i++)
                {
                    var segment = row.SegmentAt(i - 1);
                    // The first segment is skipped when it opens the row group.
                    bool ignore = i == 1 && segment.DescribesStartOfGroup()
                                || i == row.AmountOfSegments && segment.DescribesEndOfGroup();
                    if (ignore) continue;
                    if (cellSegments == null)
                    {
                        cellSegments = new List<RtfSegment>();
                        cellGroups.Add(cellSegments);
                    }
                    cellSegments.Add(segment);
                    // A cell ends with the segment holding a cell end mark; the next segment
                    // starts a new cell.
                    if (segment.ContainsCellEndTag()) cellSegments = null;
                }
                cellGroupsPerRow[row] = cellGroups;
                return true;
            });

            // Then process the cells of each row in the dom in tandem with the cells of the same row in the parsed table 
            int rowIndex = 0;
            rtfTable.WithRowsDoWhile(row =>
            {
                var matchingParsedRows = parsedTable.Rows;
                // DOM rows and parsed rows are matched by position; the parsed table must have at
                // least as many rows.
                var matchingParsedRow = matchingParsedRows[rowIndex++];
                TransferParserInfos(matchingParsedRow, row);

                var cellGroups = cellGroupsPerRow[row];
                for (int i = 0; i < cellGroups.Count; i++)
                {
                    var cellSegments = cellGroups[i];
                    var cell = row.EstablishNewCell(cellSegments);
                    // Cells are matched by index; too few parsed cells make this throw.
                    var matchingParsedCell = matchingParsedRow.Cells[i];
                    TransferParserInfos(matchingParsedCell, cell);
                    TransferSubTableInfos(parsedTableEntry, cell, matchingParsedCell);
                }
                return true;
            });

            // Establish x positions so that horizontal spans can be determined
            // Traversing the cells in the second pass is necessary because parser info of a sub table takes effect
            // in the second subtable's EstablishCellsIn() called inside TransferSubTableInfos()
            var positions = new SortedSet<int>();
            rtfTable.WithRowsDoWhile(row =>
            {
                foreach (int pos in row.Cells
                                    .Where(cell => cell.XPosition.HasValue)
                                    .Select(cell => cell.XPosition.Value))
                {
                    positions.Add(pos);
                }
                return true;
            });
            // Distinct right edges in ascending order become the column boundaries.
            rtfTable.CellPositions = positions.ToArray();

            // Determine real spans
            var verticalSpans = new Dictionary<int, List<List<RtfTableCell>>>();
            rtfTable.WithRowsDoWhile(row =>
            {
                int lastColIndex = -1;
                foreach (var cell in row.Cells)
                {
                    lastColIndex += 1; // this is the normal case - one cell found
                    cell.ColumnIndex = lastColIndex;

                    if (cell.XPosition.HasValue)
                    {
                        // some unclosed gaps might have been skipped
                        // n.b. shows that there is a problem with rtf writing, not with parsing
                        var currColIndex = Array.IndexOf(rtfTable.CellPositions, cell.XPosition.Value);
                        var gap = currColIndex - lastColIndex;
                        lastColIndex = currColIndex;
                        // Example: boundaries 1000, 2000, 3000; a first cell ending at 3000 gives
                        // index 2, gap 2 - 0 = 2.
                        cell.HSpan = gap;
                    }

                    if (cell.FirstVertMerged)
                    {
                        List<List<RtfTableCell>> mergeList;
                        if (verticalSpans.ContainsKey(cell.ColumnIndex))
                        {
                            mergeList = verticalSpans[cell.ColumnIndex];
                        }
                        else
                        {
                            mergeList = new List<List<RtfTableCell>>();
                            verticalSpans[cell.ColumnIndex] = mergeList;
                        }
                        // A first merged cell opens a new vertical group for its column.
                        mergeList.Add(new List<RtfTableCell> { cell });
                    }
                    else if (cell.VertMerged)
                    {
                        cell.Inactive = true;
                        // A continuation cell is hidden and joins the latest group of its column;
                        // it requires an earlier first merged cell there.
                        verticalSpans[cell.ColumnIndex].Last().Add(cell);
                    }
                }
                return true;
            });
            foreach (var spans in verticalSpans.Values.SelectMany(verticalCellGroups => verticalCellGroups))
            {
                // Span counts the cells below: a group of 3 gives spans 2, 1, 0.
                for (int i = 0; i < spans.Count; i++) spans[i].VSpan = spans.Count - 1 - i;
            }

            rtfTable.ConvertEmptySpannedRowsToFakeCellParagraphs(0);
        }

        void TransferSubTableInfos(ParsedTableEntry pte, RtfTableCell cell, TableCell parsedCell)
        {
            var nestedTableGroups = parsedCell.NestedTableGroups();
            var nestedRtfTableGroups = cell.NestedTableGroups();

            // cell must have same amount of nested tables as parser reported
            if (!nestedTableGroups.Any() && !nestedRtfTableGroups.Any()) return;

            int countGroups = nestedTableGroups.Count();
            int countDomGroups = nestedRtfTableGroups.Count();
            if (countGroups != countDomGroups) throw new NotSupportedException("Could not found matching embedded tables");

            for (int groupIndex = 0; groupIndex < countDomGroups; groupIndex++)
            {
                var tableGroup = nestedTableGroups.ElementAt(groupIndex);
                var rtfTableGroup = nestedRtfTableGroups.ElementAt(groupIndex);

                int countGroupTables = tableGroup.Count();
                int countDomGroupTables = rtfTableGroup.Count();
                int countGroupRows = tableGroup.Aggregate(0, (sum, tab) => sum + tab.Rows.Count);
                int countDomGroupRows = rtfTableGroup.Aggregate(0, (sum, tab) => sum + tab.RowCount);
                // The DOM may split one group into fewer chunks than parsed tables, but total row
                // counts must agree.
                if (countDomGroupTables > countGroupTables || countDomGroupRows != countGroupRows)
                    throw new NotSupportedException("Could not found matching embedded tables");

                // assume that the parser preserved the order of tables within a stream of rows
                IEnumerator<RtfTable> iter = rtfTableGroup.GetEnumerator();
                iter.MoveNext();
                var tableSplit = iter.Current;

                // re-combine dom table chunks according to row amounts parsed
                var rtfTableGroupCombined = new List<RtfTable>();
                foreach (Table table in tableGroup)
                {
                    if (table.Rows.Count > tableSplit.RowCount)
                        throw new NotSupportedException("Could not found matching embedded tables");

                    // Splits DOM chunks at the parsed row counts; an exhausted chunk is replaced
                    // by the next DOM chunk.
                    var nestedTable = tableSplit.KeepRows(table.Rows.Count);
                    rtfTableGroupCombined.Add(tableSplit);
                    tableSplit = nestedTable;

                    if (tableSplit == null && iter.MoveNext())
                    {
                        tableSplit = iter.Current;
                    }
                }

                // reflect combined dom table into cell
                if (countDomGroupTables != rtfTableGroupCombined.Count)
                    cell.ReplaceNestedTableGroup(rtfTableGroup, rtfTableGroupCombined);

                for (int tableIndex = 0; tableIndex < countGroupTables; tableIndex++)
                {
                    var nestedTable = tableGroup.ElementAt(tableIndex);
                    var nestedRtfTable = rtfTableGroupCombined.ElementAt(tableIndex);

                    // Nested tables share the outer table's parsed color table.
                    ParserTableInfos[nestedRtfTable] = new ParsedTableEntry(nestedTable, pte.ParsedColorTable);
                    EstablishCellsIn(nestedRtfTable);
                }
            }

        }

        void TransferParserInfos(TableCell parsedCell, RtfTableCell cell)
        {
            cell.XPosition = parsedCell.GetIntegerProperty("cellx");

            // n.b. assume that backgraoundcolor has a default value in tables
            cell.BackgroundColorIndex = parsedCell.GetIntegerProperty("clcbpat");

            cell.FirstVertMerged = parsedCell.HasProperty("clvmgf");
            cell.VertMerged = parsedCell.HasProperty("clvmrg");

            TransferParsedBorderInfos(parsedCell, cell, new[] { "clbrdrl", "clbrdrt", "clbrdrr", "clbrdrb" });
        }

        void TransferParserInfos(TableRow parsedRow, RtfTableRow row)
        {
            row.LeftOffset = parsedRow.GetIntegerProperty("trleft");

            row.PaddingLeft = parsedRow.GetIntegerProperty("trpaddl");
            row.PaddingUnitLeft = parsedRow.GetIntegerProperty("trpaddfl");
            row.PaddingRight = parsedRow.GetIntegerProperty("trpaddr");
            row.PaddingUnitRight = parsedRow.GetIntegerProperty("trpaddfr");

            TransferParsedBorderInfos(parsedRow, row, new[] { "trbrdrl", "trbrdrt", "trbrdrr", "trbrdrb" });
        }

        private void TransferParsedBorderInfos(TableComponent parsedRowOrCell, RtfTableSegment rowOrCell, string[] borderNames)
        {
            // Border order is left, top, right, bottom, following the names passed in.
            var borderInfos = new RtfBorder[4];
            for (int i = 0; i < 4; i++)
            {
                RtfDictionaryPropertyValue borderStr = parsedRowOrCell.GetPropertyDictionary(borderNames[i]);
                if (borderStr == null) continue;

                int? width = borderStr.GetIntegerProperty("brdrw");

                RtfColor color = null;
                int? colorIndex = borderStr.GetIntegerProperty("brdrcf");
                if (colorIndex != null) color = GetRtfColor(rowOrCell.Table, colorIndex.Value);

                /* There is no way to model firefox like "outset", "inset", "ridge", "double", ... with these four border styles 
                 * but with some luck and effort one can represent
                 * wavy double, wavy, marquee
                 * dash dot dot, dash dot
                 * hair, dashed small, triple, thick triple, thick small, thin thick, thick thin, thick  
                 */

                RtfBorderStyle borderStyle = RtfBorderStyle.NoBorder;
                const RtfBorderStyle THIN_LINE_INDEX = RtfBorderStyle.ThinLine;
                const RtfBorderStyle DOUBLE_LINE_INDEX = RtfBorderStyle.DoubleLine;
                const RtfBorderStyle DOTTED_LINE_INDEX = RtfBorderStyle.DottedLine;
                const RtfBorderStyle DASHED_LINE_INDEX = RtfBorderStyle.DashedLine;

                // RTF border keywords are grouped onto the four available styles; the first
                // matching group wins.
                if (borderStr.GetFirstPropertyValue(new[] { "brdrs", "brdrth", "brdrhair", "brdrwavy" }) != null)
                    borderStyle = THIN_LINE_INDEX;
                // 3 variants of littlethick * 3 variants of thickness class
                else if (borderStr.GetFirstPropertyValue(new[] { "brdrdb", "brdrtnthsg", "brdrthtnsg", "brdrtnthmg", "brdrthtnmg", "brdrtnthlg", "brdrthtnlg", "brdrwavydb" }) != null)
                    borderStyle = DOUBLE_LINE_INDEX;
                else if (borderStr.GetFirstPropertyValue(new[] { "brdrdot", "brdrdashdd", "brdrdashdotdot" }) != null)
                    borderStyle = DOTTED_LINE_INDEX;
                else if (borderStr.GetFirstPropertyValue(new[] { "brdrdash", "brdrdashsm", "brdrdashd", "brdrdashdot" }) != null)
                    borderStyle = DASHED_LINE_INDEX;
                else if(borderStr.GetFirstPropertyValue(new[] { "brdrtriple", "brdrtnthtnsg", "brdrtnthtnmg", "brdrtnthtnlg", "brdrdashdotstr", "brdremboss", "brdrengrave", "brdroutset", "brdrsh", "brdrinset" }) != null)
                    borderStyle = THIN_LINE_INDEX;

                // A border is recorded when it has a style, width or color; otherwise that side
                // stays null.
                if (borderStyle != RtfBorderStyle.NoBorder || width != null || color != null)
                    borderInfos[i] = new RtfBorder(borderStyle, width, color);
            }
            rowOrCell.Borders = RtfBorders.For(borderInfos);
        }

        private RtfColor GetRtfColor(RtfTable table, int colorIndex)
        {
            if (!ParserTableInfos.ContainsKey(table))
                return null;
            var parsedTable = ParserTableInfos[table];
            // Color indices beyond the parsed table give null, as do tables without parser data.
            return colorIndex >= parsedTable.ParsedColorTable.Length ? null : parsedTable.ParsedColorTable[colorIndex];
        }

        public bool GetColor(RtfTable table, int colorIndex, out int red, out int green, out int blue)
        {
            var color = GetRtfColor(table, colorIndex);
            if (color != null) return color.GetColor(out red, out green, out blue);
            // Out values are zeroed so callers always get defined numbers when false is returned.
            blue = green = red = 0;
            return false;
        }

        #endregion

        #region list support

        private RtfListParagraph NextListParagraph(List<RtfListParagraph> listParaLevelStack)
        {
            var iter = CurrentMainSegmentIterator;
            if (!iter.HasCurrentSegment) return null;

            var para = iter.CurrentParagraph;
            if (para == null) return null;

            var listPara = RtfListParagraph.ForParagraph(para, listParaLevelStack, true);
            // Paragraphs without a list decorator end the run of list paragraphs.
            if (listPara != null && listPara.Format.Decorator == RtfListStyleDecorator.None) listPara = null;
            if (listPara != null) iter.MoveToNextSegment();
            return listPara;
        }

        void DetectList()
        {
            var iter = CurrentMainSegmentIterator;

            // collect all list paragraphs
            var listParagraphs = new List<KeyValuePair<RtfListParagraph, RtfMainSegmentRef>>();
            var paraStack = new List<RtfListParagraph>();
            RtfMainSegmentRef lastSegmentRef = iter.CurrentSegmentRef;
            RtfListParagraph currListPara;
            while ((currListPara = NextListParagraph(paraStack)) != null)
            {
                // Each list paragraph is paired with the reference taken before it was consumed,
                // that is its own start.
                var currSegmentRef = lastSegmentRef;
                listParagraphs.Add(new KeyValuePair<RtfListParagraph, RtfMainSegmentRef>(currListPara, currSegmentRef));
                lastSegmentRef = iter.CurrentSegmentRef;
            }
            // No list here: one segment is skipped to guarantee progress.
            if (listParagraphs.Count < 1)
            {
                iter.MoveToNextSegment();
                return;
            }

            // build lists with entries
            var lists = new List<RtfList>();
            RtfMainSegmentRef firstValidSegmentRef = null;
            RtfMainSegmentRef lastValidSegmentRef = null;
            RtfListParagraph currentListPara = null;
            RtfMainSegmentRef currentSegmentRef = null;
            lastSegmentRef = null;
            int lastLevel = -1;
            int desiredLevel = 0;
            List<KeyValuePair<RtfList, RtfMainSegmentRef>> listLevelStack = new List<KeyValuePair<RtfList, RtfMainSegmentRef>>();
            Func<RtfList, RtfList> AddList = newList =>
            {
                listLevelStack.Add(new KeyValuePair<RtfList, RtfMainSegmentRef>(newList, currentSegmentRef));
                currentListPara.ValidateNumber();
                return newList;
            };
            Func<RtfList> CreateLevel = () =>
            {
                // Only one level deeper per step is expected; deeper jumps trip the assertion in
                // debug builds.
                Debug.Assert(desiredLevel - lastLevel == 1, "gap in levels");

                var toplevelList = new RtfList(currentListPara);
                return AddList(toplevelList);
            };
            Action CloseList = () =>
            {
                Debug.Assert(listLevelStack.Count > 0, "level underflow");
                var levelStackEntry = listLevelStack.Last();
                listLevelStack.RemoveRange(listLevelStack.Count - 1, 1);
                RtfList currentList = levelStackEntry.Key;
                NormalizeList(currentList);
                // Only closing a top level list extends the replaced segment range and adds the
                // list to the result.
                if (listLevelStack.Count == 0)
                {
                    if (firstValidSegmentRef == null) firstValidSegmentRef = levelStackEntry.Value;
                    lastValidSegmentRef = lastSegmentRef;
                    currentList.LeftIndent = currentList.FirstListPrargraph.LeftIndent();
                    lists.Add(currentList);
                }
                else
                    listLevelStack.Last().Key.AddEntry(levelStackEntry.Key);
            };
            Func<RtfList> ContinueDeeper = () =>
            {
                // close unfinished sublevels
                for (int i = listLevelStack.Count - 1; i >= desiredLevel; i--) CloseList();
                // n.b. lists leveled deeper than one referrain to end-of-cell marks
                var list = new RtfList(currentListPara);
                return AddList(list);
            };
            Action Continue = () =>
            {
                // same or shallower list with higher or next level:
                // close lists launched beyond next possible parent list
                for (int i = desiredLevel; i < listLevelStack.Count - 1; i++) CloseList();
                listLevelStack.Last().Key.AddEntry(currentListPara);
            };
            bool lastHadCellEnd = false;
            foreach (var segParaPair in listParagraphs)
            {
                currentListPara = segParaPair.Key;
                currentSegmentRef = segParaPair.Value;

                desiredLevel = currentListPara.Level;

                if (desiredLevel > lastLevel)
                {
                    CreateLevel();
                    lastHadCellEnd = false;
                }
                else
                {
                    RtfListParagraph parentPara = null;
                    if (listLevelStack.Count >= desiredLevel + 1)
                        parentPara = listLevelStack.ElementAtOrDefault(desiredLevel).Key.LastListPrargraph;
                    bool sameOrParentLevel = false;
                    if (parentPara != null)
                    {
                        currentListPara.ValidateNumber(parentPara);
                        if (parentPara.Format.DescribesSameListAs(currentListPara.Format))
                            sameOrParentLevel = currentListPara.Format.IsUnordered || currentListPara.Number > parentPara.Number;
                    }
                    // After a cell end mark a new list is always started, even if the format
                    // matches.
                    if (sameOrParentLevel && !lastHadCellEnd)
                        Continue();
                    else
                        ContinueDeeper();

                    lastHadCellEnd = currentListPara.ContainsCellEndTag();
                }

                lastSegmentRef = currentSegmentRef;
                lastLevel = desiredLevel;
            }
            // close unfinished lists
            while (listLevelStack.Count > 0) CloseList();
            if (lists.Count < 1) return;

            // correct segment structures
            iter.ReplaceSegments(firstValidSegmentRef, lastValidSegmentRef, lists);
            Document.Lists.AddRange(lists);

            foreach (var validatedList in lists)
            {
                validatedList.TruncateListNumberFormatting();
                validatedList.RestructureEmbeddedLists();
            }
        }

        private static void NormalizeList(RtfList list)
        {
            list.EnsureStandardParagraphBreak();
        }

        #endregion

        #region Busy work 

        public event StatusChangedEventHandler StatusChangedEvent;

        public class StatusChangedArgs : EventArgs
        {
            public LoaderStatus StatusValue;

            public StatusChangedArgs(LoaderStatus status)
            {
                StatusValue = status;
            }
        }

        public enum LoaderStatus
        {
            Undefined,
            Loading,
            /// <summary>
            /// Same as Loading: the control reads the rich text.
            /// </summary>
            ReadingRtf = Loading,
            BuildingDom,
            /// <summary>
            /// Finished has the explicit value 42; the other values count from zero.
            /// </summary>
            Finished = 42
        }

        public delegate void StatusChangedEventHandler(object sender, StatusChangedArgs args);

        public DirectoryInfo ImageTempDir = new DirectoryInfo(Path.GetTempPath());
        public int ImageScaleFactor = 2;

        public int LastUpdated = -1;
        public LoaderStatus StatusValue = LoaderStatus.Undefined;

        void UpdateStatus(LoaderStatus status)
        {
            StatusValue = status;
            UpdateStatus();
            if (StatusChangedEvent != null)
                StatusChangedEvent(this, new StatusChangedArgs(status));
        }

        void UpdateStatus()
        {
            LastUpdated = Environment.TickCount;
        }

        #endregion

        private RichEdit _RichEdit;

        /// <summary>
        /// Returns or creates a native RichEdit control.
        /// </summary>
        public RichEdit RichEdit
        {
            get
            {
                if (_RichEdit != null) return _RichEdit;
                // A getter reached again during initialization would recurse, so it throws.
                if (InitializingRichEdit) throw new InvalidOperationException("initializing rich edit twice");

                InitializingRichEdit = true;
                InitRichEditControl5();
                InitializingRichEdit = false;

                return _RichEdit;
            }
        }

        bool InitializingRichEdit;

        private RtfDocument Document;

        private bool InitRichEditControl5()
        {
            UpdateStatus();
            _RichEdit = new RichEdit50();
            return _RichEdit != null;
        }

        /// <summary>
        /// Creates an RtfDocumet from a native RichEdit DOM.
        /// </summary>
        /// <param name="fi">Path of the rich text file to load.</param>
        public RtfDocument LoadDocument(FileInfo fi)
        {
            Document = null;
            // A missing file gives null with status left unchanged.
            if (!fi.Exists) return null;

            UpdateStatus(LoaderStatus.Loading);
            if (!RichEdit.Load(fi)) return null;

            UpdateStatus(LoaderStatus.BuildingDom);
            BuildDocument();
            UpdateStatus(LoaderStatus.Finished);

            // A cancelled load releases any rendered images and returns null instead of a partial
            // document.
            if (!Canceled) return Document;
            if (Document != null) Document.ReleaseExternalResources();
            return null;
        }

        void BuildDocument()
        {
            Document = new RtfDocument();
            ResetProcessing();
            UpdateStatus();

            RtfParagraph para;
            while ((para = ProcessNextParagraph()) != null)
            {
                if (Canceled) return;
                UpdateStatus();
                Document.AddParagraph(para);
                ProcessedUnits += 1;
            }

            // Lists and tables are built only after all paragraphs have been read.
            UpgradeBasicSegments();

            // correct and increases integrity of end-of-paragraph tags in contained segment collections 
            RtfParagraph lastPara = null;
            Document.WithAllSegmentsDoWhile(segment =>
            {
                RtfParagraph paragraph = segment as RtfParagraph;
                if (paragraph != null)
                {
                    lastPara = paragraph;
                }
                else
                {
                    if (lastPara != null)
                    {
                        lastPara.EnsureStandardParagraphBreak();
                        lastPara = null;
                    }
                }
                return true;
            });
        }

        #region Iterate through Rtf DOM

        // native document interface and pointers / iterator
        private ITextRange _CurrentRange;
        private ITextRange _CurrentParaRange;

        // character or paragraph properties affect changes only when their next direct ancestor starts
        // the following ranges save when the available properties’ regeions start and end
        private ParagraphFormatInfo CurrentParagraphFormatInfo;
        private CharFormatInfo CurrentCharFormatInfo;

        private bool _Canceled;
        private int UnitsToProcess;
        private int ProcessedUnits;

        /// <summary>
        /// Range of rich text body currently focused on for retrieving information
        /// </summary>
        ITextRange CurrentRange
        {
            get
            {
                if (_CurrentRange == null)
                {
                    RichEdit.WithITextDocument(documentInterface =>
                    {
                        // The range starts as the first paragraph of the document.
                        _CurrentRange = documentInterface.Range(0, 0);
                        _CurrentRange.SetToParagraph(1);
                    });
                }
                return _CurrentRange;
            }
            set
            {
                // The old native range is released before replacement so COM references do not
                // pile up.
                if (_CurrentRange != null) Marshal.ReleaseComObject(_CurrentRange);
                _CurrentRange = value;
            }
        }

        ITextRange CurrentParaRange
        {
            get
            {
                if(_CurrentParaRange != null) return _CurrentParaRange;
                // The paragraph range is a copy of the character range widened to its whole
                // paragraph.
                _CurrentParaRange = CurrentRange.Duplicate;
                _CurrentParaRange.ExpandParagraph();
                return _CurrentParaRange;
            }
            set
            {
                if(_CurrentParaRange != null) Marshal.ReleaseComObject(_CurrentParaRange);
                _CurrentParaRange = value;
            }
        }
        public bool Canceled
        {
            get
            {
                return _Canceled;
            }
            set
            {
                _Canceled = value;
                // Cancellation is forwarded to the control so a running native load can stop too.
                if (_RichEdit != null) _RichEdit.Canceled = value;
            }
        }
       
        private int RichEditLoadProgress
        {
            get
            {
                if (_RichEdit == null) return 0;
                if (RichEdit.BytesToBeRead == 0) return 0;
                // Progress is in hundredths of a percent: 500 of 2000 bytes gives 500*10000/2000 =
                // 2500. The long multiplication avoids int overflow for large files.
                return (int)(RichEdit.BytesRead * 10000L / RichEdit.BytesToBeRead);
            }
        }

        private int DomProgress
        {
            get
            {
                // Zero units gives zero progress instead of a division by zero.
                if (UnitsToProcess == 0) return 0;
                return (int)(ProcessedUnits * 10000L / UnitsToProcess);
            }
        }

        public int SubProgress
        {
            get
            {
                if (StatusValue == LoaderStatus.Loading) return RichEditLoadProgress;
                if (StatusValue == LoaderStatus.BuildingDom) return DomProgress;
                return 0;
            }
        }

        private void ResetProcessing()
        {
            // Setting both ranges to null releases their COM objects and forces them to be rebuilt
            // from the document start.
            CurrentRange = null;
            CurrentParaRange = null;
            CurrentParagraphFormatInfo = null;
            CurrentCharFormatInfo = null;
            ProcessedUnits = 0;
            RichEdit.WithITextDocument(documentInterface =>
            {
                int lastIndex = RichEdit.LastIndex;

                // look for the amount of rich edit text units
                var dummy = documentInterface.Range(0, 0);
                dummy.Start = lastIndex;
                // The paragraph index at the last position serves as the number of paragraphs to
                // process for progress.
                UnitsToProcess = dummy.GetIndex(TomUnit.PARAGRAPH);
            });
        }

        /// <summary>
        /// First phase of creating an RtfDocument. Extracts contained basic segments.
        /// </summary>
        private RtfParagraph ProcessNextParagraph()
        {
            var para = PrepareNextParagraph();
            if (para == null) return null;

            // based on current format information the range is expanded to the next char format change or para end
            ExpandCharRangeToSegmentInParagraph();

            RtfBasicSegment segment;
            do
            {
                segment = ProcessBasicSegment();
                para.AddBasicSegment(segment);
            } while (!CurrentRange.IsEmpty());

            para.CompressTextFragments();
            return para;
        }

        private RtfParagraph PrepareNextParagraph() // returns null when already at end of document
        {
            if (!MoveRangeToStartOfNextParagraph()) return null;
            // Clearing the paragraph range makes its getter rebuild it from the freshly moved
            // character range.
            CurrentParaRange = null; // ensure that recent range matches RangeMain, the running iterator

            CheckCurrentParaFormatInfo();
            return CreateParagraphSegmentForCurrentRange();
        }

        // first case for failure includes there not being a next paragraph
        private bool MoveRangeToStartOfNextParagraph()
        {
            // On the first call there is no range yet, so the lazy getter later places it on the
            // first paragraph instead of moving it.
            if (_CurrentRange == null) return true;
            return MoveStartOfTextRangeOneParagraphDown();
        }

        private bool MoveStartOfTextRangeOneParagraphDown()
        {
            /* There is difficulty when the last paragraph of a nested table is its last entry. 
             * Because then there is no table cell mark / new paragraph after it 
             * which would be classified as its own new paragraph. 
             * If no further table follows to the parent table, 
             * then MoveStartOneParagraphDown() resumes at the nested tables opening paragraph,
             * which MoveEndOneParagraphDown() will always treat as a new paragraph
             * and thus jump past the end of document, effectively stopping any iteration.
             * 
             * See also comment in RtfTable.cs.
             */
            int currStart = CurrentRange.Start;
            int currEnd = CurrentRange.End;

            if (!CurrentRange.MoveStartOneParagraphDown()) return false;

            int newStart = CurrentRange.Start;
            // Only a move that lands on the last index is suspect; any other new start is a real
            // next paragraph.
            if (newStart != RichEdit.LastIndex) return true;
            // A last index that begins a line counts as a real paragraph; otherwise the move has
            // wrapped past the end and must be undone.
            if (RichEdit.LineBeginsWithIndex(newStart)) return true;

            // revert end jump back around
            CurrentRange.Start = currStart;
            CurrentRange.End = currEnd;
            return false;
        }

        /// <summary>
        /// Provides information about formatting properties for current index.<br />
        /// Because most formats are provided by paragraph, formatting is only be retrieved if needed.
        /// </summary>
        private void CheckCurrentParaFormatInfo()
        {
            // Return if last query of paragraph formatting info was affirmative
            if (CurrentParaFormatInfoDescribesCurrentRange()) return;

            // Collect paragraph formatting information
            int? nextDifferentParaStart = null;

            CurrentRange.WithTextRangeCloneDo(cloneOfCurrentRange =>
                {
                    if (cloneOfCurrentRange.MoveStart(TomUnit.PARAFORMAT, 1) == 1)
                        nextDifferentParaStart = cloneOfCurrentRange.Start;
                });

            CurrentParagraphFormatInfo = new ParagraphFormatInfo(
                GetCurrentParagraphFormat(),
                CurrentRange.Start,
                nextDifferentParaStart);
        }

        private bool CurrentParaFormatInfoDescribesCurrentRange()
        {
            if (CurrentParagraphFormatInfo == null) return false;
            var nextStartIndex = CurrentParagraphFormatInfo.NextStartIndex;
            // A null next start means no later paragraph format change, so the cached format stays
            // valid to the end of the document.
            if (nextStartIndex == null) return true;
            return CurrentRange.Start < nextStartIndex;
        }

        private RtfParagraphFormat GetCurrentParagraphFormat()
        {
            RtfParagraphFormat paraFormat = new RtfParagraphFormat(CurrentRange);

            // Leftindent information sometimes described by two entities:
            // the real one yielding the right display
            // and an unreliable one yielding something like the hanging indentation amount.
            // n.b. when this filter-out hack fails, a paragraph's left indentation might be too small
            if (paraFormat.LeftIndent < 0) paraFormat.LeftIndent = null;
            
            CurrentRange.WithTextRangeCloneDo(clone =>
                {
                    // The clone is selected because the native paragraph format query reads the
                    // current selection.
                    clone.Select();
                    PARAFORMAT2 richEditParaFormat = RichEdit.GetParaFormat();
                    paraFormat.CompleteFor(richEditParaFormat);
                });
            return paraFormat;
        }

        /// <summary>
        /// This stores formatting information of paragraph of current range.
        /// Truncating it allows this paragraph to be used retroactively 
        /// in CreateParagraphSegmentForCurrentRange() which must be called afterwards.
        /// </summary>
        private RtfParagraph CreateParagraphSegmentForCurrentRange()
        {
            var range = CurrentParaRange;
            int start = range.Start;
            var paraFormat = CurrentParagraphFormatInfo.Format;

            var paraSegment = new RtfParagraph(start, range.GetParagraphNumber(), paraFormat,
                start == CurrentParagraphFormatInfo.StartIndex);
            return paraSegment;
        }

        /// <summary>
        /// Provides information about formatting properties for current index.<br />
        /// </summary>
        /// <remarks>
        /// Because character formatting is provided exclusively by character ranges, also the current character range is reset.
        /// </remarks>
        private void ExpandCharRangeToSegmentInParagraph()
        {
            // Character formats are fetched again only when the range start has reached or passed
            // the next format change.
            bool charFormatInfoIsUpdated = !(CurrentCharFormatInfoDescribesStartOfCurrentRange());
            if (charFormatInfoIsUpdated) UpdateCharFormatInfo();

            // possibly clamp end to regard paraend CR mark
            int newEnd = CurrentParaRange.End;
            // maybe clamp end to current field end
            if (CurrentCharFormatInfo.NextStartIndex != null)
                newEnd = Math.Min(newEnd, (int)CurrentCharFormatInfo.NextStartIndex);
            CurrentRange.End = newEnd;

            // The format is read after the end is clamped, so it describes exactly the new
            // fragment.
            if (charFormatInfoIsUpdated) CurrentCharFormatInfo.Format = GetCurrentCharFormat();
        }

        private bool CurrentCharFormatInfoDescribesStartOfCurrentRange()
        {
            if (CurrentCharFormatInfo == null) return false;

            int start = CurrentRange.Start;
            int? fieldStart = CurrentCharFormatInfo.NextStartIndex;
            // A null next start compares as false here, so a region with no later change is always
            // queried again.
            return start < fieldStart;
        }

        /// <summary>
        /// Collects formatting description for the current explicit region, that is a range
        /// inside a paragraph (CurrentParaRange) with no change in character formatting inside.<br />
        /// </summary>
        private void UpdateCharFormatInfo()
        {
            int? nextDifferentCharFormatStart = null;
            CurrentRange.WithTextRangeCloneDo(clone =>
            {
                if (clone.MoveStart(TomUnit.CHARFORMAT, 1) == 1)
                    nextDifferentCharFormatStart = clone.Start;
            });

            CurrentCharFormatInfo = new CharFormatInfo(
                GetCurrentCharFormat(),
                CurrentRange.Start,
                nextDifferentCharFormatStart);
        }

        // precondition: current index at beginning of possibly newly available character format region
        private RtfCharFormat GetCurrentCharFormat()
        {
            return new RtfCharFormat(CurrentRange);
        }

        /// <summary>
        /// Returns <code>RtfSegment</code> for the next char formatting region in current paragraph. 
        /// <remarks>CurrentRange is expanded to end after field, such that the above methods retrieve field’s formatting properties.</remarks> 
        /// </summary>
        /// <returns>A basic segment (text, table, ...), or <code>null</code> if current range is empty.
        /// <seealso cref="GetNextTable()">processing lists and tables</seealso>
        /// </returns>
        private RtfBasicSegment ProcessBasicSegment(RtfTextFragment textSegment = null)
        {
            RtfBasicSegment result = null;
            if (textSegment == null) textSegment = ProcessTextFragment();
            if (textSegment == null) return null;

            // The object replacement character U+FFFC marks an embedded object at the start of the
            // fragment.
            if (textSegment.TextLength > 0 && textSegment.Text[0] == '\uFFFC')
                result = ProcessEmbeddedObjectSegment(textSegment);
            else if (textSegment.IsHidden()
                && textSegment.Text.StartsWith("HYPERLINK", false, CultureInfo.InvariantCulture))
            {
                return ProcessHyperLink(textSegment);
            }

            return result ?? textSegment;
        }

        private RtfBasicSegment ProcessHyperLink(RtfTextFragment textSegment)
        {
            var textFragments = new List<RtfTextFragment>();
            var currentFragment = textSegment;
            while (true)
            {
                textFragments.Add(currentFragment);
                if (CurrentRange.IsEmpty())
                {
                    currentFragment = null;
                    break;
                }
                currentFragment = ProcessTextFragment();
                // Collection stops at the first visible fragment or at the end of the paragraph
                // range.
                if (currentFragment == null || !currentFragment.IsHidden())
                {
                    break;
                }
            }
            var hyperLink = new RtfHyperlink(textFragments);
            // for visible hyperlinks the text to be displayed is outside field
            if (currentFragment != null && !hyperLink.HasHiddenAnchor)
            {
                hyperLink.AnchorSegment = ProcessBasicSegment(currentFragment);
                currentFragment = null;
            }
            // An unused fragment is queued so the next text fragment request returns it before
            // reading the range.
            if (currentFragment != null) PendingTextFragments.Enqueue(currentFragment);
            return hyperLink;
        }

        /// <summary>
        /// Queue created when document field breaks mid-text due to formatting changes.
        /// </summary>
        private Queue<RtfTextFragment> PendingTextFragments = new Queue<RtfTextFragment>();

        /// <summary>
        /// Precondition: <code>CurrentFormatRange.Start</code> points at beginning of next basic text segment.
        /// <remarks>
        /// The return value <code>TextRange.End</code> becomes <code>CurrentFormatRange.End</code>.<br />
        /// Hence, there must occur a formatting change at exactly this end. N.b. CharRegions stay constant with Word complex field codes.
        /// </remarks>
        /// </summary>
        private RtfTextFragment ProcessTextFragment()
        {
            // Queued fragments take priority, so no text is lost or read twice after a hyperlink.
            if (PendingTextFragments.Count > 0) return PendingTextFragments.Dequeue();

            var range = CurrentRange;
            RtfTextFragment result = new RtfTextFragment(range.Start, range.End, range.Text)
            { Format = CurrentCharFormatInfo.Format };
            MoveCharRangeToNextSegmentInParagraph();
            return result;
        }

        private void MoveCharRangeToNextSegmentInParagraph()
        {
            int oldEnd = CurrentRange.End;
            // When the character range already reaches the paragraph end, both ends are set one
            // before it; the next paragraph step then starts from inside the paragraph mark rather
            // than past it.
            if (oldEnd == CurrentParaRange.End)
            {
                // advance beyond current paragraph
                // yes, -1 twice is intended. Reason for this is that an empty range works in 
                // ITextRange::GetChar() as if it were 1 character longer - with one exception: empty paragraphs
                CurrentRange.End = oldEnd - 1;
                CurrentRange.Start = oldEnd - 1;
            }
            else // moves beyond start of next or advances to end of same paragraph
            {
                CurrentRange.CollapseToEnd();
                ExpandCharRangeToSegmentInParagraph();
            }
        }

        /// <summary>
        /// Tries to transform some specially marked text inside a rich document into an rtf embedded object segment.
        /// The integrety of working with RichEdit control might brake: because in case of success, the native control views the segment as a single text character (turning out as something like argh in most fonts, including the default one), whereas RtfEmbeddedObject and ExtractedText views it as three native characters.
        /// At least the rtf written by RtfDocument is broken though. So don’t work with both interfaces at the same time.
        /// <remarks>This function relys on the support of the RichText control. The rtf specification comes into play only when writing an extracted object / saving the file.</remarks>
        /// <seealso cref="RtfEmbeddedObject.ContainsPDFObject">The function whith tests for the embedded objects</seealso>
        /// <seealso cref="RtfEmbeddedObject"/>
        /// <seealso cref="RtfSegment.Text">Handling of embedded objects is deactivated by default</seealso>
        /// </summary>
        /// <param name="textFragment">Provides CR linecount</param>
        private RtfBasicSegment ProcessEmbeddedObjectSegment(RtfTextFragment textFragment)
        {
            var embeddedObject = new RtfEmbeddedObject(textFragment);
            int scaleFactor = ImageScaleFactor;
            Size originalSize;
            FileInfo imageFile = RichEdit.RenderBitmapForObject(textFragment.OriginalStartIndex, scaleFactor, out originalSize,
                                                 ImageTempDir);
            // When no image can be rendered, the object character becomes a single space and stays
            // plain text.
            if (imageFile == null)
            {
                textFragment.Text = " ";
                return textFragment;
            }
            embeddedObject.ImageFile = imageFile;
            embeddedObject.ScaleFactor = scaleFactor;
            embeddedObject.OriginalSize = originalSize;
            // Registered resources are released through the document, for example when loading is
            // cancelled.
            Document.RegisterSegmentsWithExternalResource(embeddedObject);
            return embeddedObject;
        }

        /// <summary>
        /// Second phase of creating an RtfDocument. Builds nested tables and lists <br />
        /// after firstpass built a a composition of RtfParagraph and contained RtfBasicSegment.
        /// To be historically correct one would have to implement EmbeddedObjects similarly.
        /// </summary>
        void UpgradeBasicSegments()
        {
            // Lists are detected in a full pass before tables, each pass starting from the
            // beginning of the document.
            InitializeCurrentMainSegmentIterator();
            while (CurrentMainSegmentIterator.HasCurrentSegment)
            {
                if (Canceled) return;
                UpdateStatus();
                // Every DetectList call advances the iterator by at least one segment, so the loop
                // ends.
                DetectList();
            }

            InitializeCurrentMainSegmentIterator();
            while (CurrentMainSegmentIterator.HasCurrentSegment)
            {
                if (Canceled) return;
                UpdateStatus();
                // DetectTable either replaces a table run or moves on by one segment.
                DetectTable();
            }
        }
        #endregion
    }
}
