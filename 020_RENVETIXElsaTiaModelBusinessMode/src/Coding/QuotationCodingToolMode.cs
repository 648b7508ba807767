namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Represents the source quotation context the QuotationCodingTool works in
    /// </summary>
    [ValueObject]
    public enum QuotationCodingToolMode
    {
        /// <summary>
        /// Represents no source quotation recognition at all,
        /// i.e., both quotations are treated as equally relevant
        /// </summary>
        BothQuotations,

        /// <summary>
        /// Indicates that the first quotation is the sole source quotation
        /// </summary>
        FirstQuotation,

        /// <summary>
        /// Indicates that the second quotation is the sole source quotation
        /// </summary>
        SecondQuotation,
    }
}
