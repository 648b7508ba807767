using System.IO;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.Text
{
    /// <summary>
    /// Reads a text lookup table that was written with <see cref="ITextLookupTable.Save"/>.
    /// </summary>
    public delegate ITextLookupTable LoadTextLookupTable(Stream stream);

    /// <summary>
    /// Generates the text lookup table of the ahtml document that the accessor gives access to;
    /// null when there is no document.
    /// </summary>
    public delegate ITextLookupTable GenerateTextLookupTable(IDocumentContentAccessor documentAccessor);

    /// <summary>
    /// Generates the text lookup table of an ahtml document already parsed by AngleSharp.
    /// </summary>
    public delegate ITextLookupTable GenerateTextLookupTableAngleSharp(IHtmlDocument document);
}
