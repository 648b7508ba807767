using System.Data;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    internal static class SurveyQuestionClassification
    {
        /// <summary>
        /// A null column is classed as Other; Radio and Checkbox columns both count as closed
        /// questions.
        /// </summary>
        internal static SurveyQuestionKind KindOf(DataColumn column)
        {
            if (column == null)
                return SurveyQuestionKind.Other;

            switch (SurveyCellPresentationRule.GetColumnType(column))
            {
                case SurveyColumnType.Open:
                    return SurveyQuestionKind.OpenEnded;

                case SurveyColumnType.Radio:
                case SurveyColumnType.Checkbox:
                    return SurveyQuestionKind.Closed;

                case SurveyColumnType.RowLabel:
                    return SurveyQuestionKind.RowLabel;

                default:
                    return SurveyQuestionKind.Other;
            }
        }
    }
}
