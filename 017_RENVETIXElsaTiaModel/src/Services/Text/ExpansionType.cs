using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
    /// <summary>
    /// Ordered from the narrowest span, Exact, to the whole Document.
    /// </summary>
    public enum ExpansionType
    {
        Exact,
        Word,
        Sentence,
        Paragraph,
        Chapter,
        Document,

        /// <summary>
        /// The location is kept as it is.
        /// </summary>
        NoLocation = Exact,
    }
}
