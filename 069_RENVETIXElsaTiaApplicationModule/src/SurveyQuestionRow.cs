using System;
using System.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// A question presented as a row, for a <see cref="SurveyOrientation.Transposed"/> survey: each question becomes the header of its own
    /// row, and each participant a column - see <see cref="ISurveyQuestionRow"/>.
    /// </summary>
    internal sealed class SurveyQuestionRow : ISurveyQuestionRow
    {
        private readonly DataColumn _column;
        private readonly int _nameColumnIndex;

        internal SurveyQuestionRow(DataColumn column, int nameColumnIndex)
        {
            // A null column is rejected here, so later members can use _column without checks.
            ArgumentNullException.ThrowIfNull(column);

            _column = column;
            _nameColumnIndex = nameColumnIndex;

            // Resolved once at construction, so later changes to the column's type metadata are
            // not picked up.
            CellPresentation = SurveyCellPresentationRule.ResolveForColumn(column);
        }

        /// <summary>
        /// The index of the question - i.e. the ordinal of its column.
        /// </summary>
        internal int QuestionIndex => _column.Ordinal;

        /// <summary>
        /// The caption of the question as recorded in the survey table.
        /// </summary>
        public string QuestionColumnName => _column.ColumnName;

        /// <summary>
        /// The caption of the question for the row header - see <see cref="SurveyRowHeaderCaption"/>.
        /// </summary>
        public string LabelledQuestionColumnName => SurveyRowHeaderCaption.ForQuestion(QuestionColumnName, QuestionIndex, _nameColumnIndex);

        /// <summary>
        /// The representation of the question's cells - see <see cref="SurveyCellPresentationRule"/>.
        /// </summary>
        public SurveyCellPresentation CellPresentation { get; }
    }
}
