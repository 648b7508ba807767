/*
 * Exposes an analytics Document and works on text locations: the delta between two locations, and
 * converting a location to a DocumentPositionRange.
 */
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal interface IAssociatedDocumentNavigationTable
    {
        Document Document { get; }

        ITextLocation GetDeltaLocation(ITextLocation first, ITextLocation second);
        DocumentPositionRange GetDocumentPositionRange(ITextLocation textLocation);
    }
}
