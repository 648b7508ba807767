/*
 * Builds one filter test for each closed question in a survey table and publishes the list through
 * Tests. Rebuild replaces the whole list and raises TestsChanged every time, including when the
 * table is null or has no questions. Match counts come from a function handed in through
 * SetMatchCountSource, and GetMatchCount returns null until one is set.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;
using Question = RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question;
using SurveyTable = RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    internal sealed class SurveyAnswerDomain : IPredicateDomain
    {
        /// <summary>
        /// This shared empty array is used when there is no usable table, so Tests is never null.
        /// </summary>
        private static readonly IPredicateTest[] NoTests = new IPredicateTest[0];

        private IReadOnlyList<IPredicateTest> _tests = NoTests;
        private Func<PredicateClause, int?> _matchCountSource;

        public event EventHandler TestsChanged;

        public IReadOnlyList<IPredicateTest> Tests => _tests;

        internal void Rebuild(SurveyTable table)
        {
            if (table is null || table.Questions.Count == 0)
            {
                _tests = NoTests;
                OnTestsChanged();
                return;
            }

            // Capacity is the full question count, but only closed questions are added, so the
            // list can end up shorter.
            List<IPredicateTest> tests = new List<IPredicateTest>(table.Questions.Count);

            for (int index = 0; index < table.Questions.Count; index++)
            {
                Question question = table.Questions[index];

                // The index passed is the question's position in table.Questions, not in the test
                // list. For example, questions [open, single-answer] give one test with index 1.
                if (IsClosed(question))
                    tests.Add(new SurveyQuestionTest(question, index,
                        SurveyAnswerSeparatorResolver.Resolve(question, table.Participants, index)));
            }

            _tests = tests;
            OnTestsChanged();
        }

        internal void SetMatchCountSource(Func<PredicateClause, int?> matchCountSource)
        {
            _matchCountSource = matchCountSource;
        }

        public int? GetMatchCount(PredicateClause clause)
        {
            return _matchCountSource?.Invoke(clause);
        }

        /// <summary>
        /// Only single-answer and multiple-answer columns count as closed. Null entries are
        /// skipped.
        /// </summary>
        private static bool IsClosed(Question question)
        {
            return question != null
                   && (question.ColumnType == SurveyColumnType.QuestionSingleAnswer
                       || question.ColumnType == SurveyColumnType.QuestionMultipleAnswers);
        }

        private void OnTestsChanged()
        {
            TestsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
