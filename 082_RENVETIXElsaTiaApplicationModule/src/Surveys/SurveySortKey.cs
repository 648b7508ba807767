using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

/// <summary>
/// The sort order of survey cells: by row, then by column.
/// </summary>
public static class SurveySortKey
{
    private const int RowShift = 32;

    public static ulong ForCell(SurveyLocation location)
    {
        ArgumentNullException.ThrowIfNull(location);

        return ForCell(location.Row, location.Column);
    }

    /// <remarks>
    /// The row goes into the high half and the column into the low half. A negative position
    /// is treated as zero.
    /// </remarks>
    public static ulong ForCell(int row, int column)
    {
        // Negative positions are clamped so they cannot set the high bits when shifted.
        long atLeast0Row = MathExtensions.AtLeast(row, 0);
        ulong atLeast0Column = (ulong)MathExtensions.AtLeast(column, 0);

        // Row 2, column 5 gives (2 << 32) | 5 = 8589934597. A column never exceeds 31 bits, so it
        // cannot reach the row half, and keys order by row first.
        return ((ulong)atLeast0Row << RowShift) | atLeast0Column;
    }
}
