using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System.Collections.Generic;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// Translates a loaded survey table into codes and quotations.
/// </summary>
/// <remarks>
/// <list type="bullet">
///   <item><description>
///     <b>Question codes</b> -- Each open-ended question
///     (<see cref="SurveyColumnType.QuestionOpenEnded"/>) becomes a code named after the
///     question, with the question's comment as its description.
///   </description></item>
///   <item><description>
///     <b>Parent and child codes</b> -- Each closed question
///     (<see cref="SurveyColumnType.QuestionSingleAnswer"/> or
///     <see cref="SurveyColumnType.QuestionMultipleAnswers"/>) becomes a parent code, with
///     a child code for each of its distinct values.
///   </description></item>
///   <item><description>
///     <b>Case codes</b> -- If the survey has exactly one column of type
///     <see cref="SurveyColumnType.Name"/>, each participant gets a case code named with
///     that column's value (or "Case n" when it is blank), described by the participant's
///     comment columns.
///   </description></item>
///   <item><description>
///     <b>Quotations</b> -- Each nonempty open-ended answer becomes a quotation spanning
///     the answer, linked to the question's code, to the child codes the participant's
///     closed answers resolve to, and to the participant's case code.
///     An answer with no matching child code is skipped.
///   </description></item>
/// </list>
/// </remarks>
internal static class SurveyCodeAndQuotationBuilder
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Populates codes, child codes, quotations, and case codes into
    /// <paramref name="table"/> from its already-loaded questions and participants.
    /// </summary>
    /// <param name="table">The survey interchange table to populate.</param>
    /// <param name="answersSeparator">The file's multiple-answers separator character.</param>
    internal static void Populate(
        SurveyTable table,
        SurveyColumnMultipleAnswersSeparator answersSeparator)
    {
        // A null table is ignored rather than rejected, so callers get no codes and no error.
        if (table is null)
        {
            return;
        }

        IReadOnlyList<Question> questions = table.Questions;

        // Question index -> its code index (open-ended questions).
        Dictionary<int, int> codeIndexForQuestion = new();

        // Question index -> (distinct value -> child code index).
        Dictionary<int, Dictionary<string, int>> childCodeIndexByQuestionValue = new();

        for (int q = 0; q < questions.Count; q++)
        {
            Question question = questions[q];

            switch (question.ColumnType)
            {
                case SurveyColumnType.QuestionSingleAnswer:
                case SurveyColumnType.QuestionMultipleAnswers:
                    {
                        int parentCodeIndex = table.AddCode(new SurveyCode(question.Name, question.Comment, SurveyCodeType.Parent));
                        Dictionary<string, int> map = new(StringComparer.Ordinal);

                        // A Count of -1 is treated as "no distinct values", so the parent code is
                        // still added, with no children.
                        if (question.DistinctValues is not null && question.DistinctValues.Count != -1)
                        {
                            foreach (string value in question.DistinctValues)
                            {
                                int childCodeIndex = table.AddCode(new SurveyCode(value, null, SurveyCodeType.Child));
                                // A child code that AddCode refused (index -1) is kept out of the
                                // map, so answers naming it are later logged and skipped.
                                if (childCodeIndex != -1)
                                {
                                    table.AddChild(parentCodeIndex, childCodeIndex);
                                    map[value] = childCodeIndex;
                                }
                            }
                        }

                        // Every closed question gets a map, even an empty one, because
                        // CollectParticipantChildCodeIds indexes this dictionary by question
                        // without checking.
                        childCodeIndexByQuestionValue[q] = map;
                        break;
                    }

                case SurveyColumnType.QuestionOpenEnded:
                    {
                        int codeIndex = table.AddCode(new SurveyCode(question.Name, question.Comment, SurveyCodeType.Code));
                        if (codeIndex != -1)
                        {
                            codeIndexForQuestion[q] = codeIndex;
                        }

                        break;
                    }
            }
        }

        // Case codes depend on a single name column; with none, or more than one, participants
        // get no case code but their quotations are still created.
        int nameQuestionIndex = ResolveSingleNameQuestionIndex(questions);

        IReadOnlyList<Participant> participants = table.Participants;

        for (int p = 0; p < participants.Count; p++)
        {
            Participant participant = participants[p];
            // Answers are indexed by question position, so every participant must have at least as
            // many answers as there are questions.
            int caseCodeIndex = -1;
            if (nameQuestionIndex != -1)
            {
                string caseName = participant.Answers[nameQuestionIndex].Value;
                if (string.IsNullOrWhiteSpace(caseName))
                {
                    // Blank names fall back to a 1-based ordinal, e.g. the third participant becomes
                    // "Case 3".
                    caseName = $"Case {p + 1}";
                }

                string caseDescription = CombineParticipantComments(participant, questions);

                caseCodeIndex = table.AddCode(new SurveyCode(caseName, caseDescription, SurveyCodeType.Child));
                if (caseCodeIndex != -1)
                {
                    table.SetParticipantCaseCode(p, caseCodeIndex);
                }
            }

            List<int> participantChildCodeIndexes =
                CollectParticipantChildCodeIds(participant, questions, childCodeIndexByQuestionValue, answersSeparator, p);

            // The case code goes after the closed-answer child codes, so each quotation lists
            // question code, child codes, then case code.
            if (caseCodeIndex != -1)
            {
                participantChildCodeIndexes.Add(caseCodeIndex);
            }

            for (int q = 0; q < questions.Count; q++)
            {
                if (questions[q].ColumnType != SurveyColumnType.QuestionOpenEnded)
                {
                    continue;
                }

                string rawAnswer = participant.Answers[q].Value;
                if (string.IsNullOrEmpty(rawAnswer))
                {
                    continue;
                }

                // The question's own code is always first; answers to a question whose code
                // AddCode refused are skipped.
                if (!codeIndexForQuestion.TryGetValue(q, out int questionCodeIndex))
                {
                    continue;
                }

                List<int> targetCodeIndexes = new(1 + participantChildCodeIndexes.Count) { questionCodeIndex };
                targetCodeIndexes.AddRange(participantChildCodeIndexes);

                // The quotation spans the whole raw answer, from the start to its untrimmed
                // length.
                table.AddQuotation(new SurveyQuotation(p, q, rawAnswer.Length, targetCodeIndexes));
            }
        }
    }

    /// <summary>
    /// Returns the index of the only question of type <see cref="SurveyColumnType.Name"/> in
    /// <paramref name="questions"/>, or -1 if the survey has none, or more than one (case
    /// codes are skipped in either situation).
    /// </summary>
    private static int ResolveSingleNameQuestionIndex(IReadOnlyList<Question> questions)
    {
        int match = -1;

        for (int q = 0; q < questions.Count; q++)
        {
            if (questions[q].ColumnType != SurveyColumnType.Name)
            {
                continue;
            }

            // A second name column makes the result -1 at once, not the first match.
            if (match >= 0)
            {
                return -1;
            }

            match = q;
        }

        return match >= 0 ? match : -1;
    }

    /// <summary>
    /// Returns the participant's nonempty comments (separated by a blank line), or null if there are none.
    /// </summary>
    private static string CombineParticipantComments(Participant participant, IReadOnlyList<Question> questions)
    {
        List<string> comments = new();

        for (int q = 0; q < questions.Count; q++)
        {
            if (questions[q].ColumnType != SurveyColumnType.Comment)
            {
                continue;
            }

            // Comments are trimmed before the emptiness test, so whitespace-only comments are
            // dropped.
            string comment = participant.Answers[q].Value.Trim();
            if (!string.IsNullOrEmpty(comment))
            {
                comments.Add(comment);
            }
        }

        // Comments are joined with two newlines, a blank line between each, e.g. "a" and "b"
        // become "a", newline, newline, "b".
        return comments.Count > 0 ? string.Join(Environment.NewLine + Environment.NewLine, comments) : null;
    }

    /// <summary>
    /// Gathers (de-duplicated) the ids of the child codes a participant's closed answers (<see cref="SurveyColumnType.QuestionSingleAnswer"/>/<see cref="SurveyColumnType.QuestionMultipleAnswers"/>) resolve to. An answer with no matching child is logged and skipped.
    /// </summary>
    private static List<int> CollectParticipantChildCodeIds(
        Participant participant,
        IReadOnlyList<Question> questions,
        Dictionary<int, Dictionary<string, int>> childCodeIdByQuestionValue,
        SurveyColumnMultipleAnswersSeparator answersSeparator,
        int participantIndex)
    {
        List<int> childCodeIndexes = new();
        // The set keeps the first occurrence order of each child code while removing duplicates,
        // e.g. the same option picked in two questions.
        HashSet<int> seen = new();

        for (int q = 0; q < questions.Count; q++)
        {
            Question question = questions[q];
            if (question.ColumnType != SurveyColumnType.QuestionSingleAnswer
                && question.ColumnType != SurveyColumnType.QuestionMultipleAnswers)
            {
                continue;
            }

            Dictionary<string, int> valueToChild = childCodeIdByQuestionValue[q];

            foreach (string value in SurveyColumn.SplitAnswers(participant.Answers[q].Value, question.ColumnType, answersSeparator))
            {
                // Values are matched ordinally after trimming, so differences in case or inner
                // spacing from the distinct values miss.
                if (!valueToChild.TryGetValue(value, out int childCodeIndex))
                {
                    Log.Warn(
                        "Survey import: closed answer for participant {Participant}, question {Question} ('{QuestionName}') matched no distinct value; skipping.",
                        participantIndex,
                        q,
                        question.Name);
                    continue;
                }

                if (seen.Add(childCodeIndex))
                {
                    childCodeIndexes.Add(childCodeIndex);
                }
            }
        }

        return childCodeIndexes;
    }
}
