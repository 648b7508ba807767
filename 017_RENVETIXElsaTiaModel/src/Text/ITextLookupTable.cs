using System.IO;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Text
{
    /// <summary>
    /// Maps positions between the text forms of a hypertext document: its natural (display
    /// character) text, its UTF-16 code units and its html locations.
    /// </summary>
    public interface ITextLookupTable
    {
        /// <summary>
        /// The canonical text of the document.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Writes the table to the stream, so that <see cref="LoadTextLookupTable"/> can read it back.
        /// </summary>
        void Save(Stream stream);

        /// <summary>
        /// Maps the text location to a range of natural (display character) indexes.
        /// </summary>
        Range NaturalRangeForTextLocation(TextLocation location);

        /// <summary>
        /// Maps the html location to the natural (display character) index it stands at.
        /// </summary>
        int NaturalIndexForHtmlLocation(HtmlLocation location);

        /// <summary>
        /// Maps the html range to a range of UTF-16 code unit indexes.
        /// </summary>
        Range CodeUnitRangeForHtmlRange(HtmlRange range);

        /// <summary>
        /// The part of <see cref="Text"/> that the range of UTF-16 code unit indexes covers.
        /// </summary>
        string SubstringForCodeUnitRange(Range range);
    }
}
