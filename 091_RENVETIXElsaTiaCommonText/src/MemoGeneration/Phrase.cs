/*
 * Holds a phrase and its match count and precomputes MemoTerm, so that name tax with 3 matches
 * gives "tax (3)", which Concept then quotes.
 */
namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    public class Phrase
    {
        public string Name { get; private set; }
        public int MatchCount { get; private set; }
        public string MemoTerm { get; private set; }
        public Phrase(string name, int matches)
        {
            Name = name;
            MatchCount = matches;
            MemoTerm = string.Format("{0} ({1})".NlsNeutral(), Name, MatchCount);
        }
    }
}
