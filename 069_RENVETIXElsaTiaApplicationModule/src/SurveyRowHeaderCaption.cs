/*
 * Builds the captions for the grid's row headers: each caption joins a label from SurveyGridLabels
 * with a display text through SurveyGridLabels.Combine. For a participant the text comes from the
 * data table via SurveyParticipantCaption; for a question it is the question column's name.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// Captions of the grid's row headers, composed with the survey's own label rule
    /// (SurveyGridLabels).
    /// </summary>
    internal static class SurveyRowHeaderCaption
    {
        internal static string ForParticipant(System.Data.DataTable table, int nameColumnIndex, int participantIndex)
        {
            return SurveyGridLabels.Combine(SurveyGridLabels.ParticipantLabel(participantIndex), SurveyParticipantCaption.For(table, nameColumnIndex, participantIndex));
        }

        internal static string ForQuestion(string questionColumnName, int questionIndex, int nameColumnIndex)
        {
            return SurveyGridLabels.Combine(SurveyGridLabels.QuestionLabel(questionIndex, nameColumnIndex), questionColumnName);
        }
    }
}
