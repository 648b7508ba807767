using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// Projects a survey table's cell grid — respondent rows by question columns — into a read block, and renders that block as CSV.
/// </summary>
public static class SurveyGridProjection
{
    /// <summary>
    /// The largest number of rows a projection returns, and the count used when the caller supplies none.
    /// </summary>
    public const int MaximumRowCount = 100;

    /// <summary>
    /// Projects the stored survey grid into a read block.
    /// Answer values are returned verbatim; a cell missing from a participant's answers yields an empty string.
    /// </summary>
    /// <param name="table">The loaded respondent grid.</param>
    /// <param name="firstRow">The first row of the requested block (0-based).</param>
    /// <param name="rowCount">The number of rows requested (at most <see cref="MaximumRowCount"/>).</param>
    /// <param name="firstColumn">The first column of the requested block.</param>
    /// <param name="columnCount">The number of columns requested (all remaining columns when not positive).</param>
    public static SurveyGrid Project(SurveyTable table, int firstRow, int rowCount, int firstColumn, int columnCount)
    {
        ArgumentNullException.ThrowIfNull(table);

        int totalRows = table.Participants.Count;
        int totalColumns = table.Questions.Count;
        // Out-of-range starts are clamped to the grid, so a start past the end gives an empty
        // block, not an error.
        int startRow = Math.Min(Math.Max(0, firstRow), totalRows);
        int startCol = Math.Min(Math.Max(0, firstColumn), totalColumns);
        // Row requests are capped at MaximumRowCount; zero or negative also means MaximumRowCount,
        // e.g. 500 becomes 100.
        int rowsToTake = rowCount > 0 ? Math.Min(rowCount, MaximumRowCount) : MaximumRowCount;
        // Columns are not capped; a non-positive count means all remaining columns.
        int columnsToTake = columnCount > 0 ? columnCount : totalColumns;
        int endRow = Math.Min(totalRows, startRow + rowsToTake);
        int endCol = Math.Min(totalColumns, startCol + columnsToTake);

        List<SurveyGridColumn> columns = new(Math.Max(0, endCol - startCol));
        for (int index = startCol; index < endCol; index++)
        {
            Question question = table.Questions[index];
            columns.Add(new SurveyGridColumn(index, question.Name, SurveyColumn.IsCodable(question.ColumnType)));
        }

        List<IReadOnlyList<string>> rows = new(Math.Max(0, endRow - startRow));
        for (int i = startRow; i < endRow; i++)
        {
            IReadOnlyList<Answer> answers = table.Participants[i].Answers;
            List<string> values = new(columns.Count);
            foreach (SurveyGridColumn column in columns)
            {
                // A participant with fewer answers than questions gets empty strings for the
                // missing cells.
                values.Add(column.Index < answers.Count ? answers[column.Index].Value : string.Empty);
            }
            rows.Add(values);
        }

        return new SurveyGrid(columns, rows, startRow, startCol, totalRows, totalColumns);
    }

    /// <summary>
    /// Renders the grid as CSV: the column names, then a line per row, each field quoted when it contains a comma, a quote, or a line break; lines are separated by "\n", and the text ends after the last row.
    /// </summary>
    public static string ToCsv(SurveyGrid grid)
    {
        ArgumentNullException.ThrowIfNull(grid);

        StringBuilder csv = new();

        AppendCsvLine(csv, grid.Columns.Count, index => grid.Columns[index].Name);
        foreach (IReadOnlyList<string> row in grid.Rows)
        {
            // Separators come before each row, so no newline follows the last line.
            csv.Append('\n');
            AppendCsvLine(csv, row.Count, index => row[index]);
        }

        return csv.ToString();
    }

    private static void AppendCsvLine(StringBuilder csv, int fieldCount, Func<int, string> fieldAt)
    {
        for (int index = 0; index < fieldCount; index++)
        {
            if (index > 0)
            {
                csv.Append(',');
            }
            AppendCsvField(csv, fieldAt(index));
        }
    }

    private static void AppendCsvField(StringBuilder csv, string text)
    {
        if (!NeedsQuoting(text))
        {
            csv.Append(text);
            return;
        }

        // Quotes inside a quoted field are doubled, e.g. a"b is written as "a""b".
        csv.Append('"');
        foreach (char c in text)
        {
            if (c == '"')
            {
                csv.Append('"');
            }
            csv.Append(c);
        }
        csv.Append('"');
    }

    private static bool NeedsQuoting(string text)
    {
        foreach (char c in text)
        {
            // A carriage return alone also forces quoting, so readers keep it inside the field.
            if (c == ',' || c == '"' || c == '\r' || c == '\n')
            {
                return true;
            }
        }
        return false;
    }
}
