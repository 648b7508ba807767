namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    /// <summary>
    /// The strategy specifying which separator to use for a <see cref="SurveyColumnType.QuestionMultipleAnswers"/> column.
    /// </summary>
    public enum SurveyColumnMultipleAnswersSeparator
    {
        /// <summary>
        /// Use comma as separator character for the column.
        /// </summary>
        Comma,

        /// <summary>
        /// Use semicolon as a separator character for the column.
        /// </summary>
        Semicolon,
    }
}
