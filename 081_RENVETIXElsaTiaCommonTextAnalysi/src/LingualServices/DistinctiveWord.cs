/*
 * Holds one word's relative frequency in two text sets and derives signed scores from the
 * difference.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public struct DistinctiveWord
    {
        public string Word { get; set; }
        /// <summary>
        /// Example: proportions 0.012 and 0.004 give a difference of 0.008, so ScoreSetA is 8 and
        /// ScoreSetB is -8.
        /// </summary>
        public double ScoreSetA => DifferenceInProportionAToB * 1000;
        public double ScoreSetB => ScoreSetA * -1;
        public IList<ITextContainerWithMatches> MatchesSetA { get; set; }
        public IList<ITextContainerWithMatches> MatchesSetB { get; set; }
        public double ProportionInSetA { get; set; }
        public double ProportionInSetB { get; set; }
        public double DifferenceInProportionAToB => ProportionInSetA - ProportionInSetB;
    }
}
