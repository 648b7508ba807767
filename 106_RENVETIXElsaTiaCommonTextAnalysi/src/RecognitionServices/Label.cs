namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    /// <summary>
    /// Categories are inspired by <a href="https://stanfordnlp.github.io/CoreNLP/">Stanford CoreNLP Documentation</a>
    /// </summary>
    public enum Label
    {
        /// <summary>
        /// No entity category assigned.
        /// </summary>
        Unspecified,
        Person,
        Organization,
        Location,
        Miscellaneous
    }
}
