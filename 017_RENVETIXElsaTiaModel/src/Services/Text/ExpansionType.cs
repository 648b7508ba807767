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

        /// <summary>
        /// To the enclosing line, and to the surrounding context.
        /// </summary>
        ToLine = 6,
        ToContext = 7,

        /// <summary>
        /// Names callers use for the expansions above.
        /// </summary>
        ToSentence = Sentence,
        ToParagraph = Paragraph,
        ToDocument = Document,
    }
}
