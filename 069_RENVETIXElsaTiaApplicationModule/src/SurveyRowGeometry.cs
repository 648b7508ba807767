using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// A pure lookup GEOMETRY. Everything a scroll or a push needs to know about where a
    /// row lives is keyed to what the row IS, never to where it sits.
    ///
    /// Normal: DataGrid.Items is the live DataView's list, so the focused item is a DataRowView.
    /// Transposed: the items are the row identities themselves, not wrappers around them.
    ///
    /// The orientation lives on the INSTANCE (set by Rebuild), not as a static.
    ///
    /// Geometry goes through the column itself (DataGridColumnHeader.Column, DataGridCell.Column)
    /// and never through the on-screen column index. The key<->column maps are pure data, built
    /// once per Rebuild; the presenters are looked up once and kept until Clear.
    /// </summary>
    internal sealed class SurveyRowGeometry
    {
        /// <summary>
        /// The size of the anchor rect handed out by TryGetCellAnchorRect.
        /// </summary>
        private const double AnchorExtent = 2;

        /// <summary>
        /// Kept for the whole life of the geometry; Clear never drops it, only the cached
        /// presenters below.
        /// </summary>
        private readonly DataGrid _grid;

        private SurveyOrientation _orientation;

        /// <summary>
        /// Identity to row key. In Normal the identity is the DataRow behind a DataRowView, in
        /// Transposed it is the grid item itself.
        /// </summary>
        private readonly Dictionary<object, int> _rowKeyByIdentity = new Dictionary<object, int>();
        /// <summary>
        /// Indexed by row key; a slot stays null when its identity was null, and lookups of that
        /// key then return null.
        /// </summary>
        private object[] _identityByRowKey = Array.Empty<object>();

        /// <summary>In grid column order: Items[columnKey] is the cell in grid column columnKey.</summary>
        private DataGridColumn[] _columnByColumnKey = Array.Empty<DataGridColumn>();
        /// <summary>
        /// Inverse of _columnByColumnKey; null columns have no entry, so TryGetColumnKey fails for
        /// them.
        /// </summary>
        private readonly Dictionary<DataGridColumn, int> _columnKeyByColumn = new Dictionary<DataGridColumn, int>();

        /// <summary>
        /// Found by a visual-tree walk on first use and cached until Clear, so a rebuilt template
        /// needs a Clear before the new presenters are seen.
        /// </summary>
        private DataGridRowsPresenter _rowsPresenter;
        private DataGridColumnHeadersPresenter _columnHeadersPresenter;
        private ScrollContentPresenter _scrollContentPresenter;

        internal SurveyRowGeometry(DataGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Clears first, so nothing from a previous layout or orientation survives. A null column
        /// array maps no columns.
        /// </summary>
        internal void Rebuild(SurveyOrientation orientation, IReadOnlyList<object> rowIdentitiesByRowKey, DataGridColumn[] columnsByColumnKey)
        {
            Clear();
            _orientation = orientation;

            _columnByColumnKey = columnsByColumnKey ?? Array.Empty<DataGridColumn>();

            for (int columnKey = 0; columnKey < _columnByColumnKey.Length; columnKey++)
            {
                DataGridColumn column = _columnByColumnKey[columnKey];
                if (column != null)
                {
                    // With a duplicate column the last key wins, so the inverse lookup gives the
                    // highest column key.
                    _columnKeyByColumn[column] = columnKey;
                }
            }

            // Without row identities only the columns are mapped, and every row lookup misses.
            if (rowIdentitiesByRowKey == null)
            {
                return;
            }

            // Sized to the full count so row keys keep their positions even when some identities
            // are null.
            _identityByRowKey = new object[rowIdentitiesByRowKey.Count];

            for (int rowKey = 0; rowKey < rowIdentitiesByRowKey.Count; rowKey++)
            {
                object identity = rowIdentitiesByRowKey[rowKey];
                if (identity != null)
                {
                    _identityByRowKey[rowKey] = identity;
                    // With a duplicate identity the later row key wins in this map, while both
                    // slots of _identityByRowKey still hold it.
                    _rowKeyByIdentity[identity] = rowKey;
                }
            }
        }

        internal void Clear()
        {
            // Reset to Normal so a cleared geometry never reads items as transposed identities.
            _orientation = SurveyOrientation.Normal;
            _rowKeyByIdentity.Clear();
            _identityByRowKey = Array.Empty<object>();
            _columnByColumnKey = Array.Empty<DataGridColumn>();
            _columnKeyByColumn.Clear();
            _rowsPresenter = null;
            _columnHeadersPresenter = null;
            _scrollContentPresenter = null;
        }

        internal object GetItem(SurveyLocation location)
        {
            if (location == null)
            {
                return null;
            }

            // Null when the row key is out of range, its identity is null, or in Normal no current
            // item wraps that row.
            return FindItemForRowKey(SurveyOrientationMap.GetRowKey(_orientation, location));
        }

        internal double GetColumnHeaderHeight()
        {
            // 0 until the header presenter exists in the visual tree.
            return GetColumnHeadersPresenter()?.ActualHeight ?? 0;
        }

        private DataGridColumnHeadersPresenter GetColumnHeadersPresenter()
        {
            if (_columnHeadersPresenter == null)
            {
                _columnHeadersPresenter = FindVisualChild<DataGridColumnHeadersPresenter>(_grid);
            }

            return _columnHeadersPresenter;
        }

        /// <summary>
        /// The rendered header of <paramref name="column"/>. A header is a DataGridColumnHeader in the
        /// presenter's ITEM container generator (not a visual child), and it carries the column it
        /// renders (DataGridColumnHeader.Column), so the match is by column regardless of where the
        /// header has since been dragged to. The indexed read comes first; the scan catches a header
        /// that has moved.
        /// </summary>
        internal DataGridColumnHeader GetColumnHeader(DataGridColumn column)
        {
            if (column == null)
            {
                return null;
            }

            DataGridColumnHeadersPresenter presenter = GetColumnHeadersPresenter();
            if (presenter == null)
            {
                return null;
            }

            var generator = presenter.ItemContainerGenerator;
            // Index in the Columns collection; the fast path only when that still matches the
            // header container at the same index.
            int index = _grid.Columns.IndexOf(column);

            // The Column check rejects a container at that index that now renders another column
            // after a drag.
            if (index >= 0 && generator.ContainerFromIndex(index) is DataGridColumnHeader header && header.Column == column)
            {
                return header;
            }

            // Only generated containers are matched; a header with no container yet is not found.
            for (int i = 0; i < presenter.Items.Count; i++)
            {
                if (generator.ContainerFromIndex(i) is DataGridColumnHeader rendered && rendered.Column == column)
                {
                    return rendered;
                }
            }

            return null;
        }

        internal ScrollContentPresenter GetScrollContentPresenter()
        {
            if (_scrollContentPresenter == null)
            {
                _scrollContentPresenter = FindVisualChild<ScrollContentPresenter>(_grid);
            }

            return _scrollContentPresenter;
        }

        /// <summary>
        /// A fresh snapshot each call, since virtualization realises and recycles rows as the grid
        /// scrolls. The rows presenter is cached once found.
        /// </summary>
        internal RealisedRows GetRealisedRows()
        {
            var rowsByKey = new Dictionary<int, DataGridRow>();

            if (_rowsPresenter == null)
            {
                _rowsPresenter = FindVisualChild<DataGridRowsPresenter>(_grid);
            }

            if (_rowsPresenter != null)
            {
                foreach (UIElement child in _rowsPresenter.Children)
                {
                    // Rows whose item has no row key, such as a placeholder row, are left out.
                    if (child is DataGridRow row && TryGetRowKey(row.Item, out int rowKey))
                    {
                        rowsByKey[rowKey] = row;
                    }
                }
            }

            return new RealisedRows(this, rowsByKey);
        }

        internal DataGridColumn GetColumn(SurveyLocation location)
        {
            if (location == null)
            {
                return null;
            }

            int columnKey = SurveyOrientationMap.GetColumnKey(_orientation, location);
            // Out-of-range keys give null rather than throwing.
            return columnKey >= 0 && columnKey < _columnByColumnKey.Length
                ? _columnByColumnKey[columnKey]
                : null;
        }

        internal bool TryGetColumnKey(DataGridColumn column, out int columnKey)
        {
            columnKey = -1;
            return column != null && _columnKeyByColumn.TryGetValue(column, out columnKey);
        }

        internal bool TryGetAddress(DataGridCell cell, out int participantIndex, out int questionIndex)
        {
            participantIndex = -1;
            questionIndex = -1;

            if (cell == null)
            {
                return false;
            }

            // Geometry goes through the column, not the on-screen index (see class comment).
            if (!TryGetColumnKey(cell.Column, out int columnKey))
            {
                return false;
            }

            DataGridRow row = DataGridRow.GetRowContainingElement(cell);
            if (row == null || !TryGetRowKey(row.Item, out int rowKey))
            {
                return false;
            }

            // The orientation decides which of rowKey and columnKey becomes the participant and
            // which the question.
            SurveyOrientationMap.ToAddress(_orientation, rowKey, columnKey, out participantIndex, out questionIndex);
            return true;
        }

        private bool TryGetRowKey(object item, out int rowKey)
        {
            rowKey = -1;

            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    // Normal items are DataRowViews and are matched through their Row, because the
                    // view wrapper is not the stored identity.
                    return item is DataRowView rowView
                        && rowView.Row != null
                        && _rowKeyByIdentity.TryGetValue(rowView.Row, out rowKey);

                case SurveyOrientation.Transposed:
                    return item != null && _rowKeyByIdentity.TryGetValue(item, out rowKey);

                default:
                    // Any orientation beyond these two throws rather than guessing a key.
                    throw new NotSupportedException();
            }
        }

        private object FindItemForRowKey(int rowKey)
        {
            if (rowKey < 0 || rowKey >= _identityByRowKey.Length)
            {
                return null;
            }

            object identity = _identityByRowKey[rowKey];
            if (identity == null)
            {
                return null;
            }

            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    // Linear scan of Items for the DataRowView of the row. Transposed skips the scan
                    // entirely: its items ARE the identities.
                    foreach (object item in _grid.Items)
                    {
                        // Matched by reference on the DataRow. With N items this costs O(N) per
                        // lookup.
                        if (item is DataRowView rowView && ReferenceEquals(rowView.Row, identity))
                        {
                            return item;
                        }
                    }

                    return null;

                case SurveyOrientation.Transposed:
                    return identity;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The extent of a text range in one cell, converted into document space (offsets added,
        /// zoom divided out).
        ///
        /// A laid-out TextBox gives the extent of the characters; otherwise a laid-out TextBlock gives
        /// its displayed extent; otherwise the whole cell is used.
        /// </summary>
        internal static bool TryGetTextExtent(DataGridCell cell, int firstIndex, int lastIndex, UIElement reference, double gridHorizontalOffset, double gridVerticalOffset, double zoomFactor, out Point documentStart, out Point documentEnd, out SurveyCellExtentSource source)
        {
            documentStart = default;
            documentEnd = default;
            source = SurveyCellExtentSource.WholeCell;

            // A zero or negative zoom would divide by zero or flip the result, so it is refused.
            if (cell == null || reference == null || zoomFactor <= 0)
            {
                return false;
            }

            // Not measured yet.
            if (cell.ActualHeight <= 0)
            {
                return false;
            }

            if (!TryGetCellRelativeExtent(cell, firstIndex, lastIndex, reference, out Point start, out Point end, out source))
            {
                return false;
            }

            documentStart = ToDocumentPoint(start, gridHorizontalOffset, gridVerticalOffset, zoomFactor);
            documentEnd = ToDocumentPoint(end, gridHorizontalOffset, gridVerticalOffset, zoomFactor);

            // False for a zero-height extent, so callers never get a flat range.
            return documentEnd.Y > documentStart.Y;
        }

        /// <summary>
        /// A small anchor rect at the top-right corner of the cell, in document space.
        /// </summary>
        internal static bool TryGetCellAnchorRect(DataGridCell cell, UIElement reference, double gridVerticalOffset, double gridHorizontalOffset, double zoomFactor, out Rect anchor)
        {
            anchor = Rect.Empty;
            if (cell == null || reference == null || zoomFactor <= 0)
            {
                return false;
            }

            if (cell.ActualHeight <= 0 || cell.ActualWidth <= 0)
            {
                return false;
            }

            // The top-right corner of the cell.
            Point cellTopRight = cell.TranslatePoint(new Point(cell.ActualWidth, 0), reference);
            anchor = new Rect((cellTopRight.X + gridHorizontalOffset) / zoomFactor, (cellTopRight.Y + gridVerticalOffset) / zoomFactor, AnchorExtent, AnchorExtent);

            return true;
        }

        internal static Point ToDocumentPoint(Point point, double gridHorizontalOffset, double gridVerticalOffset, double zoomFactor)
        {
            return new Point((point.X + gridHorizontalOffset) / zoomFactor, (point.Y + gridVerticalOffset) / zoomFactor);
        }

        internal static Point FromDocumentPoint(Point documentPoint, double gridHorizontalOffset, double gridVerticalOffset, double zoomFactor)
        {
            return new Point(documentPoint.X * zoomFactor - gridHorizontalOffset, documentPoint.Y * zoomFactor - gridVerticalOffset);
        }

        /// <param name="reference">Coordinate space of the result.</param>
        private static bool TryGetCellRelativeExtent(DataGridCell cell, int firstIndex, int lastIndex, UIElement reference, out Point start, out Point end, out SurveyCellExtentSource source)
        {
            start = default;
            end = default;
            source = SurveyCellExtentSource.WholeCell;

            if (cell.Content is TextBox textBox && textBox.IsArrangeValid && textBox.Text.Length > 0)
            {
                int textLength = textBox.Text.Length;
                // Clamped into the text. Example: length 5 and firstIndex 9 give 4.
                int safeStart = Math.Max(0, Math.Min(firstIndex, textLength - 1));
                // lastIndex is exclusive, so its last character is lastIndex - 1, never before
                // safeStart. Example: 2..5 over length 5 gives 2..4.
                int safeEnd = Math.Max(safeStart, Math.Min(lastIndex - 1, textLength - 1));

                Rect startRect = textBox.GetRectFromCharacterIndex(safeStart);
                // The trailing edge of the last character, so the extent covers it fully.
                Rect endRect = textBox.GetRectFromCharacterIndex(safeEnd, true);
                if (!startRect.IsEmpty && !endRect.IsEmpty)
                {
                    start = textBox.TranslatePoint(new Point(startRect.X, startRect.Top), reference);
                    end = textBox.TranslatePoint(new Point(endRect.X, endRect.Bottom), reference);

                    // A zero-height rect falls through to the TextBlock and then the whole-cell
                    // fallbacks.
                    if (end.Y > start.Y)
                    {
                        source = SurveyCellExtentSource.TextRange;
                        return true;
                    }
                }
            }

            if (cell.Content is TextBlock textBlock && textBlock.IsArrangeValid && textBlock.DesiredSize.Height > 0)
            {
                // The displayed text, clamped to the cell.
                double textBlockHeight = Math.Min(textBlock.DesiredSize.Height, cell.ActualHeight);
                start = textBlock.TranslatePoint(new Point(0, 0), reference);
                // Width and height are both clamped to the cell, so text wider than the cell does
                // not reach past it.
                end = new Point(start.X + Math.Min(textBlock.DesiredSize.Width, cell.ActualWidth), start.Y + textBlockHeight);

                if (end.Y > start.Y)
                {
                    source = SurveyCellExtentSource.TextBlockExtent;
                    return true;
                }
            }

            // The last fallback always succeeds, with source still WholeCell.
            start = cell.TranslatePoint(new Point(0, 0), reference);
            end = new Point(start.X + cell.ActualWidth, start.Y + cell.ActualHeight);

            return true;
        }

        /// <summary>
        /// A point → caret offset inside a laid-out TextBox.
        /// </summary>
        internal static bool TryGetCaretIndexFromPoint(TextBox textBox, Point point, UIElement reference, out int caretIndex)
        {
            caretIndex = 0;
            if (textBox == null || reference == null || !textBox.IsArrangeValid)
            {
                return false;
            }

            int length = textBox.Text?.Length ?? 0;
            if (length == 0)
            {
                // Empty text gives caret 0 with success.
                return true;
            }

            Point inTextBox = reference.TranslatePoint(point, textBox);
            int index = textBox.GetCharacterIndexFromPoint(inTextBox, true);
            if (index < 0)
            {
                return false;
            }

            // A point past the middle of the character puts the caret after it.
            Rect caretRect = textBox.GetRectFromCharacterIndex(index);
            Rect trailingEdgeRect = textBox.GetRectFromCharacterIndex(index, true);

            // The midpoint of the leading and trailing edges decides it. Example: edges at 10 and
            // 18, X = 15 gives index + 1.
            if (!caretRect.IsEmpty && !trailingEdgeRect.IsEmpty && inTextBox.X >= (caretRect.X + trailingEdgeRect.X)/2)
                index = index + 1;

            // Clamped to 0..length, since index + 1 can pass the end.
            caretIndex = Math.Max(0, Math.Min(index, length));
            return true;
        }

        /// <summary>
        /// Every realised cell of a row, taken from the row's cells presenter.
        /// </summary>
        internal static IEnumerable<DataGridCell> GetRealisedCells(DataGridRow row)
        {
            return row != null ? BuildCellIndex(row).Values : Array.Empty<DataGridCell>();
        }

        private static Dictionary<DataGridColumn, DataGridCell> BuildCellIndex(DataGridRow row)
        {
            Dictionary<DataGridColumn, DataGridCell> index = new Dictionary<DataGridColumn, DataGridCell>();

            // Only the first cells presenter found depth-first is used.
            DataGridCellsPresenter presenter = FindVisualChild<DataGridCellsPresenter>(row);
            if (presenter == null)
            {
                return index;
            }

            for (int i = 0; i < presenter.Items.Count; i++)
            {
                if (presenter.ItemContainerGenerator.ContainerFromIndex(i) is DataGridCell cell && cell.Column != null)
                {
                    index[cell.Column] = cell;
                }
            }

            return index;
        }

        /// <summary>
        /// Depth-first, first match in child order; returns the parent's descendant only, never the
        /// parent itself.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            int childCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is T match)
                {
                    return match;
                }

                T descendantMatch = FindVisualChild<T>(child);
                if (descendantMatch != null)
                {
                    return descendantMatch;
                }
            }

            return null;
        }

        /// <summary>
        /// The rows that are actually RENDERED (the virtualizing panel's children), keyed by row key.
        /// </summary>
        internal sealed class RealisedRows
        {
            private readonly SurveyRowGeometry _geometry;
            private readonly Dictionary<int, DataGridRow> _rowsByKey;

            /// <summary>
            /// Per-row cell index, keyed by column and built on first use. Dies with this snapshot.
            /// </summary>
            private readonly Dictionary<DataGridRow, Dictionary<DataGridColumn, DataGridCell>> _cellIndexByRow = new Dictionary<DataGridRow, Dictionary<DataGridColumn, DataGridCell>>();

            internal RealisedRows(SurveyRowGeometry geometry, Dictionary<int, DataGridRow> rowsByKey)
            {
                _geometry = geometry;
                _rowsByKey = rowsByKey;
            }

            internal bool TryGetRow(SurveyLocation location, out DataGridRow row)
            {
                row = null;

                if (location == null)
                {
                    return false;
                }

                // Uses the geometry's current orientation, so a Rebuild after this snapshot was
                // taken can map keys differently.
                int rowKey = SurveyOrientationMap.GetRowKey(_geometry._orientation, location);

                return _rowsByKey.TryGetValue(rowKey, out row);
            }

            internal bool TryGetCell(SurveyLocation location, out DataGridCell cell)
            {
                cell = null;

                if (!TryGetRow(location, out DataGridRow row))
                {
                    return false;
                }

                // The cell is found through its COLUMN, in whatever on-screen position the column
                // currently occupies, never through its ViewGrid column index.
                DataGridColumn column = _geometry.GetColumn(location);

                // Null when the location's column key is out of range or the cell is not realised.
                return column != null && GetCellIndex(row).TryGetValue(column, out cell);
            }

            /// <summary>
            /// The TextBox of a realised cell, or null.
            /// </summary>
            internal TextBox GetTextBox(SurveyLocation location)
            {
                return TryGetCell(location, out DataGridCell cell) ? cell.Content as TextBox : null;
            }

            internal IEnumerable<DataGridRow> Rows => _rowsByKey.Values;

            internal bool TryGetCell(DataGridRow row, DataGridColumn column, out DataGridCell cell)
            {
                cell = null;

                return row != null && column != null && GetCellIndex(row).TryGetValue(column, out cell);
            }

            /// <summary>
            /// The number of realised rows and the sum of their actual heights.
            /// </summary>
            internal void GetHeightFootprint(out int count, out double heightSum)
            {
                count = _rowsByKey.Count;
                heightSum = 0;

                foreach (DataGridRow row in _rowsByKey.Values)
                {
                    heightSum += row.ActualHeight;
                }
            }

            private Dictionary<DataGridColumn, DataGridCell> GetCellIndex(DataGridRow row)
            {
                // Built once per row; cells realised after that within the same snapshot are not
                // seen.
                if (!_cellIndexByRow.TryGetValue(row, out Dictionary<DataGridColumn, DataGridCell> index))
                {
                    index = BuildCellIndex(row);
                    _cellIndexByRow[row] = index;
                }

                return index;
            }

        }
    }
}
