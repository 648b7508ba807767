/*
 * Saved-content view exposing its Medium and analytics Document. It converts text locations to
 * DevExpress ranges or position ranges, and a position to a selection location relative to an
 * opposite end.
 */
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal interface ISavedContent
    {
        Medium DocumentMedium { get; }
        RENVETIX.ElsaTia.Common.Text.Analytics.Document Document { get; }

        DocumentRange GetDocumentRange(ITextLocation textLocation);
        DocumentPositionRange GetDocumentPositionRange(ITextLocation textLocation);
        RichEditTextLocation GetSelectionLocation(DocumentPosition position, ITextLocation oppositeLocation, bool oppositeLocationAtStart);
    }
}
