/*
 * Handles quoted phrase terms. It recognises a term wrapped in opening and closing phrase
 * characters and strips those characters. It then finds every occurrence of the remaining text in
 * a container's content, ignoring case under the current culture. Matches are reported as ranges
 * within the container.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class PhraseSearchHelper
    {
        public static string PhraseStartCharacters = "'\"\x201A\x2018\x201E\x201C\x201D<\x2039\x00AB";
        public static string PhraseEndCharacters = "'\"\x2018\x2019\x201C\x201D>\x203A\x00BB";

        public static bool IsPhraseTerm(string searchTerm)
        {
            if (string.IsNullOrEmpty(searchTerm))
            {
                return false;
            }
            // Both the first and the last character must be phrase marks. A one-character term
            // whose character is in both sets also qualifies.
            return PhraseStartCharacters.Contains(searchTerm.FirstOrDefault()) && PhraseEndCharacters.Contains(searchTerm.LastOrDefault());
        }

        public static string StripPhraseCharacters(string searchTerm)
        {
            var len = searchTerm.Length;
            var start = 0;
            if (PhraseStartCharacters.Contains(searchTerm.FirstOrDefault()))
            {
                start = 1;
                len--;
            }
            if (PhraseEndCharacters.Contains(searchTerm.LastOrDefault()))
            {
                len--;
            }

            // If stripping would leave nothing, the term is returned unchanged. Example: a term of
            // just two quote marks gives len 0, so the quotes themselves are searched.
            if (start <= searchTerm.Length && len > 0)
            {
                return searchTerm.Substring(start, len);
            }
            return searchTerm;
        }
        public static List<ITextMatch> Match(ITextContainer textContainer, string enteredSearchTerm)
        {
            var searchTerm = StripPhraseCharacters(enteredSearchTerm);

            var matches = new List<ITextMatch>();
            var content = textContainer.Content;
            var index = content.IndexOf(searchTerm, System.StringComparison.CurrentCultureIgnoreCase);
            while (index != -1)
            {
                var ran = index.RangeWithLength(searchTerm.Length);
                var textMatch = new TextMatch(textContainer, ran);
                matches.Add(textMatch);
                // Searching resumes after the previous hit, so occurrences never overlap. Example:
                // searching "aa" in "aaa" finds only index 0.
                index = content.IndexOf(searchTerm, index + searchTerm.Length, System.StringComparison.CurrentCultureIgnoreCase);
            }

            return matches;
        }
    }
}
