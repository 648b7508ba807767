using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// Projection of a survey sheet (participants/questions/answers) onto
/// header texts and response texts for spreadsheet export - pure, no
/// Aspose or document dependencies. Headers are phrased with role
/// prefixes and ::-comment fusion.
/// </summary>
public static class SurveySpreadsheetExport
    {
    /// <summary>
    /// The comment separator *inside* one header text (column-side is two
    /// colons; answer-side is a single colon).
    /// </summary>
    public const string CommentSeparator = "::";


    /// <summary>
    /// The module's role prefix for a column type - empty for the two types
    /// the module defines no prefix for (question open-ended = empty; column
    /// undefined = the open-ended default).
    /// </summary>
    public static string HeaderPrefix(SurveyColumnType columnType)
        {
        // A new SurveyColumnType value makes this throw until it gets a prefix here.
        return columnType switch
            {
            SurveyColumnType.Name => "!",
            SurveyColumnType.Comment => "~",
            SurveyColumnType.QuestionSingleAnswer => ":",
            SurveyColumnType.QuestionMultipleAnswers => "#",
            SurveyColumnType.Ignored => "<",
            SurveyColumnType.Undefined or SurveyColumnType.QuestionOpenEnded
                => string.Empty,
            _ => throw new NotSupportedException(
                $"Unknown survey column type {columnType}."),
            };
        }


    /// <summary>
    /// The module's fused header text for a question:
    /// prefix + name (+ ::-comment). The callers are responsible
    /// for the unsupported-separator pre-check.
    /// </summary>
    public static string HeaderText(Question question)
        {
        ArgumentNullException.ThrowIfNull(question);
        // For a Comment column named Note with comment Extra, the header is "~Note::Extra".
        string header = HeaderPrefix(question.ColumnType) + question.Name;
        if (!string.IsNullOrEmpty(question.Comment))
            {
            header = header + CommentSeparator + question.Comment;
            }
        return header;
        }


    /// <summary>
    /// The question names that cannot be represented in the module's
    /// fused format because their name or comment already contains the
    /// ::-comment separator.
    /// </summary>
    public static IReadOnlyList<string> UnsupportedQuestionNames(SurveyTable table)
    {
        ArgumentNullException.ThrowIfNull(table);
        var unsupported = new List<string>();
        foreach (Question question in table.Questions)
        {
            // A null comment counts as not containing the separator.
            if (!question.Name.Contains(CommentSeparator, StringComparison.Ordinal) &&
                !(question.Comment?.Contains(CommentSeparator,
                    StringComparison.Ordinal) ?? false))
            {
                continue;
            }
            // A question is listed once even when both its name and comment contain the separator.
            unsupported.Add(question.Name);
        }
        return unsupported;
    }


    /// <summary>
    /// The sheet as header texts + response rows.
    /// </summary>
    public static SurveySpreadsheet Project(SurveyTable table)
        {
        ArgumentNullException.ThrowIfNull(table);
        var headers = new List<string>(table.Questions.Count);
        foreach (var question in table.Questions)
            {
            headers.Add(HeaderText(question));
            }
        var rows = new List<IReadOnlyList<string>>(table.Participants.Count);
        foreach (var participant in table.Participants)
            {
            var cells = new List<string>(headers.Count);
            for (var i = 0; i < headers.Count; i++)
                {
                // Answers missing at the end of a participant's list become empty strings, so each
                // row has one cell per header.
                Answer? answer = i < participant.Answers.Count
                    ? participant.Answers[i] : null;
                cells.Add(answer?.Value ?? string.Empty);
                }
            rows.Add(cells);
            }
        return new SurveySpreadsheet(headers, rows);
        }
    }
