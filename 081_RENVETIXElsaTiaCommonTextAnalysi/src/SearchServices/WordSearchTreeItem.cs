/*
 * Search tree leaf that matches one term against the words from SetWords and, after SetLexemes,
 * against lexemes. Match tries phrase, wildcard, lexeme and exact word search in that order. It
 * takes Language from the container on each call. WordCache maps each phrase hit to the words it
 * covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class WordSearchTreeItem : ISearchTreeItem
    {
        private string SearchTerm;
        private bool UseLexemes;
        private System.Globalization.CultureInfo Language;
        private IReadOnlyList<Lexeme> Lexemes;
        private IReadOnlyList<ITextContainer> Words;
        private DocumentWordCache WordCache;

        public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
        {
            Lexemes = lexemes;
            // Once set, UseLexemes stays true for later Match calls.
            UseLexemes = true;
        }

        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            Words = words;
            // The cache is keyed by a new guid, not by the document's guid.
            WordCache = new DocumentWordCache(Guid.NewGuid(), words);
        }

        public WordSearchTreeItem(string term)
        {
            SearchTerm = term;
            Lexemes = new List<Lexeme>();
            Words = new List<ITextContainer>();
            // English is only a default, because Match replaces it with the container's culture.
            Language = new System.Globalization.CultureInfo("en");
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            Language = textContainer.CultureInfo;
            string textContent = textContainer.Content;
            if (PhraseSearchHelper.IsPhraseTerm(SearchTerm))
            {
                return SearchPhrase(textContainer);
            }

            if (SearchTerm.Contains('*') || SearchTerm.Contains('?'))
            {
                return SearchWithWildCard();
            }

            if (UseLexemes)
            {
                return SearchLexemes(textContainer);
            }

            return SearchWords();
        }

        private IReadOnlyList<ITextMatch> SearchWords()
        {
            var searchResult = new List<ITextMatch>();
            foreach (var word in Words)
            {
                if (word.Content.Equals(SearchTerm, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The range starts at 0 within the word container itself, so the match points
                    // into the word rather than into its parent.
                    ITextMatch tm = new TextMatch(word, 0.RangeWithLength(word.RangeInsideContainer.Length), word.Content);
                    tm.Index = word.Index;
                    searchResult.Add(tm);
                }
            }
            return searchResult;
        }

        private IReadOnlyList<ITextMatch> SearchLexemes(ITextContainer textContainer)
        {
            List<ITextMatch> searchResult = new List<ITextMatch>();

            // The term is lexemised with the current Language. Its first lexeme is used, or the
            // raw term if lexemisation returns none, and it is compared case-insensitively with
            // each lexeme of the document.
            IReadOnlyList<Lexeme> searchLexemes = LexemisationService.Execute(SearchTerm, this.Language);
            string queryLexeme = SearchTerm;
            if (searchLexemes.FirstOrDefault() != null)
            {
                queryLexeme = searchLexemes.FirstOrDefault().Content;
            }

            foreach (var lexeme in Lexemes)
            {
                if (lexeme.Content.Equals(queryLexeme, StringComparison.CurrentCultureIgnoreCase))
                {
                    var range = (lexeme.Range.Start).RangeWithLength(lexeme.Range.Length);
                    // Each hit gets a child container over the lexeme's range, and the match spans
                    // that whole child and carries lexeme.Original as its text.
                    var container = new TextContainer(textContainer, range);
                    searchResult.Add(new TextMatch(container, 0.RangeWithLength(lexeme.Range.Length), lexeme.Original));
                }
            }
            return searchResult;
        }

        private IReadOnlyList<ITextMatch> SearchWithWildCard()
        {
            string pattern = WildCardToRegular(SearchTerm).ToLower(Language);
            var searchResult = new List<ITextMatch>();
            foreach (var word in Words)
            {
                var regexResult = Regex.Match(word.Content, pattern, RegexOptions.IgnoreCase);
                if (word.Content.Equals(regexResult.Value))
                {
                    ITextMatch tm = new TextMatch(word, 0.RangeWithLength(word.RangeInsideContainer.Length), word.Content);
                    tm.Index = word.Index;
                    searchResult.Add(tm);
                }
            }
            return searchResult;
        }

        private IReadOnlyList<ITextMatch> SearchPhrase(ITextContainer textContainer)
        {
            var searchResult = new List<ITextMatch>();
            string textContent = textContainer.Content;
            var phraseSearchResult = PhraseSearchHelper.Match(textContainer, SearchTerm);
            // Without an earlier SetWords, WordCache is null and phrase search returns no matches.
            if (WordCache != null)
            {
                foreach (var phraseMatch in phraseSearchResult)
                {
                    var wordsInRange = WordCache.GetWords(phraseMatch);
                    if (wordsInRange.Any())
                    {
                        var firstWord = wordsInRange.FirstOrDefault();
                        var lastWord = wordsInRange.LastOrDefault();
                        if (firstWord != null && lastWord != null)
                        {
                            // Converts word positions into offsets within the container. For
                            // example, with the container starting at 50, a first word at 60 and a
                            // last word ending at 72, the range is 10 to 22.
                            var start = firstWord.AbsoluteRange.Start - textContainer.RangeInsideContainer.Start;
                            var end = lastWord.AbsoluteRange.End - textContainer.RangeInsideContainer.Start;
                            var range = start.RangeTo(end);
                            var tc = new TextContainer(textContainer, range);
                            var tcContent = tc.Content;
                            var strippedPhrase = PhraseSearchHelper.StripPhraseCharacters(SearchTerm);
                            // IndexOf with a string argument is culture-sensitive and
                            // case-sensitive, and a match is added only when the stripped phrase
                            // occurs within the covered words.
                            var result = tcContent.IndexOf(strippedPhrase);
                            if (result != -1)
                            {
                                var textMatch = new TextMatch(tc, result.RangeWithLength(strippedPhrase.Length), null);
                                searchResult.Add(textMatch);
                            }
                        }
                    }
                }
            }
            return searchResult;
        }

        private string WildCardToRegular(string value)
        {
            return Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*");
        }
    }
}
