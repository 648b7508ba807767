namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    /// <summary>
    /// This is a separate type from the same-named SurveyImport enum; converting between them needs
    /// a cast.
    /// </summary>
    public enum CSVSeperatorType
    {
        Coma,
        Semicolon,
        Tab,

        /// <summary>
        /// Same as <see cref="Coma"/>.
        /// </summary>
        Comma = Coma,
    }
}
