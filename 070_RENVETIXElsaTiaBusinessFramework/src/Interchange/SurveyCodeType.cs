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
    }
}
