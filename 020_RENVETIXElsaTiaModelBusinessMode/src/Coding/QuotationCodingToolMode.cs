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

        /// <summary>
        /// Same as <see cref="FirstQuotation"/>: the floating coding tool codes the quotation it was opened for.
        /// </summary>
        Floating = FirstQuotation,

        /// <summary>
        /// Same as <see cref="FirstQuotation"/>: the quotation the tool was opened for is coded.
        /// </summary>
        ReadWrite = FirstQuotation,

        /// <summary>
        /// Same as <see cref="FirstQuotation"/>: codings are added to the former (first) quotation.
        /// </summary>
        AddCodingInFormer = FirstQuotation,
    }
}
