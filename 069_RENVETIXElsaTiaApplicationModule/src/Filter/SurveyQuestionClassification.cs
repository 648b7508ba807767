/*
 * Maps a grid column to a SurveyQuestionKind, using the column type that
 * SurveyCellPresentationRule reports for it.
 */
using System.Data;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    internal static class SurveyQuestionClassification
    {
        /// <summary>
        /// A null column is classed as Other; single and multiple answer columns both count as closed
        /// questions.
        /// </summary>
        internal static SurveyQuestionKind KindOf(DataColumn column)
        {
            if (column == null)
                return SurveyQuestionKind.Other;

            switch (SurveyCellPresentationRule.GetColumnType(column))
            {
                case SurveyColumnType.QuestionOpenEnded:
                    return SurveyQuestionKind.OpenEnded;

                case SurveyColumnType.QuestionSingleAnswer:
                case SurveyColumnType.QuestionMultipleAnswers:
                    return SurveyQuestionKind.Closed;

                // A Name column is not treated as a question; it becomes the row label kind.
                case SurveyColumnType.Name:
                    return SurveyQuestionKind.RowLabel;

                // Every other column type, whether listed in the enum or not, falls to Other.
                default:
                    return SurveyQuestionKind.Other;
            }
        }
    }
}
