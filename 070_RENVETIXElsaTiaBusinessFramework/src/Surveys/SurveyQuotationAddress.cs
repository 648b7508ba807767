using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// A resolved survey quotation location: a range of character offsets within
/// the cell - row/column (participant/question) coordinate - holding real
/// (non-empty) survey data.
/// </summary>
public class SurveyCellTextRange
    {
    /// <summary>
    /// Zero-based participant (row) index.
    /// </summary>
    public int Row { get; }


    /// <summary>
    /// Zero-based question (column) index.
    /// </summary>
    public int Column { get; }


    /// <summary>
    /// Zero-based, inclusive start offset of the quotation on the cell text.
    /// </summary>
    public int Start { get; }


    /// <summary>
    /// Zero-based, exclusive end offset of the quotation on the cell text.
    /// </summary>
    public int End { get; }


    /// <summary>
    /// Arguments are stored unchecked; Resolve is the path that checks them against a table.
    /// </summary>
    public SurveyCellTextRange(int row, int column, int start, int end)
        {
        this.Row = row;
        this.Column = column;
        this.Start = start;
        this.End = end;
        }
    }


/// <summary>
/// Validation and resolution of survey quotation locations - pure (no Range /
/// document dependencies), so it is unit-testable against a hand-built
/// <see cref="SurveyTable"/>.
/// </summary>
public static class SurveyQuotationAddress
    {
    /// <summary>
    /// The error message for a location request on a non-survey document.
    /// </summary>
    public const string NotASurveyDocumentError =
        "A survey location is only valid on a survey document.";


    /// <summary>
    /// The error message for a survey document whose content cannot be read.
    /// </summary>
    public static string UnreadableContentError(string documentName) =>
        "The content of survey document '" + documentName +
        "' could not be read.";


    /// <summary>
    /// Validates a location request before any document extraction:
    /// row/column must be zero-based coordinates, and start/end must be
    /// complete and well-formed.
    /// </summary>
    public static bool ValidateRequest(
        int? row, int? column, int? start, int? end,
        [NotNullWhen(false)] out string? error)
        {
        // Only the form of the request is checked here; grid bounds need the table and are checked
        // in Resolve.
        if (row is null || column is null || row < 0 || column < 0)
            {
            error = "A survey location requires row and column " +
                "(both zero-based).";
            return false;
            }
        // An empty range, with end equal to start, is rejected, as is a reversed one.
        if (start is null || end is null || start < 0 || end <= start)
            {
            error = "A survey location requires start and end " +
                "(with end > start), as character offsets within the cell.";
            return false;
            }
        error = null;
        return true;
        }


    /// <summary>
    /// Resolves a location against a shaped survey: bounds-checked against the
    /// grid, codable column only, range within the actual cell text. Offset
    /// semantics error on out-of-range - no normalized numbering, no
    /// clamping.
    /// </summary>
    public static bool Resolve(
        SurveyTable table, int row, int column, int start, int end,
        [NotNullWhen(true)] out SurveyCellTextRange? range,
        [NotNullWhen(false)] out string? error)
        {
        // Assumes the request already passed ValidateRequest, so negative or empty values are not
        // checked again here.
        ArgumentNullException.ThrowIfNull(table);
        range = null;
        if (row >= table.Participants.Count)
            {
            error = $"Row {row} is out of bounds: the survey has " +
                $"{table.Participants.Count} rows.";
            return false;
            }
        if (column >= table.Questions.Count)
            {
            error = $"Column {column} is out of bounds: the survey has " +
                $"{table.Questions.Count} columns.";
            return false;
            }
        var question = table.Questions[column];
        // Only column types SurveyColumn.IsCodable accepts can hold a quotation.
        if (!SurveyColumn.IsCodable(question.ColumnType))
            {
            error = $"Column {column} (‘{question.Name}’) is not codable: " +
                "only open-ended question columns can hold quotations.";
            return false;
            }
        // A missing answer gives length 0, so any range on such a cell fails the check below.
        var length = CellText(table, row, column).Length;
        if (end > length)
            {
            error = $"Range {start}-{end} is out of bounds for the cell at " +
                $"row {row}, column {column}, which holds {length} " +
                "characters.";
            return false;
            }
        range = new SurveyCellTextRange(row, column, start, end);
        error = null;
        return true;
        }


    /// <summary>
    /// The text of the cell at a grid coordinate - the string the
    /// <see cref="SurveyCellTextRange"/> offsets address. A missing participant
    /// or an answer-less cell is the empty string.
    /// </summary>
    public static string CellText(SurveyTable table, int row, int column)
        {
        ArgumentNullException.ThrowIfNull(table);
        // Out-of-range coordinates give the empty string instead of throwing.
        if (row < 0 || row >= table.Participants.Count)
            {
            return string.Empty;
            }
        if (column < 0 || column >= table.Questions.Count)
            {
            return string.Empty;
            }
        IReadOnlyList<Answer> answers = table.Participants[row].Answers;
        // A participant may have fewer answers than there are questions; the missing trailing
        // answers read as empty.
        if (column >= answers.Count)
            {
            return string.Empty;
            }
        return answers[column].Value;
        }
    }
