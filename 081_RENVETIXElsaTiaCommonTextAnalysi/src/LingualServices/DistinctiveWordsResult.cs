using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    /// <summary>
    /// Returns collection of distinctive words
    /// </summary>
    public struct DistinctiveWordsResult
    {
        /// <summary>
        /// Collection of distinctive words
        /// </summary>
        public List<DistinctiveWord> DistinctiveWords;
    }
}
