using System;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// One coded cell emitted by <see cref="SurveyAnalysisText.CellTexts"/> (Survey-Analysis
/// Proposal §4.6): the text a single open-ended response contributes to a text block
/// (whole response, a sentence, a word), and the cell it came from.
/// </summary>
public readonly record struct SurveyAnalysisCellText(int Row, int Column, string Text);

/// <summary>
/// Knobs of the Survey-Analysis Proposal §4.4 text projection
/// (<see cref="SurveyAnalysisText.Build"/>): what frame each answer is embedded in before
/// it is handed to paragraph-retrieval machinery.
/// </summary>
public sealed class SurveyAnalysisTextOptions
{
    /// <summary>
    /// Separator between consecutive answers of one question. A single break keeps each
    /// answer its own line, so an embedder that truncates long inputs does not bury an
    /// answer in its neighbours.
    /// </summary>
    public string AnswerSeparator { get; init; } = "\n";

    /// <summary>Emit each open-ended question's name (and comment) once before its answers.</summary>
    public bool IncludeQuestionHeaders { get; init; } = true;

    /// <summary>
    /// Embed the question name inline before *every* answer instead of once per run of
    /// answers (requires <see cref="IncludeQuestionHeaders"/>; ignored otherwise). This is
    /// the Survey-Analysis Proposal §4.4 contextual-retrieval framing for per-answer units
    /// such as the §4.7 embedding index.
    /// </summary>
    public bool QuestionHeaderPerAnswer { get; init; }

    /// <summary>
    /// Embed the respondent's other analysis-relevant variables (closed-ended responses
    /// projected as <c>Question: value</c> pairs) once per answer, into the <em>text</em>
    /// (Survey-Analysis Proposal §4.4 — a property of individual answers). Used by the
    /// §4.7 per-answer embedding index, which is what lets a question such as *“Which
    /// topics mattered to people whose response to the police was neutral?”* surface
    /// answers far from the word "police": both frames occur inside the answer's window.
    /// </summary>
    public bool IncludeRowContext { get; init; }

    /// <summary>
    /// Include the case's name in <see cref="IncludeRowContext"/>'s frame. Off for the
    /// respondent-summary embedding (Proposal §4.7): a respondent summary describes *a*
    /// respondent, so the display name belongs in the document's metadata line, not in the
    /// embedded text.
    /// </summary>
    public bool IncludeCaseName { get; init; } = true;

    /// <summary>Options for search/analysis texts: headers once per question, no row context.</summary>
    public static SurveyAnalysisTextOptions ForSearch { get; } = new();

    /// <summary>
    /// Enumeration texts for <c>SurveyConsistencyAnalyzer</c>: units are cells, so question
    /// names are dropped (they would be noise inside LZ77 compression).
    /// </summary>
    public static SurveyAnalysisTextOptions ForAnalysis { get; } = new()
    {
        IncludeQuestionHeaders = false,
    };

    /// <summary>
    /// Text-analysis page (Survey-Analysis Proposal §8, Part 3 Wave 4.1 item 5): each answer
    /// carries its question name inline (a single answer is an ambiguous unit on its own)
    /// while units stay cell-bounded — §4.7 item 2's framing, reused so the page's units
    /// align with the §4.7 per-answer embedding and every hit renders through the one
    /// answer→cell path.
    /// </summary>
    public static SurveyAnalysisTextOptions ForAnalysisWithQuestionContext { get; } = new()
    {
        IncludeQuestionHeaders = true,
        QuestionHeaderPerAnswer = true,
    };

    /// <summary>
    /// The §4.7 per-answer embedding-index projection: one response per unit, the question
    /// name inlined, and the respondent's closed-ended answers as row context — making the
    /// embedded text and its metadata the <em>same one document</em>
    /// (Survey-Analysis Proposal §4.7 item 2).
    /// </summary>
    public static SurveyAnalysisTextOptions ForConversation { get; } = new()
    {
        IncludeQuestionHeaders = true,
        QuestionHeaderPerAnswer = true,
        IncludeRowContext = true,
    };

