using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// Works out how many columns and rows of a survey table fit in an available size, given fixed
    /// 150-wide columns and a measured row height. Compute replaces unusable extents with fallbacks
    /// and rounds up, so a partly visible column or row still counts. It then caps each count at
    /// the table's own size.
    /// </summary>
    internal readonly struct SurveyPreviewRegion
    {
        internal const double ColumnWidth = 150;
        internal const double CellPadding = 2;
        /// <summary>
        /// This works out to 150 - 2 * 2 = 146, the width that cell text wraps within.
        /// </summary>
        internal const double CellTextWidth = ColumnWidth - 2 * CellPadding;
        internal const double FontSize = 12;
        internal const double DefaultMinimumRowHeight = 20;
        internal const double FallbackWidth = 150;
        internal const double FallbackHeight = 200;
        internal static readonly Thickness HeaderPadding = new Thickness(4, 2, 4, 2);

        internal int ColumnCount { get; }
        internal int RowCount { get; }

        private SurveyPreviewRegion(int columnCount, int rowCount)
        {
            ColumnCount = columnCount;
            RowCount = rowCount;
        }

        /// <summary>
        /// Only a table with no columns produces an empty region.
        /// </summary>
        internal bool IsEmpty => ColumnCount == 0;

        internal static SurveyPreviewRegion Compute(Size available, int tableColumnCount, int tableRowCount, double minimumRowHeight)
        {
            if (tableColumnCount <= 0)
                return new SurveyPreviewRegion(0, 0);

            double usableWidth = UsableExtent(available.Width, ColumnWidth);
            double usableHeight = UsableExtent(available.Height, FallbackHeight);
            double usableRowHeight = UsableExtent(minimumRowHeight, DefaultMinimumRowHeight);

            // For example, a width of 400 gives ceil(400 / 150) = 3 columns, capped to 2 for a
            // two-column table. An infinite width falls back to 150, which gives 1 column.
            int columnCount = Clamp((int)Math.Ceiling(usableWidth / ColumnWidth), tableColumnCount);
            // A height of 200 with 20-high rows gives 10 rows. A table with no rows skips Clamp,
            // which would otherwise force at least 1 row.
            int rowCount = tableRowCount == 0 ? 0 : Clamp((int)Math.Ceiling(usableHeight / usableRowHeight), tableRowCount);
            return new SurveyPreviewRegion(columnCount, rowCount);
        }

        private static double UsableExtent(double extent, double fallback)
        {
            return double.IsNaN(extent) || double.IsInfinity(extent) || extent <= 0 ? fallback : extent;
        }

        /// <summary>
        /// The result is at least 1 and at most availableCount. Callers pass an availableCount of
        /// at least 1.
        /// </summary>
        private static int Clamp(int count, int availableCount)
        {
            if (count < 1)
                return 1;

            return count <= availableCount ? count : availableCount;
        }
    }
}
