using System;
using System.Data;
using System.Globalization;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// Resolves the caption of a participant: the participant's name as recorded in the survey, or a positional caption
    /// ("Case n") when the name is missing, empty or whitespace-only.
    /// </summary>
    internal static class SurveyParticipantCaption
    {
        /// <summary>
        /// The column of the participant name, or -1 when the table has none.
        /// </summary>
        internal static int FindNameColumnIndex(DataTable table)
        {
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (SurveyCellPresentationRule.GetColumnType(column) == SurveyColumnType.Name)
                    {
                        // The first Name-typed column wins; any later ones are ignored.
                        return column.Ordinal;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// The caption of the participant at <paramref name="participantIndex"/> - the participant's name as recorded in the survey,
        /// or a positional caption when the name is missing, empty or whitespace-only.
        /// </summary>
        internal static string For(DataTable table, int nameColumnIndex, int participantIndex)
        {
            return Resolve(ReadName(table, nameColumnIndex, participantIndex), participantIndex);
        }

        /// <summary>
        /// The recorded name, or the positional caption for a participant with no usable name.
        /// </summary>
        internal static string Resolve(string recordedName, int participantIndex)
        {
            // The caption is 1-based: participant index 0 becomes "Case 1". The invariant culture
            // keeps the number format independent of locale.
            return string.IsNullOrWhiteSpace(recordedName)
                ? string.Format(CultureInfo.InvariantCulture,
                    "Case {0}".NlsNeutral(),
                    participantIndex + 1)
                : recordedName;
        }

        private static string ReadName(DataTable table, int nameColumnIndex, int participantIndex)
        {
            // A missing table, an out-of-range column or an out-of-range row gives null, which
            // falls back to the positional caption rather than throwing.
            if (table == null || nameColumnIndex < 0 || nameColumnIndex >= table.Columns.Count)
            {
                return null;
            }

            if (participantIndex < 0 || participantIndex >= table.Rows.Count)
            {
                return null;
            }

            object value = table.Rows[participantIndex][nameColumnIndex];

            // DBNull cells count as having no name.
            return value is DBNull || value == null ? null : value.ToString();
        }
    }
}
