using System.Collections.Generic;
using System;
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// One displayable column of a <see cref="SurveyGrid"/>.
/// </summary>
public class SurveyGridColumn
{
    /// <summary>
    /// The absolute column index within the survey table.
    /// </summary>
    public int Index { get; }

    /// <summary>
    /// The column's name (the displayed header text).
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Whether the column carries codable answers (an open-ended response), as opposed to
    /// option/name/comment columns. Several columns can have the same name, so consumers
    /// identify columns by <see cref="Index"/>.
    /// </summary>
    public bool IsCodable { get; }

    /// <summary>
    /// A null name throws; Index is not range-checked here.
    /// </summary>
    public SurveyGridColumn(int index, string name, bool isCodable)
    {
        ArgumentNullException.ThrowIfNull(name);
        Index = index;
        Name = name;
        IsCodable = isCodable;
    }
}

/// <summary>
/// A contiguous block of the cell grid, plus the dimensions of the stored survey grid.
/// </summary>
public class SurveyGrid
{
    /// <summary>
    /// Columns and Rows are stored as passed, not copied.
    /// </summary>
    public IReadOnlyList<SurveyGridColumn> Columns { get; }

    /// <summary>
    /// Each row holds one value per entry in Columns, in the same order.
    /// </summary>
    public IReadOnlyList<IReadOnlyList<string>> Rows { get; }

    /// <summary>
    /// The index (0-based) of the first row in <see cref="Rows"/>, relative to the entire survey grid.
    /// </summary>
    public int FirstRow { get; }

    /// <summary>
    /// The index (0-based) of the first column in <see cref="Rows"/>, relative to the entire survey grid.
    /// </summary>
    public int FirstColumn { get; }

    /// <summary>
    /// The totals describe the whole survey, so a caller can page through it while Rows holds only
    /// one block.
    /// </summary>
    public int TotalRowCount { get; }

    public int TotalColumnCount { get; }

    public SurveyGrid(
        IReadOnlyList<SurveyGridColumn> columns,
        IReadOnlyList<IReadOnlyList<string>> rows,
        int firstRow,
        int firstColumn,
        int totalRowCount,
        int totalColumnCount)
    {
        ArgumentNullException.ThrowIfNull(columns);
        ArgumentNullException.ThrowIfNull(rows);
        Columns = columns;
        Rows = rows;
        FirstRow = firstRow;
        FirstColumn = firstColumn;
        TotalRowCount = totalRowCount;
        TotalColumnCount = totalColumnCount;
    }
}
