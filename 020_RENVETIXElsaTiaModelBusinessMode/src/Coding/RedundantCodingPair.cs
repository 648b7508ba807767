/*
 * Pairs two links that attach the same code to two quotations, orders them by quotation number,
 * and exposes the code, both quotations and the first quotation's document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class RedundantCodingPair
    {
        public Link CodingOne { get; }

        public Link CodingTwo { get; }

        public Tag Code { get; }

        public Quotation QuotationOne { get; }

        public Quotation QuotationTwo { get; }

        public Document Document { get; }

        /// <summary>
        /// The quotation with the lower number, i.e., the non-pasted one, will be QuotationOne
        /// </summary>
        public RedundantCodingPair(Link redundantCoding1, Link redundantCoding2)
        {
            // If the first link's quotation does not sort strictly before the second's, including
            // when the two are equal, the links are swapped so that QuotationOne is the
            // lower-numbered one.
            if (Quotation.QuotationNumberComparison(
                redundantCoding1.Target as Quotation,
                redundantCoding2.Target as Quotation) < 0)
            {
                CodingOne = redundantCoding1;
                CodingTwo = redundantCoding2;
            }
            else
            {
                CodingOne = redundantCoding2;
                CodingTwo = redundantCoding1;
            }

            // Code and Document come from CodingOne alone. The null-conditionals yield null for a
            // null link or for a source that is not a Tag.
            Code = CodingOne?.Source as Tag;
            QuotationOne = CodingOne?.Target as Quotation;
            QuotationTwo = CodingTwo?.Target as Quotation;
            Document = QuotationOne?.Document;
        }

        public bool DescribesTheSameAs(RedundantCodingPair other)
        {
            // Code and quotations are compared by reference, not the links, so two pairs built
            // from different duplicate links of the same code count as the same.
            return (other != null &&
                    Code == other.Code &&
                    QuotationOne == other.QuotationOne &&
                    QuotationTwo == other.QuotationTwo);
        }
    }
}
