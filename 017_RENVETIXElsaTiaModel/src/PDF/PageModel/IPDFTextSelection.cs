/*
 * A PDF text location that also tells which end holds the caret.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel
{
    public interface IPDFTextSelection : IPDFTextLocation
    {
        bool IsCaretAtEnd { get; }
    }
}
