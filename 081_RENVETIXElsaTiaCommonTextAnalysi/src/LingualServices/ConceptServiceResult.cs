/*
 * Declares the data shapes of concept extraction: the batch parameters, the result list, and the
 * Concept and Phrase objects that carry counts and text matches. ConceptService.Execute reads the
 * grouped segments, the progress maximum and the work client from the parameters. It then merges
 * Concept and Phrase objects in place by adding up their counts.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class ConceptServiceParameters : TextAnalysisParameter
    {
        /// <summary>
        /// Sets the extent to paragraphs with no paragraph processing; the remaining numeric and
        /// boolean base arguments are zero and false.
        /// </summary>
        public ConceptServiceParameters(IDictionary<System.Guid, string> documentContents) : base(
            ContentExtent.Paragraph, documentContents, 0, 0, ParagraphProcessingType.None, false, 0)
        {
        }
    }

    /// <summary>
    /// This is simply a list. Implemented as a list since e.g. count is useful.
    /// </summary>
    public class ConceptServiceResult : List<Concept>
    {
    }

    public class Concept
    {
        public Concept(string noun, int count, List<Phrase> phrases)
        {
            Noun = noun;
            Count = count;
            Phrases = phrases;
        }

        public string Noun { get; set; }

        public int Count { get; set; }

        public List<Phrase> Phrases { get; set; }
    }

    public class Phrase
    {
        public Phrase(string name, int count, List<TextMatch> matches)
        {
            Name = name;
            Count = count;
            Matches = matches;
        }

        public string Name { get; set; }

        public int Count { get; set; }

        public List<TextMatch> Matches { get; set; }
    }
}
