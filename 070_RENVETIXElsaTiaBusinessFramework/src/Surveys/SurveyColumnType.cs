namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    /// <summary>
    /// Specifies the type of a column in survey data expressed as a strategy.
    /// </summary>
    public enum SurveyColumnType
    {
        /// <summary>
        /// Specifies that the column is of an undefined type and it's handling is the responsibility of the caller.
        /// </summary>
        Undefined,

        /// <summary>
        /// Specifies that the column has no relevance.
        /// </summary>
        Ignored,

        /// <summary>
        /// Specifies that the column contains a unique id of the participant which is used as the name for this participant.
        /// </summary>
        Name,

        /// <summary>
        /// Specifies that the column contains a comment for the participant.
        /// </summary>
        Comment,

        /// <summary>
        /// Specifies that the column contains the single answer to a question.
        /// </summary>
        QuestionSingleAnswer,

        /// <summary>
        /// Specifies that the column contains the multiple answers to a question.
        /// </summary>
        QuestionMultipleAnswers,

        /// <summary>
        /// Specifies that the column contains the answers to an open ended question.
        /// </summary>
        QuestionOpenEnded,
    }
}
