/*
 * Search tree leaf that matches one term against the word list given through SetWords. It uses
 * phrase search, wildcard search or case-insensitive exact word comparison, depending on the
 * term's form. Lexemes are ignored, and each match range is expressed relative to the container
 * being searched.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.MachineLearning;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class TextSearchTreeItem : ISearchTreeItem
    {
        private string SearchTerm;
        private IReadOnlyList<ITextContainer> Words;

        public TextSearchTreeItem(string term)
        {
            SearchTerm = term;
        }

        public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
        {
            // nothing to do
        }

        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            Words = words;
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            List<ITextMatch> searchResult = new List<ITextMatch>();
            string textContent = textContainer.Content;
            // The phrase check comes first, so a phrase term that contains '*' still goes to the
            // phrase helper.
            if (PhraseSearchHelper.IsPhraseTerm(SearchTerm))
            {
                searchResult = PhraseSearchHelper.Match(textContainer, SearchTerm);
            }
            else if (SearchTerm.Contains('*') || SearchTerm.Contains('?'))
            {
                searchResult = SearchWitWildCard(textContainer);
            }
            else
            {
                searchResult = Search(textContainer);
            }
            return searchResult;
        }

        private List<ITextMatch> Search(ITextContainer textContainer)
        {
            var searchResult = new List<ITextMatch>();
            // Words has no initial value, so SetWords must be called before Match for non-phrase
            // terms.
            foreach (var word in Words)
            {
                if (word.Content.Equals(SearchTerm, StringComparison.CurrentCultureIgnoreCase))
                {
                    searchResult.Add(CreateMatch(textContainer, word));
                }
            }
            return searchResult;
        }

        private List<ITextMatch> SearchWitWildCard(ITextContainer textContainer)
        {
            var language = textContainer.CultureInfo;
            if (language == null)
            {
                // Without a container culture, English is used to lower-case the pattern.
                language = new System.Globalization.CultureInfo("en");
            }
            // For example, "co?t*" is escaped to "co\?t\*" and becomes "co.t.*".
            string pattern = WildCardToRegular(SearchTerm).ToLower(language);
            var searchResult = new List<ITextMatch>();
            foreach (var word in Words)
            {
                var regexResult = Regex.Match(word.Content, pattern, RegexOptions.IgnoreCase);
                // The match counts only if it covers the whole word. For "scottish", the pattern
                // "co.t.*" finds "cottish", which differs from the word, so that word is rejected.
                if (word.Content.Equals(regexResult.Value))
                {
                    searchResult.Add(CreateMatch(textContainer, word));
                }
            }
            return searchResult;
        }
        private string WildCardToRegular(string value)
        {
            return Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*");
        }

        private ITextMatch CreateMatch(ITextContainer parent, ITextContainer word)
        {
            // Converts the word's absolute start into an offset within the parent. For example, a
            // parent at 100 and a word at 112 with length 5 give the range 12 to 17.
            var relativeRange = (word.AbsoluteRange.Start - parent.AbsoluteRange.Start).RangeWithLength(word.RangeInsideContainer.Length);
            ITextMatch tm = new TextMatch(parent, relativeRange, word.Content);
            tm.Index = word.Index;
            return tm;
        }
    }
}