    /// <summary>
    /// The §4.7 respondent-summary projection (Proposal §4.7, item 3): identical to
    /// <see cref="ForConversation"/> — the question name inlined with every answer, and
    /// the respondent's other closed-ended answers as row context — except that the
    /// case's name is left out of the row context.
    /// </summary>
    public static SurveyAnalysisTextOptions ForSummary { get; } = new()
    {
        IncludeQuestionHeaders = true,
        QuestionHeaderPerAnswer = true,
        IncludeRowContext = true,
        IncludeCaseName = false,
    };
}

/// <summary>
/// The text projection of a survey SourceData lesson (Survey-Analysis Proposal §4.4) plus
/// the offset map that carries paragraph-retrieval results back to cells (§4.5).
/// </summary>
/// <remarks>
/// A survey unit describes a *case*, not a passage: the unit of analysis is the coded
/// cell (an open-ended response), and the page is a view for reading. Any text projection
/// therefore keeps an offset map — a <see cref="SurveyOffsetSegment"/> for every text
/// contribution — so paragraph-level machinery (DrillDown <c>.to_text</c>,
/// <c>TextEnumerator2</c> reports, spans) can hand back positions into *cell-owned*
/// strings. In v1 quote spans start and end inside one segment, so the projection is a
/// lookup (<see cref="TryToCell"/> / <see cref="SegmentsIntersecting"/>); should a quote
/// ever straddle segments, <see cref="SegmentsIntersecting"/> yields the pieces.
/// </remarks>
public sealed class SurveyAnalysisText
{
    /// <summary>
    /// A single break between question blocks; with the break added before each later block, blocks
    /// are separated by one newline rather than a blank line.
    /// </summary>
    private const string QuestionBlockSeparator = "\n";
    private const string QuestionCommentSeparator = " :: ";
    private const string InlineQuestionSeparator = ": ";
    private const string RowContextSeparator = " | ";
    private const string RowContextPrefix = "[Respondent variables — ";
    private const string RowContextSuffix = "] ";

    /// <summary>
    /// Segments are appended in increasing text order and never overlap, which is what lets
    /// FindSegmentAtOrAfter binary-search on TextStart.
    /// </summary>
    private readonly List<SurveyOffsetSegment> _segments;

    private SurveyAnalysisText(string text, List<SurveyOffsetSegment> segments)
    {
        Text = text;
        _segments = segments;
    }

    /// <summary>The text projection the applicable analysis, search, and findings machinery runs on.</summary>
    public string Text { get; }

    /// <summary>
    /// Read-only view over the live list; the list is never mutated after Build returns.
    /// </summary>
    public IReadOnlyList<SurveyOffsetSegment> Segments => _segments;

