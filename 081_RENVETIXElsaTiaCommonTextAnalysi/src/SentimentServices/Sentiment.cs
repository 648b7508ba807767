namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{ 
    /// <summary>
    /// Sentiment enumerator
    /// </summary>
    public enum Sentiment
    {
        /// <summary>
        /// Negative results
        /// </summary>
        Negative,
        /// <summary>
        /// Neutral results
        /// </summary>
        Neutral,
        /// <summary>
        /// Positive results
        /// </summary>
        Positive
    }
}
