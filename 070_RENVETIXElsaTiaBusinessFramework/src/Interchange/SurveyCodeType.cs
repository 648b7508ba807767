namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    /// <summary>
    /// Specifies the type of a code within a survey.
    /// </summary>
    public enum SurveyCodeType
    {
        /// <summary>
        /// Specifies a regular code.
        /// </summary>
        Code,

        /// <summary>
        /// Specifies a parent code whose content is not being evaluated.
        /// </summary>
        Parent,

        /// <summary>
        /// Specifies a child code of a <see cref="Parent"/> code.
        /// </summary>
        Child,

        /// <summary>
        /// A code for an open-ended question: a regular <see cref="Code"/>.
        /// </summary>
        QuestionCode = Code,

        /// <summary>
        /// A code for a closed question that stands for the participants' answers: a <see cref="Parent"/> code.
        /// </summary>
        ParticipantCode = Parent,

        /// <summary>
        /// A code for one answer value of a closed question: a <see cref="Child"/> code.
        /// </summary>
        ValueCode = Child,
    }
}