    /// <summary>
    /// Builds the text projection of an ingested table by concatenating, per
    /// open-ended question *that has at least one answer*, the question name once
    /// (with its comment, Attach's convention) followed by that question's
    /// non-empty open-ended answers — one <see cref="SurveyOffsetSegment"/> each.
    ///
    /// The grouping is what lets <c>PatternAnalyzer</c> see recurring topics: units
    /// are paragraphs (two or more line breaks), so a question per unit would
    /// silently drop roll-ups below its 20-paragraph threshold — and counting the
    /// question name once per ANSWER would supply the repetition by itself, mining
    /// locally stereotypical phrasings (“…ought to do something to ensure that
    /// people learn” × one per row) as "topics". Empty cells get no segment.
    ///
    /// <paramref name="options"/> shapes the projection for its consumers
    /// (Survey-Analysis Proposal §4.4/§4.7): per-answer question headers frame each
    /// segment for embedding, and row context adds the respondent's other variables.
    /// </summary>
    public static SurveyAnalysisText Build(SurveyTable table, SurveyAnalysisTextOptions? options = null)
    {
        // A null options value falls back to the search projection, so callers can pass null for
        // headers once per question and no row context.
        ArgumentNullException.ThrowIfNull(table);
        options ??= SurveyAnalysisTextOptions.ForSearch;

        var builder = new StringBuilder();
        var segments = new List<SurveyOffsetSegment>();

        for (int column = 0; column < table.Questions.Count; column++)
        {
            Question question = table.Questions[column];
            if (question.ColumnType != SurveyColumnType.QuestionOpenEnded) { continue; }

            // Questions with no non-blank answer are skipped entirely, so they emit neither a
            // header nor a separator.
            List<int> answeredRows = AnsweredRows(table, column);
            if (answeredRows.Count == 0) { continue; }

            // Separator goes before every block but the first, so the text never starts with a
            // stray newline.
            if (builder.Length > 0) { builder.Append("\n"); }

            // With per-answer headers, each segment opens with "<question>: " below
            // and its comment is dropped from the shared block frame.
            bool inlineHeaders = options.IncludeQuestionHeaders && options.QuestionHeaderPerAnswer;
            // The shared header is written only when headers are on and not per-answer; per-answer
            // mode uses the inline header and drops the comment.
            if (options.IncludeQuestionHeaders && !inlineHeaders)
            {
                builder.Append(question.Name);
                if (!string.IsNullOrWhiteSpace(question.Comment))
                {
                    builder.Append(QuestionCommentSeparator).Append(question.Comment);
                }
                builder.Append("\n");
            }

            // Computed once per question, since every answer of the column gets the same prefix.
            string? inlineHeader = inlineHeaders ? InlineQuestionHeader(question.Name) : null;
            for (int i = 0; i < answeredRows.Count; i++)
            {
                // Separator only between answers, so the last answer of a block ends the block
                // with no trailing separator.
                if (i > 0) { builder.Append(options.AnswerSeparator); }
                int row = answeredRows[i];
                // Row context is written before the inline header and outside the segment, so
                // offset lookups never land a hit inside the prefix.
                if (options.IncludeRowContext)
                {
                    AppendRowContext(builder, table, row, options.IncludeCaseName);
                }
                if (inlineHeader != null) { builder.Append(inlineHeader); }

                string answer = table.Participants[row].Answers[column].Value;
                // The segment starts after the separator, row context and header have been
                // appended, so TextStart points at the first answer character. For example, with
                // "Q: " already at offset 10, TextStart is 13.
                segments.Add(new SurveyOffsetSegment(builder.Length, answer.Length, row, column));
                builder.Append(answer);
            }
        }

        return new SurveyAnalysisText(builder.ToString(), segments);
    }

    /// <summary>
    /// Maps a text range (e.g. a paragraph hit) to the cell that owns the start of
    /// the range, with the range clipped to that cell's segment.
    /// </summary>
    /// <returns>
    /// <c>false</c> when the range lies entirely outside any segment (e.g. an
    /// enumerator/backstop paragraph that starts with a blank line) — callers should
    /// then skip the hit rather than anchor an arbitrary quote.
    /// </returns>
    public bool TryToCell(Common.Range textRange, out int row, out int column, out Common.Range cellRange)
    {
        row = -1;
        column = -1;
        cellRange = default;

        if (_segments.Count == 0 || textRange.Length <= 0) { return false; }

        int index = FindSegmentAtOrAfter(textRange.Start);
        if (index < 0) { return false; }

        SurveyOffsetSegment segment = _segments[index];
        int start = Math.Max(textRange.Start, segment.TextStart);
        // End is treated as inclusive, hence the +1. For a range with Start 5 and End 9, the
        // exclusive bound is 10.
        int end = Math.Min(textRange.End + 1, segment.TextEnd);
        // A start in a gap between segments snaps to the next segment; if the range ends before
        // that segment begins, end <= start and the hit is rejected.
        if (end <= start) { return false; }

        row = segment.Row;
        column = segment.Column;
        // The range is rebased to the cell's own string. For example, text 13..17 in a segment
        // starting at 13 gives cell range 0..5.
        cellRange = Common.Range.StartLength(start - segment.TextStart, end - start);
        return true;
    }

