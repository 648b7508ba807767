/*
 * Holds a concept's name, a phrase count passed in by the caller rather than counted from the
 * list, and its phrases, and builds PhrasesTerm once at construction for the concepts memo's
 * phrases column.
 */
using System.Collections.Generic;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    public class Concept
    {
        public string Name { get; private set; }
        public int PhraseCount { get; private set; }

        public List<Phrase> Phrases { get; private set; }
        public string PhrasesTerm { get; private set; }
        public Concept(string name, int count, List<Phrase> phrases)
        {
            Name = name;
            PhraseCount = count;
            Phrases = phrases;
            BuildPhraseTerm();
        }

        private void BuildPhraseTerm()
        {
            var builder = new StringBuilder();
            foreach (var phrase in this.Phrases)
            {
                // Each term is wrapped in quotes and followed by a space, so MemoTerms tax (3) and
                // rate (1) become "tax (3)" "rate (1)" once Trim drops the final space; a null
                // phrase list makes the foreach throw.
                builder.Append("\"".NlsNeutral() + phrase.MemoTerm + "\" ".NlsNeutral());
            }
            PhrasesTerm = builder.ToString().Trim();
        }
    }
}
