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
        /// More names callers use for the spans above: no expansion (the match or quotation
        /// itself), the expansion to a unit, and the whole text.
        /// </summary>
        None = Exact, Disabled = Exact, Quotation = Exact,
        ToSentence = Sentence, ToParagraph = Paragraph, ToDocument = Document, AllText = Document,

        /// <summary>
        /// Spans that callers name beside the ones above (a PDF line or context, the default
        /// setting, the file); each has its own number.
        /// </summary>
        ToLine = 6,
        ToContext = 7,
        Default = 8,
        File = 9,
    }
}
