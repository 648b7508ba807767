/*
 * Holds the parameter and result types of opinion mining. OpinionMiningResult pairs an aspect word
 * with a sentiment, part-of-speech flags, a significance value and its affections. Affection pairs
 * an Ad string with the text matches behind it. The mining service merges results that are Equal
 * here and then sets Significance to each result's share of all matches.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using Sentiment = RENVETIX.ElsaTia.Common.MachineLearning.Sentiment;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class OpinionMiningParameters : TextAnalysisParameter
    {
        public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Fixes the analysis to paragraph extent; only the document contents vary between calls.
        /// </summary>
        public OpinionMiningParameters(IDictionary<Guid, string> documentContents)
            : base(ContentExtent.Paragraph, documentContents, 0, 0, ParagraphProcessingType.None, false, 0) { }
    }

    public class OpinionMiningResult
    {
        public string Word { get; set; }
        public Sentiment Sentiment { get; set; }
        /// <summary>
        /// The mining service passes the affection count here and later overwrites it with the
        /// result's share of all matches.
        /// </summary>
        public float Significance { get; set; }
        public bool IsNoun { get; set; }
        public bool IsVerb { get; set; }
        public List<Affection> Affections { get; set; }

        public OpinionMiningResult(string word, Sentiment sentiment, float significance, bool isNoun, bool isVerb, List<Affection> affections)
        {
            Word = word;
            Sentiment = sentiment;
            Significance = significance;
            IsNoun = isNoun;
            IsVerb = isVerb;
            Affections = affections;
        }

        /// <summary>
        /// Two results are equal when Word (ordinal string comparison), Sentiment and both
        /// part-of-speech flags match; Significance and Affections are ignored, and non-result
        /// objects fall back to the base reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            var that = obj as OpinionMiningResult;
            if (that == null)
            {
                return base.Equals(obj);
            }
            else
            {
                return this.Word.Equals(that.Word) && this.Sentiment == that.Sentiment && this.IsNoun == that.IsNoun && this.IsVerb == that.IsVerb;
            }
        }

        /// <summary>
        /// Hashes the same fields that the Equals above compares, so equal results hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing; a null
            // Word hashes as 0.
            unchecked
            {
                int hash = Word == null ? 0 : Word.GetHashCode();
                hash = hash * 31 + Sentiment.GetHashCode();
                hash = hash * 31 + IsNoun.GetHashCode();
                hash = hash * 31 + IsVerb.GetHashCode();
                return hash;
            }
        }
    }

    public class Affection
    {
        public string Ad { get; set; }
        /// <summary>
        /// The list is mutable, and the mining service appends matches from merged affections
        /// directly into it.
        /// </summary>
        public List<TextMatch> Matches { get; set; }

        public Affection(string ad, List<TextMatch> matches)
        {
            Ad = ad;
            Matches = matches;
        }
    }
}
