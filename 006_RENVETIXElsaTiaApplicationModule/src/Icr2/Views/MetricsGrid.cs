/*
 * A panel that places children in a grid, using Grid.Row, Grid.Column and the span attached
 * values. Column widths are shares of the relative weights in ColumnWidths, and rows exist only
 * where some child sits. MeasureOverride builds column, row and cell tables, merges unused row
 * numbers away, measures each child in its slot, and grows row heights and column desired widths
 * from the results. It stores these tables in fields, and ArrangeOverride uses them, so arrange
 * depends on the measure pass before it. During arrange, no column grows wider than its desired
 * width, and rows are cut at the final height.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System;
using System.Linq;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    internal class MetricsGrid : Panel
    {
        /// <summary>
        /// Changing the weights remeasures, rearranges and rerenders the panel. Coercion guarantees
        /// that every stored weight is positive.
        /// </summary>
        public static readonly DependencyProperty ColumnWidthsProperty = DependencyProperty.Register(
            "ColumnWidths", typeof(double[]), typeof(MetricsGrid),
            new FrameworkPropertyMetadata(Array.Empty<double>(),
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender,
                default, CoerceColumnWidths));

        /// <summary>
        /// Lets XAML set a list such as "1, 2, 1" or a single number.
        /// </summary>
        [TypeConverter(typeof(ColumnWidthsConverter))]
        public double[] ColumnWidths
        {
            get => (double[])GetValue(ColumnWidthsProperty);
            set => SetValue(ColumnWidthsProperty, value);
        }

        /// <summary>
        /// A null value becomes an empty array. Any weight of zero or less is dropped, so {1, 0,
        /// -2, 3} becomes {1, 3}. An array that is already valid is returned as the same instance.
        /// </summary>
        private static object? CoerceColumnWidths(DependencyObject d, object? baseValue)
        {
            double[]? ws = (double[]?)baseValue;

            if (ws == null)
            {
                return Array.Empty<double>();
            }

            if (ws.Any(e => e <= 0.0d))
            {
                return ws.Where(e => e > 0.0d).ToArray();
            }

            return ws;
        }

        /// <summary>
        /// These hold the results of the last measure pass for ArrangeOverride. Cells is indexed in
        /// parallel with InternalChildren, with a null entry for each null child.
        /// </summary>
        private ColumnInfo[]? Columns;
        private CellInfo?[]? Cells;
        private double[]? Rows;

        protected override Size MeasureOverride(Size availableSize)
        {
            // Clearing the tables first means that an early return leaves arrange with nothing to
            // place.
            Columns = null;
            Rows = null;
            Cells = null;

            double totalRelativeWidth = ColumnWidths.Sum();

            if (ColumnWidths.Length == 0 || totalRelativeWidth <= 0.0d)
            {
                return new Size(0.0d, 0.0d);
            }

            // Each column's ConstrainedWidth is its share of the available width. For example,
            // weights {1, 3} at a width of 400 give 100 and 300.
            var columns = ColumnWidths.Select(rw => new ColumnInfo(rw, availableSize.Width * rw / totalRelativeWidth)).ToArray();
            var cells = new CellInfo?[InternalChildren.Count];
            // Maps every Grid row that some child occupies to a compact index. The value -1 is
            // only a placeholder until the rows are numbered.
            var rowNumbers = new Dictionary<int, int>();

            for (int j = 0, n = InternalChildren.Count; j < n; j++)
            {
                var child = InternalChildren[j];

                if (child != null)
                {
                    CellInfo cell = cells[j] = new CellInfo();
                    // The row is limited with AtLeast(0).AtMost(1000) and the row span with
                    // AtLeast(1).AtMost(100). Column and column span are limited only by
                    // ConstrainColumns.
                    cell.Row = Grid.GetRow(child).AtLeast(0).AtMost(1000);
                    cell.Column = Grid.GetColumn(child);
                    cell.RowSpan = Grid.GetRowSpan(child).AtLeast(1).AtMost(100);
                    cell.ColumnSpan = Grid.GetColumnSpan(child);
                    cell.ConstrainColumns(columns.Length);

                    // Every row that the cell spans is recorded, so the rows of a span stay next
                    // to each other after renumbering.
                    for (int m = 0; m < cell.RowSpan; m++)
                    {
                        rowNumbers[cell.Row + m] = -1;
                    }
                }
            }

            int rowCount = 0;

            // Numbers the used rows in order. Used rows {2, 3, 7} become 0, 1 and 2, so empty Grid
            // rows take no space.
            foreach (int r in rowNumbers.Keys.OrderBy(r => r))
            {
                rowNumbers[r] = rowCount++;
            }

            foreach (CellInfo cell in cells.ExceptNulls())
            {
                // Only the start row needs remapping. The span's rows were all recorded and are
                // consecutive, so Row + RowSpan still lands on the right compact rows.
                cell.Row = rowNumbers[cell.Row];
            }

            double[] rowHeights = new double[rowCount];

            for (int j = 0; j < cells.Length; j++)
            {
                CellInfo? cell = cells[j];

                if (cell != null)
                {
                    // The child may use the constrained widths of all the columns it spans.
                    double maxWidth = columns.Skip(cell.Column).Take(cell.ColumnSpan).Sum(col => col.ConstrainedWidth);
                    // Each row gets an equal share of the available height. With a height of 300
                    // and 3 rows, a span of 2 allows 200.
                    double maxHeight = availableSize.Height * cell.RowSpan / rowCount;

                    var child = InternalChildren[j];
                    child.Measure(new Size(maxWidth, maxHeight));

                    Size m = child.DesiredSize;
                    // The desired height is split evenly over the spanned rows, and each row keeps
                    // the largest share any cell gave it.
                    double heightPerRow = m.Height / cell.RowSpan;

                    for (int i = 0; i < cell.RowSpan; i++)
                    {
                        rowHeights[cell.Row + i] = Math.Max(rowHeights[cell.Row + i], heightPerRow);
                    }

                    double totalRelativeWidthOfSpannedColumns = columns.Skip(cell.Column).Take(cell.ColumnSpan).Sum(col => col.RelativeWidth);

                    for (int i = 0; i < cell.ColumnSpan; i++)
                    {
                        // This is the desired width per unit of weight, not per column. A child
                        // that wants 120 across weights 1 and 2 gives 40 per unit, and
                        // SetDesiredWidth turns that into 40 and 80.
                        double widthPerColumn = m.Width / totalRelativeWidthOfSpannedColumns;
                        columns[cell.Column + i].SetDesiredWidth(widthPerColumn);
                    }
                }
            }

            // Takes the largest width per unit over all columns and raises every column to it, so
            // desired widths keep the weight proportions. For weights {1, 2} with desired widths
            // {50, 60}, the ratios are 50 and 30. The result is desired widths {50, 100} and a
            // total width of 150.
            double maxRelativeWidthToDesiredWidthRatio = columns.Max(c => c.DesiredWidth / c.RelativeWidth);

            foreach (ColumnInfo c in columns)
            {
                c.SetDesiredWidth(maxRelativeWidthToDesiredWidthRatio);
            }

            double width = maxRelativeWidthToDesiredWidthRatio * totalRelativeWidth;
            // The desired height is the sum of the tallest per-row share in each row.
            double height = rowHeights.Sum();

            Columns = columns;
            Rows = rowHeights;
            Cells = cells;

            return new Size(width, height);
        }

        /// <summary>
        /// Per column, this stores its weight, its measure-time share of the available width, and a
        /// desired width that only grows.
        /// </summary>
        private class ColumnInfo
        {
            public readonly double RelativeWidth;
            public readonly double ConstrainedWidth;
            public double DesiredWidth;

            public ColumnInfo(double relativeWidth, double constrainedWidth)
            {
                RelativeWidth = relativeWidth;
                ConstrainedWidth = constrainedWidth;
            }

            /// <summary>
            /// Takes a width per unit of weight and multiplies it by this column's weight. It only
            /// ever raises DesiredWidth, which starts at zero.
            /// </summary>
            public void SetDesiredWidth(double oneDesiredWidth)
            {
                double w = oneDesiredWidth * RelativeWidth;

                if (w > DesiredWidth)
                {
                    DesiredWidth = w;
                }
            }

            public override string ToString()
            {
                return $"{GetType().Name} {RelativeWidth}* - {DesiredWidth} max {ConstrainedWidth}".NlsNeutral();
            }
        }

        /// <summary>
        /// Describes where one child is placed. After measure, Row is the compact row index, not
        /// the Grid.Row value.
        /// </summary>
        private class CellInfo
        {
            public int Row;
            public int Column;
            public int RowSpan;
            public int ColumnSpan;

            /// <summary>
            /// A column past the end moves to the last column, and the span is trimmed to fit. With
            /// 3 columns, Column 5 and span 2 become Column 2 and span 1. MeasureOverride calls
            /// this only when at least one column exists.
            /// </summary>
            public void ConstrainColumns(int columnCount)
            {
                if (Column >= columnCount)
                {
                    Column = columnCount - 1;
                }

                if (Column + ColumnSpan > columnCount)
                {
                    ColumnSpan = columnCount - Column;
                }
            }

            public override string ToString()
            {
                return $"{GetType().Name} {Column}⨯{Row} - {Column + ColumnSpan - 1}⨯{Row + RowSpan - 1}".NlsNeutral();
            }
        }

        /// <summary>
        /// Converts from numeric types and strings to a weight array, and converts only back to a
        /// string.
        /// </summary>
        private class ColumnWidthsConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
            {
                switch (Type.GetTypeCode(sourceType))
                {
                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                    case TypeCode.Single:
                    case TypeCode.Double:
                    case TypeCode.Decimal:
                    case TypeCode.String:
                        return true;
                }

                return false;
            }

            public override bool CanConvertTo(ITypeDescriptorContext? context, Type? destinationType)
            {
                if (destinationType == typeof(string))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// A single number becomes a one-element array, and null throws through
            /// GetConvertFromException.
            /// </summary>
            public override object? ConvertFrom(ITypeDescriptorContext? context, System.Globalization.CultureInfo? culture, object? value)
            {
                if (value != null)
                {
                    if (value is string s)
                    {
                        return FromString(s, culture);
                    }

                    if (value is double d)
                    {
                        return new[] { d };
                    }

                    return new[] { Convert.ToDouble(value, culture) };
                }

                throw GetConvertFromException(value);
            }

            private static double[] FromString(string s, System.Globalization.CultureInfo? cultureInfo)
            {
                // Empty pieces are skipped, so "1, 2,,3" gives {1, 2, 3}. Pieces are split on
                // commas before parsing, so a culture that uses a comma as its decimal sign cannot
                // write fractional weights.
                return s.Split(',').Select(e => e.Trim()).Where(e => e.Length > 0).Select(e => Convert.ToDouble(e, cultureInfo)).ToArray();
            }

            public override object? ConvertTo(ITypeDescriptorContext? context, System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
            {
                Contract.RequiresNotNull(value, nameof(value));
                Contract.RequiresNotNull(destinationType, nameof(destinationType));
                // Only a double[] can be converted, and only to a string joined with ", ".
                Contract.RequiresType<object, double[]>(value!, nameof(value));

                var widths = (double[])value!;

                if (destinationType == typeof(string))
                {
                    return ToString(widths, culture);
                }

                throw new ArgumentException();
            }

            private static string ToString(double[] widths, System.Globalization.CultureInfo? cultureInfo)
            {
                return string.Join(", ", widths.Select(e => Convert.ToString(e, cultureInfo)));
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Nothing is placed unless the last measure pass produced columns, rows and cells.
            if (Columns == null || Rows == null || Cells == null)
            {
                return new Size();
            }

            if (Columns.Length == 0 || Rows.Length == 0 || Cells.Length == 0)
            {
                return new Size();
            }

            double allocatedUnits = Columns.Sum(c => c.RelativeWidth);
            // Each column gets its weight times the unit width, capped at its DesiredWidth, so
            // extra final width is left unused. With weights {1, 3}, a final width of 400 and
            // desired widths {50, 300}, the bounds are 0, 50 and 350.
            double unitWidth = finalSize.Width / allocatedUnits;
            double[] columnBounds = new double[(Columns.Length + 1)];

            for (int i = 0; i < Columns.Length; i++)
            {
                columnBounds[i + 1] = columnBounds[i] + (Columns[i].RelativeWidth * unitWidth).AtMost(Columns[i].DesiredWidth);
            }

            double[] rowBounds = new double[Rows.Length + 1];

            for (int i = 0; i < Rows.Length; i++)
            {
                // Row bounds add up row heights but stop at the final height. Rows that fall past
                // the bottom collapse to empty slots at that edge.
                rowBounds[i + 1] = (rowBounds[i] + Rows[i]).AtMost(finalSize.Height);
            }

            for (int j = 0; j < Cells.Length; j++)
            {
                CellInfo? cell = Cells[j];
                var child = InternalChildren[j];

                if (cell != null && child != null)
                {
                    // Each slot runs from the cell's first bound to the bound just after its span,
                    // in both directions.
                    var cellTopLeft = new Point(columnBounds[cell.Column], rowBounds[cell.Row]);
                    var cellBottomRight = new Point(columnBounds[cell.Column + cell.ColumnSpan], rowBounds[cell.Row + cell.RowSpan]);
                    Rect cellSlot = new Rect(cellTopLeft, cellBottomRight);
                    child.Arrange(cellSlot);
                }
            }

            double width = columnBounds[columnBounds.Length - 1];
            // The reported size is the used column width and the row total, capped at the final
            // height.
            double height = Rows.Sum().AtMost(finalSize.Height);

            return new Size(width, height);
        }

        protected override Geometry GetLayoutClip(Size layoutSlotSize)
        {
            // Uses a fixed 2000 by 2000 clip at the origin instead of the layout slot, so children
            // can draw outside their slots up to that extent. Freezing makes the geometry
            // unmodifiable.
            Geometry clip = new RectangleGeometry(new Rect(new Size(2000.0d, 2000.0d)));
            clip.Freeze();
            return clip;
        }
    }
}
