namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    /// <summary>
    /// Condition type for search service
    /// </summary>
    public enum ConditionType
    {
        /// <summary>
        /// And condition 
        /// </summary>
        LogicalAnd,
        /// <summary>
        /// OR conditions
        /// </summary>
        LogicalOr,
        /// <summary>
        /// Names callers use for the two conditions above.
        /// </summary>
        And = LogicalAnd, Or = LogicalOr
    }
}
