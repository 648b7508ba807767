using System;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// Maps between the orientation-neutral addressing of a <see cref="SurveyLocation"/> (participant/row index and question/column index)
    /// and the grid coordinates (row key and column key), which depend on the survey's orientation.
    /// </summary>
    /// <remarks>
    /// In a normal survey each participant is a row and each question a column. Transposed surveys swap the axes: each question is a
    /// row and each participant a column.
    /// </remarks>
    internal static class SurveyOrientationMap
    {
        /// <summary>
        /// The grid row key of the cell of the given participant and question.
        /// </summary>
        internal static int GetRowKey(SurveyOrientation orientation, int participantIndex, int questionIndex)
        {
            // For example, participant 3 and question 5 give row key 3 when Normal and 5 when
            // Transposed.
            return orientation switch
            {
                SurveyOrientation.Normal => participantIndex,
                SurveyOrientation.Transposed => questionIndex,
                _ => throw new NotSupportedException()
            };
        }

        /// <summary>
        /// The grid column key of the cell of the given participant and question.
        /// </summary>
        internal static int GetColumnKey(SurveyOrientation orientation, int participantIndex, int questionIndex)
        {
            return orientation switch
            {
                SurveyOrientation.Normal => questionIndex,
                SurveyOrientation.Transposed => participantIndex,
                _ => throw new NotSupportedException()
            };
        }

        internal static int GetRowKey(SurveyOrientation orientation, SurveyLocation location)
        {
            // The location's Row is the participant index and its Column the question index,
            // whatever the orientation.
            ArgumentNullException.ThrowIfNull(location, nameof(location));
            return GetRowKey(orientation, location.Row, location.Column);
        }

        internal static int GetColumnKey(SurveyOrientation orientation, SurveyLocation location)
        {
            ArgumentNullException.ThrowIfNull(location, nameof(location));
            return GetColumnKey(orientation, location.Row, location.Column);
        }

        /// <summary>
        /// Converts a position on the grid back into a participant/row and question/column index.
        /// </summary>
        internal static void ToAddress(SurveyOrientation orientation, int rowKey, int columnKey, out int participantIndex, out int questionIndex)
        {
            // This is the inverse of GetRowKey and GetColumnKey: Transposed row key 5 and column
            // key 3 give participant 3 and question 5.
            switch (orientation)
            {
                case SurveyOrientation.Normal:
                    participantIndex = rowKey;
                    questionIndex = columnKey;
                    break;
                case SurveyOrientation.Transposed:
                    participantIndex = columnKey;
                    questionIndex = rowKey;
                    break;
                default:
                    // Any orientation other than the two handled values throws instead of guessing
                    // an axis.
                    throw new NotSupportedException();
            }
        }
    }
}