    /// <summary>The segments a text range overlaps, each clipped to the range, as cell-owned ranges.</summary>
    public IReadOnlyList<SurveyCellRange> SegmentsIntersecting(Common.Range textRange)
    {
        var result = new List<SurveyCellRange>();
        if (_segments.Count == 0 || textRange.Length <= 0) { return result; }

        // Same inclusive-End convention as TryToCell: end here is exclusive.
        int end = textRange.End + 1;
        int index = FindSegmentAtOrAfter(textRange.Start);
        while (index >= 0 && index < _segments.Count)
        {
            SurveyOffsetSegment segment = _segments[index];
            // Segments are sorted, so the first one starting at or past the end stops the scan.
            if (segment.TextStart >= end) { break; }

            int start = Math.Max(textRange.Start, segment.TextStart);
            int stop = Math.Min(end, segment.TextEnd);
            if (stop > start)
            {
                result.Add(new SurveyCellRange(
                    segment.Row, segment.Column,
                    Common.Range.StartLength(start - segment.TextStart, stop - start)));
            }

            index++;
        }

        return result;
    }

    /// <summary>
    /// The text each segment contributes to the text block, as the consistency
    /// analyzer's dictionary unit: everything after the previous segment up to the
    /// end of this one, with leading line breaks trimmed off.
    /// </summary>
    public IReadOnlyList<SurveyAnalysisCellText> CellTexts()
    {
        var result = new List<SurveyAnalysisCellText>(_segments.Count);
        int start = 0;
        foreach (SurveyOffsetSegment segment in _segments)
        {
            // Each unit runs from the previous segment's end, so it carries this answer's header
            // and row context with it; only the leading line breaks are trimmed.
            string unitText = Text.Substring(start, segment.TextEnd - start).TrimStart(UnitLeadingSeparators);
            result.Add(new SurveyAnalysisCellText(segment.Row, segment.Column, unitText));
            start = segment.TextEnd;
        }
        return result;
    }

    /// <summary>
    /// The segment holding a cell's response in this projection (headers and row
    /// context belong to no cell) — the text a §4.4 partial extraction actually read.
    /// </summary>
    public bool TryGetSegment(int row, int column, out SurveyOffsetSegment segment)
    {
        // Linear scan; a cell maps to at most one segment because each open-ended column is
        // emitted once per row.
        foreach (SurveyOffsetSegment candidate in _segments)
        {
            if (candidate.Row == row && candidate.Column == column)
            {
                segment = candidate;
                return true;
            }
        }

        segment = default;
        return false;
    }

    /// <summary>
    /// Index of the segment containing the offset, else of the next segment after it;
    /// 0 when the offset precedes every segment and -1 when it follows the last one.
    /// </summary>
    private int FindSegmentAtOrAfter(int offset)
    {
        int low = 0;
        int high = _segments.Count - 1;
        int containing = -1;

        while (low <= high)
        {
            int mid = (low + high) / 2;
            // Finds the last segment whose start is at or before the offset.
            if (_segments[mid].TextStart <= offset)
            {
                containing = mid;
                low = mid + 1;
            }
            else
            {
                high = mid - 1;
            }
        }

        // An offset before every segment maps to the first segment, so a hit in a leading header
        // still snaps forward.
        if (containing < 0) { return 0; }
        // TextEnd is exclusive, so an offset equal to TextEnd belongs to the gap after the
        // segment.
        if (offset < _segments[containing].TextEnd) { return containing; }
        return containing + 1 < _segments.Count ? containing + 1 : -1;
    }

    /// <summary>
    /// A question name as inline segment context: trailing punctuation dropped and
    /// ": " appended, so "… interpersonal skills to combat the trend" and one answer
    /// read as one sentence ("…interpersonal skills to combat the trend: People must
    /// learn to communicate better.").
    /// </summary>
    private static string InlineQuestionHeader(string questionName)
    {
        // Whitespace is trimmed around the punctuation so "Why? " becomes "Why". A name made only
        // of punctuation yields no header at all, not a bare ": ".
        string core = questionName.TrimEnd().TrimEnd(SentenceFinalPunctuation).TrimEnd();
        return core.Length == 0 ? string.Empty : core + InlineQuestionSeparator;
    }

