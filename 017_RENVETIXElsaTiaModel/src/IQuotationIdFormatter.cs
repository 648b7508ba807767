/*
 * Formats a quotation as text, optionally including its first few letters.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model
{
    public interface IQuotationIdFormatter
    {
        string FormatQuotation(Quotation quotation, bool includeFirstFewLetters);
    }
}
