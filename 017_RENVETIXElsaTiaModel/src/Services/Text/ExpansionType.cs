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
        Document
    }
}