    /// <summary>
    /// Respondent variables as a segment prefix: each answered closed-ended
    /// question as a "Question: value" pair joined by " | ", wrapped in a bracketed
    /// frame terminated by the sentence's own space. Values are flattened to one
    /// line — enumeration texts are paragraph-bounded, so a stray blank line would
    /// split the answer from its own projection. Empty answers and columns the
    /// applicable analysis, search, and findings machinery never projects as text
    /// are skipped.
    /// </summary>
    private static void AppendRowContext(
        StringBuilder builder, SurveyTable table, int row, bool includeCaseName)
    {
        IReadOnlyList<Answer> answers = table.Participants[row].Answers;
        bool first = true;

        for (int column = 0; column < table.Questions.Count; column++)
        {
            if (!IsRowContextColumn(table.Questions[column].ColumnType, includeCaseName)) { continue; }
            // Rows can be shorter than the question list; missing trailing cells are treated as
            // empty.
            if (column >= answers.Count) { continue; }

            string value = InlineValue(answers[column].Value);
            if (value.Length == 0) { continue; }

            builder
                .Append(first ? RowContextPrefix : RowContextSeparator)
                .Append(InlineQuestionHeader(table.Questions[column].Name))
                .Append(value);
            first = false;
        }

        // The suffix is written only if at least one pair was written, so a row with no context
        // adds nothing.
        if (!first) { builder.Append(RowContextSuffix); }
    }

    private static string InlineValue(string value)
    {
        if (string.IsNullOrWhiteSpace(value)) { return string.Empty; }

        var builder = new StringBuilder();
        // "\r\n" is listed before "\n" and "\r" so a CRLF pair splits once instead of leaving an
        // empty piece.
        foreach (string line in value.Split(LineBreaks, StringSplitOptions.RemoveEmptyEntries))
        {
            string trimmed = line.Trim();
            if (trimmed.Length == 0) { continue; }
            if (builder.Length > 0) { builder.Append(' '); }
            builder.Append(trimmed);
        }
        return builder.ToString();
    }

    /// <summary>
    /// Open-ended columns are excluded, so other free-text answers never leak into an answer's
    /// frame.
    /// </summary>
    private static bool IsRowContextColumn(SurveyColumnType columnType, bool includeCaseName) => columnType switch
    {
        SurveyColumnType.Name => includeCaseName,
        SurveyColumnType.Comment => true,
        SurveyColumnType.QuestionSingleAnswer => true,
        SurveyColumnType.QuestionMultipleAnswers => true,
        _ => false,
    };

    /// <summary>Indices of the rows answering the given column, in respondent order.</summary>
    private static List<int> AnsweredRows(SurveyTable table, int column)
    {
        var rows = new List<int>();
        for (int row = 0; row < table.Participants.Count; row++)
        {
            IReadOnlyList<Answer> answers = table.Participants[row].Answers;
            // Whitespace-only cells count as unanswered, matching the rule that empty cells get no
            // segment.
            if (column < answers.Count && !string.IsNullOrWhiteSpace(answers[column].Value))
            {
                rows.Add(row);
            }
        }
        return rows;
    }

    /// <summary>Blank-line lead-ins <see cref="CellTexts"/> trims off each unit.</summary>
    private static readonly char[] UnitLeadingSeparators = ['\n', '\r', '\u2028', '\u2029'];

    /// <summary>Trailing punctuation dropped from inline question headers.</summary>
    private static readonly char[] SentenceFinalPunctuation = ['.', '?', '!', '…', '。', '？', '！'];

    private static readonly string[] LineBreaks = ["\r\n", "\n", "\r", "\u2028", "\u2029"];
}
