using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// Reads a multiple-answers column's separator from its own distinct values:
    /// the first candidate under which every participant's value of the column
    /// splits entirely within the distinct values; none when no candidate
    /// explains them.
    /// </summary>
    internal static class SurveyAnswerSeparatorResolver
    {
        // Tried in this order.
        private static readonly SurveyColumnMultipleAnswersSeparator[] Candidates =
        {
            SurveyColumnMultipleAnswersSeparator.Comma,
            SurveyColumnMultipleAnswersSeparator.Semicolon,
        };

        /// <summary>
        /// The separator under which every participant's value of the question
        /// splits entirely within the question's distinct values, first
        /// candidate that does; none, when the question is not a multiple
        /// answers column, has no values to test against, or no candidate
        /// explains them all.
        /// </summary>
        internal static SurveyColumnMultipleAnswersSeparator? Resolve(Question question, IReadOnlyList<Participant> participants, int questionIndex)
        {
            // Only multiple-answers columns are split; any other column is left with no separator.
            if (question == null || question.ColumnType != SurveyColumnType.QuestionMultipleAnswers)
            {
                return null;
            }
            IReadOnlyList<string> values = question.DistinctValues;
            if (values == null || values.Count == 0)
            {
                return null;
            }

            // Matching is ordinal, to agree with how chosen values are later compared to tokens.
            HashSet<string> known = new HashSet<string>(values, System.StringComparer.Ordinal);
            // The order matters: when several candidates explain every value, the earlier one
            // wins.
            foreach (SurveyColumnMultipleAnswersSeparator candidate in Candidates)
            {
                if (Explains(candidate, known, participants, questionIndex))
                {
                    return candidate;
                }
            }
            return null;
        }

        private static bool Explains(SurveyColumnMultipleAnswersSeparator candidate, HashSet<string> known, IReadOnlyList<Participant> participants, int questionIndex)
        {
            if (participants == null)
            {
                // With no participants there is nothing to contradict, so the first candidate is
                // taken.
                return true;
            }
            foreach (Participant participant in participants)
            {
                Answer answer = AnswerOf(participant, questionIndex);
                if (answer == null || answer.Value.Length == 0)
                {
                    // Empty answers say nothing about the separator and cannot rule a candidate
                    // out.
                    continue;
                }
                foreach (string token in SurveyColumn.SplitAnswers(answer.Value, SurveyColumnType.QuestionMultipleAnswers, candidate))
                {
                    if (!known.Contains(token))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        internal static Answer AnswerOf(Participant participant, int questionIndex)
        {
            // A participant with fewer answers than the question index yields no answer instead of
            // throwing.
            if (participant == null || questionIndex < 0 || questionIndex >= participant.Answers.Count)
            {
                return null;
            }

            return participant.Answers[questionIndex];
        }
    }
}
