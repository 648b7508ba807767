using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    /// <summary>
    /// Represents an item in a search tree which represents a query.
    /// </summary>
    public class TextSearchTreeItem : ISearchTreeItem
    {
        private string SearchTerm;
        private IReadOnlyList<ITextContainer> Words;

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="term">A search term.</param>
        public TextSearchTreeItem(string term)
        {
            SearchTerm = term;
        }

        /// <summary>
        /// Passes the lexemes to a search tree item. 
        /// Use in lexemised search only.
        /// </summary>
        /// <param name="lexemes">An array of lexemes.</param>
        public void SetLexemes(IReadOnlyList<Lexeme> lexemes) { }

        /// <summary>
        /// Passes the words to a search tree item.
        /// Is not used in textual search. 
        /// </summary>
        /// <param name="words">An array of words.</param>
        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            Words = words;
        }

        /// <summary>
        /// Matches the search criterion with the text in a given text container.
        /// </summary>
        /// <param name="textContainer">A text container.</param>
        /// <returns>Zero or more matches.</returns>
        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            string text = textContainer.Content;
            // Phrase terms are checked first, so a quoted term that also holds '*' or '?' is
            // matched as a phrase and not as a wildcard pattern.
            if (PhraseSearchHelper.IsPhraseTerm(SearchTerm))
            {
                matches = PhraseSearchHelper.Match(textContainer, SearchTerm);
            }
            else if (SearchTerm.Contains('*') || SearchTerm.Contains('?'))
            {
                // Wildcard and plain matching both walk the words passed through SetWords, so
                // SetWords must be called before Match or the loop fails on a null list.
                matches = SearchWitWildCard(textContainer);
            }
            else
            {
                matches = Search(textContainer);
            }
            return matches; 
        }

        /// <summary>
        /// Exact word matching compares each word as a whole and ignores case under the current
        /// culture, so a term never matches part of a word.
        /// </summary>
        private List<ITextMatch> Search(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            foreach (var word in Words)
            {
                if (word.Content.Equals(SearchTerm, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The match is positioned relative to the searched container and not to the
                    // word, so it can be shown inside the segment that was passed in.
                    matches.Add(CreateMatch(textContainer, word)); 
                }
            }
            return matches;
        }

        private List<ITextMatch> SearchWitWildCard(ITextContainer textContainer)
        {
            var cultureInfo = textContainer.CultureInfo;
            // Without a culture on the container, lowercasing falls back to English so the pattern
            // is still built the same way every time.
            if(cultureInfo == null) cultureInfo = new CultureInfo("en");
            string pattern = WildCardToRegular(SearchTerm).ToLower(cultureInfo);
            var matches = new List<ITextMatch>();

            foreach (var word in Words)
            {
                string content = word.Content;
                // The pattern is not anchored, so it can match only part of the word; the next
                // check keeps the word only when the match covers all of it.
                var m = Regex.Match(content, pattern, RegexOptions.IgnoreCase);
                // Requiring the matched value to equal the whole word acts like anchoring at both
                // ends, so "te?t" matches "test" but not "tests".
                if (content.Equals(m.Value))
                {
                    matches.Add(CreateMatch(textContainer, word));
                }
            }
            return matches;
        }

        private string WildCardToRegular(string value)
        {
            // Escaping first turns '?' and '*' into "\?" and "\*", which are then replaced, so
            // every other regex character in the term stays literal. For example "ab*" becomes
            // "ab.*".
            return Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*");
        }

        private ITextMatch CreateMatch(ITextContainer parent, ITextContainer word)
        {
            // The word's absolute start minus the parent's absolute start gives its offset inside
            // the parent. A word at absolute 120 in a parent starting at 100 gives a range
            // starting at 20 with the word's length.
            var range = (word.AbsoluteRange.Start - parent.AbsoluteRange.Start).RangeWithLength(word.RangeInsideContainer.Length);
            ITextMatch match = new TextMatch(parent, range, word.Content);
            match.Index = word.Index;
            return match; 
        }

    }

    /// <summary>
    /// Encapsulates the search information.
    /// </summary>
    public class TextualSearchCriterion : ISearchCriterion
    {
        /// <summary>
        /// Is true if lexemisation is active.
        /// </summary>
        public bool UseLexemisation;
        /// <summary>
        /// Represents the search tree.
        /// </summary>
        protected ISearchTreeItem SearchTree;

        /// <summary>
        /// Passed all segmented words for all documents 
        /// </summary>
        public Dictionary<Guid,DocumentWordCache> WordsInDocument { get; private set; }

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="useLexemes">Is true if lexemisation is used.</param>
        /// <param name="root">The root of the search tree.</param>
        public TextualSearchCriterion(bool useLexemes, ISearchTreeItem root)
        {
            WordsInDocument = new Dictionary<Guid, DocumentWordCache>();
            UseLexemisation = useLexemes;
            SearchTree = root;
        }

        public void SetWords(Dictionary<Guid, IEnumerable<ITextContainer>> words)
        {
            // A fresh dictionary is built on every call, so words from an earlier search never
            // carry over into this one.
            WordsInDocument = new Dictionary<Guid, DocumentWordCache>();
            foreach (var documentInfo in words)
            {
                WordsInDocument[documentInfo.Key] = new DocumentWordCache(documentInfo.Key, documentInfo.Value);
            }
        }

        /// <summary>
        /// Should be ignored.
        /// </summary>
        /// <param name="textContainer"></param>
        /// <returns></returns>
        public virtual IReadOnlyList<ITextMatch> Match(ITextContainer textContainer) { return new List<ITextMatch>(); }
    }

    /// <summary>
    /// Represents a conditional item in a search tree which can have siblings with an AND condition.
    /// </summary>
    public class WordSearchConditionalItem : ISearchTreeItem
    {
        private ConditionType Condition;
        private List<ISearchTreeItem> SearchItems;

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="condition">The condition type.</param>
        /// <param name="items">A collection of child search tree items.</param>
        public WordSearchConditionalItem(ConditionType condition, List<ISearchTreeItem> items)
        {
            Condition = condition;
            // OfType drops null entries from the list, so the AND and OR loops never call Match on
            // a null child.
            SearchItems = items.OfType<ISearchTreeItem>().ToList();
        }

        /// <summary>
        /// Passes the lexemes to a search tree item.
        /// Refer to the class <see cref="WordSearchTreeItem"/> for more information.
        /// </summary>
        /// <param name="lexemes">A collection of lexemes.</param>
        public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
        {
            foreach (var item in SearchItems)
            {
                item.SetLexemes(lexemes);
            }
        }

        /// <summary>
        /// Passes the words to a search tree item.
        /// </summary>
        /// <param name="words">A collection of words.</param>
        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            foreach (var item in SearchItems)
            {
                item.SetWords(words);
            }
        }

        /// <summary>
        /// Matches the text stored in a given text container with a search criterion.
        /// </summary>
        /// <param name="textContainer">A text container.</param>
        /// <returns>Zero or more matches.</returns>
        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            if (Condition == ConditionType.LogicalAnd)
            {
                return MatchLogicalAnd(textContainer);
            }
            return MatchLogicalOr(textContainer);
        }

        /// <summary>
        /// AND keeps only matches whose absolute range is found in every child's results. The first
        /// child with no match, or with no overlap, ends the search with an empty list.
        /// </summary>
        private IReadOnlyList<ITextMatch> MatchLogicalAnd(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            bool first = true;
            foreach (var item in SearchItems)
            {
                var itemMatches = item.Match(textContainer);
                if (!itemMatches.Any()) return new List<ITextMatch>();
                if (first)
                {
                    matches.AddRange(itemMatches);
                    first = false;
                }
                else
                {
                    var newMatches = new List<ITextMatch>();
                    foreach (var match in itemMatches)
                    {
                        // Matches count as the same only when their absolute ranges are equal, so
                        // children that hit overlapping but unequal spans do not satisfy AND.
                        var existingMatch = matches.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange));
                        if (existingMatch != null)
                        {
                            // The match kept from the earlier list wins over the new child's
                            // match, so the result objects always come from the first child.
                            newMatches.Add(existingMatch);
                        }
                    }

                    if (newMatches.Any())
                    {
                        matches = newMatches;
                    }
                    else
                    {
                        return new List<ITextMatch>();
                    }
                }
            }
            return matches;
        }

        /// <summary>
        /// OR joins the results of all children and drops any match whose absolute range is already
        /// taken. The earliest child's match for a range is the one kept.
        /// </summary>
        private IReadOnlyList<ITextMatch> MatchLogicalOr(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            {
                foreach (var item in SearchItems)
                {
                    foreach (var match in item.Match(textContainer))
                    {
                        if (matches.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange)) == null)
                        {
                            matches.Add(match);
                        }
                    }
                }
            }
            return matches;
        }

    }

    /// <summary>
    /// A search criterion which is used for text segmentation search including lexemisation.
    /// </summary>
    public class WordSearchCriterion : TextualSearchCriterion
    {
        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="useLexemisation">Is true if lexemisation is active.</param>
        /// <param name="root">The root of the search tree.</param>
        public WordSearchCriterion(bool useLexemisation, ISearchTreeItem root) : base(useLexemisation, root) { }

        /// <summary>
        /// Matches the search criterion with the text in a given text container.
        /// </summary>
        /// <param name="textContainer">A text container.</param>
        /// <returns>Zero or more matches.</returns>
        public override IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            // The container is split into word segments for each call, so every container gets its
            // own word list before the tree is matched.
            var segmentationResult = SegmentationService.Execute(textContainer.CultureInfo, textContainer.DocumentGuid, textContainer.Content, ContentExtent.Word);
            int index = 0;
            foreach (var segment in segmentationResult)
            {
                segment.CultureInfo = textContainer.CultureInfo;
                // Indexes number the words from zero in segmentation order. The tree items copy
                // this number into each match they create.
                segment.Index = index;
                index++;
            }
            // Words must be set before lexemes, because SetWords on the leaf items also rebuilds
            // their word cache that phrase search uses.
            SearchTree.SetWords(segmentationResult);
            if (UseLexemisation)
            {
                IReadOnlyList<Lexeme> lexemes = LexemisationService.Execute(textContainer);
                // SetLexemes switches the leaf items to lexeme matching, and nothing shown here
                // switches them back.
                SearchTree.SetLexemes(lexemes);
            }
            return SearchTree.Match(textContainer);
        }
    }

    /// <summary>
    /// Represents an item in a search tree which represents a query.
    /// </summary>
    public class WordSearchTreeItem : ISearchTreeItem
    {
        private string SearchTerm;
        private bool UseLexemes;
        private CultureInfo Language;
        private IReadOnlyList<Lexeme> Lexemes;
        private IReadOnlyList<ITextContainer> Words;
        private DocumentWordCache WordCache;

        /// <summary>
        /// Passes the lexemes to a search tree item. 
        /// Use in lexemised search only.
        /// </summary>
        /// <param name="lexemes">An array of lexemes.</param>
        public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
        {
            Lexemes = lexemes; 
            UseLexemes = true; 
        }

        /// <summary>
        /// Passes the words to a search tree item.
        /// Is not used in lexemised search. 
        /// </summary>
        /// <param name="words">An array of words.</param>
        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            Words = words;
            // create a new word cache because one search item may be encountered in more than one document
            WordCache = new DocumentWordCache(Guid.NewGuid(), words);
        }

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="term">A search term.</param>
        public WordSearchTreeItem(string term)
        {
            SearchTerm = term;
            Lexemes = new List<Lexeme>();
            Words = new List<ITextContainer>(); 
            Language = new CultureInfo("en");
        }

        /// <summary>
        /// Matches the search criterion with the text in a given text container.
        /// </summary>
        /// <param name="textContainer">A text container.</param>
        /// <returns>Zero or more matches.</returns>
        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            // The container's culture replaces the English default, so wildcard lowercasing and
            // lexemising of the term follow the text's language.
            Language = textContainer.CultureInfo;
            string text = textContainer.Content;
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
            // When no lexemes have been set, plain words are compared. The word list starts out
            // empty, so before SetWords this returns no matches.
            return SearchWords();
        }

        private IReadOnlyList<ITextMatch> SearchWords()
        {
            var matches = new List<ITextMatch>();
            foreach (var word in Words)
            {
                if (word.Content.Equals(SearchTerm, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Here the range starts at zero and is relative to the word itself, unlike
                    // TextSearchTreeItem, which positions matches inside the searched container.
                    var range = RangeExtensions.RangeWithLength(0, word.RangeInsideContainer.Length);
                    ITextMatch match = new TextMatch(word, range, word.Content);
                    match.Index = word.Index;
                    matches.Add(match); 
                }
            }
            return matches; 

        }

        private IReadOnlyList<ITextMatch> SearchLexemes(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            // The search term is reduced to its lexeme so that inflected forms in the text can
            // match it. When the service gives no lexeme, the raw term is compared instead.
            var searchLexemes = LexemisationService.Execute(SearchTerm, Language);
            string searchTerm = SearchTerm;
            if(searchLexemes.FirstOrDefault() != null)
            {
                searchTerm = searchLexemes.FirstOrDefault().Content;
            }

            foreach(var lexeme in Lexemes)
            {
                if(lexeme.Content.Equals(searchTerm, StringComparison.CurrentCultureIgnoreCase))
                {
                    // A sub-container is made around each matching lexeme, and the match spans
                    // that whole sub-container from zero. The original word form is reported as
                    // the match text.
                    var range = RangeExtensions.RangeWithLength(lexeme.Range.Start, lexeme.Range.Length); 
                    var container = new TextContainer(textContainer, range);
                    matches.Add(new TextMatch(container, RangeExtensions.RangeWithLength(0, lexeme.Range.Length), lexeme.Original));
                }
            }
            return matches; 
        }

        private IReadOnlyList<ITextMatch> SearchWithWildCard()
        {
            // The pattern is lowercased with the text's culture, and IgnoreCase is also applied
            // when matching.
            string searchTerm = WildCardToRegular(SearchTerm).ToLower(Language);
            var matches = new List<ITextMatch>();
            foreach (var word in Words)
            {
                string text = word.Content;                
                var m = Regex.Match(text, searchTerm, RegexOptions.IgnoreCase);
                if (text.Equals(m.Value))
                {
                    var range = RangeExtensions.RangeWithLength(0, word.RangeInsideContainer.Length);
                    ITextMatch match = new TextMatch(word, range, word.Content);
                    match.Index = word.Index;
                    matches.Add(match); 
                }
            }
            return matches; 
        }

        private IReadOnlyList<ITextMatch> SearchPhrase(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>(); 
            string text = textContainer.Content;
            var phraseMatches = PhraseSearchHelper.Match(textContainer, SearchTerm);
            // Phrase results come out only when a word cache exists, which means SetWords has been
            // called. Otherwise the list is always empty.
            if (WordCache != null)
            {
                foreach (var phraseMatch in phraseMatches)
                {
                    var containers = WordCache.GetWords(phraseMatch);
                    if (containers.Any())
                    {
                        // a phrase match spans over several containers
                        // Need to calculate the ranges, create big container and then search inside the big container and finally create a match
                        IText first = containers.FirstOrDefault();
                        IText last = containers.LastOrDefault();
                        if (first != null && last != null)
                        {
                            // Word positions are absolute, so the container's own start is
                            // subtracted. A first word at 150 and a last word ending at 170, in a
                            // container starting at 100, give the range 50 to 70.
                            var start = first.AbsoluteRange.Start - textContainer.AbsoluteRange.Start;
                            var end = last.AbsoluteRange.End - textContainer.AbsoluteRange.Start;
                            var bigRange = RangeExtensions.RangeTo(start, end);
                            var bigSegment = new TextContainer(textContainer, bigRange);
                            var bigContent = bigSegment.Content;
                            var phrase = PhraseSearchHelper.StripPhraseCharacters(SearchTerm);
                            // The plain phrase is searched with a culture-sensitive IndexOf inside
                            // the joined span. Only its first occurrence there is reported.
                            var phraseIndex = bigContent.IndexOf(phrase);
                            if (phraseIndex != -1)
                            {
                                var resultantMatch = new TextMatch(bigSegment, RangeExtensions.RangeWithLength(phraseIndex, phrase.Length), null);
                                matches.Add(resultantMatch);
                            }
                        }
                    }
                }
            }
            return matches; 
        }

        private string WildCardToRegular(string value)
        {
            return Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*");
        }

    }

    #region Service
    /// <summary>
    /// Text search service
    /// </summary>
    public abstract class SearchService : ServiceBase<TextAnalysisParameter, TextAnalysisResult>
    {
        public static TextAnalysisResult Execute(TextAnalysisParameter parameter)
        {
            return ServiceRegistry.Global.ExecuteService<SearchService, TextAnalysisParameter, TextAnalysisResult>(parameter).Result;
        }
    }
    /// <summary>
    /// Implements the word search service.
    /// </summary>
    public class TextSearchService : SearchService
    {
        protected override void CheckParameters(TextAnalysisParameter parameters)
        {
            Contract.RequiresNotNull(parameters.DocumentContents, nameof(parameters.DocumentContents));
        }

        protected override ServiceMerit InternalQueryMerit(TextAnalysisParameter parameters)
        {
            if (parameters.GetType() != typeof(TextSearchParameter))
            {
                return ServiceMerit.Uncapable;
            }
            return ServiceMerit.Normal;
        }

        protected override TextAnalysisResult InternalExecute(TextAnalysisParameter parameter)
        {
            bool cancel = false;
            double progress = 0.0;
            TextAnalysisResult result = new();
            // Any parameter type other than TextSearchParameter returns an empty default result,
            // which matches InternalQueryMerit turning such parameters down.
            if (parameter is not TextSearchParameter searchParameter) return result;

            var searchCriterion = searchParameter.SearchCriterion;
            if (searchCriterion == null)
            {
                return result;
            }
            parameter.WorkClient?.SetProgress(0, parameter.MaxProgressValue, 0); 
            bool useLexemisation = false;
            if (searchCriterion is TextSearchCriterion criterion)
            {
                useLexemisation = criterion.UseLexemisation; 
            }
            else if (searchCriterion is WordSearchCriterion wordSearchCriterion) 
            {
                useLexemisation = wordSearchCriterion.UseLexemisation; 
            }

            // Do lexemisation first time the parameter is passed
            if (useLexemisation)
            {
                // Each document is lexemised once before matching. The results are thrown away
                // here, so only side effects of the service call carry over.
                var docs = parameter.DocumentContents.Select(x => (x.Key, x.Value)).ToList();
                foreach (var (guid, text) in docs)
                {
                    var textContainer = new TextContainer(guid, text)
                    {
                        CultureInfo = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters()
                        {Text = text})
                    }; 
                    using (UsageTracker.Create("LexemiseDocumentForTextSearch"))
                    {
                        _ = LexemisationService.Execute(textContainer);
                    }
                }
            }

            // Each document's words must be passed to the criterion before the containers are
            // matched.
            if(searchCriterion is TextSearchCriterion textSearchCriterion)
            {
                textSearchCriterion.SetWords(parameter.WordsInDocument);
            }
            if(searchCriterion is WordSearchCriterion wordCriterion)
            {
                wordCriterion.SetWords(parameter.WordsInDocument);
            }

            foreach (var group in parameter.GroupedDocumentTextSegments)
            {
                foreach (var textContainer in group.Value)
                {
                    if (parameter.WorkClient != null)
                    {
                        // Progress goes up by one for each container before it is matched, so the
                        // maximum set earlier is expected to equal the number of containers.
                        parameter.WorkClient.SetProgress(++progress);
                        if (parameter.WorkClient.IsCanceled)
                        {
                            cancel = true;
                            // When cancelled, everything found so far is removed and Success is
                            // set to false, so callers never get a partial result.
                            ResetResult(result);
                            break;
                        }
                    }
                    IReadOnlyList<ITextMatch> matches = searchCriterion.Match(textContainer);
                    if (matches.Any())
                    {
                        var guid = textContainer.DocumentGuid; 
                        if (parameter.ContentExtent == ContentExtent.ExactMatch)
                        {
                            foreach (var match in matches)
                            {
                                var matchList = new List<ITextMatch> { match };
                                // ExactMatch gives one result per match, sized to the match
                                // itself. Resetting the match location afterwards makes it
                                // relative to that new container.
                                var container = new TextContainerWithMatches(textContainer.ParentContainer, matchList, match.AbsoluteRange);
                                match.ResetLocationForExactMatch();
                                result.AddTextContainer(guid, container);
                            }
                        }
                        else if (parameter.ContentExtent == ContentExtent.Word)
                        {
                            foreach (var match in matches)
                            {
                                var matchList = new List<ITextMatch> { match };
                                var parent = match.ParentContainer; 
                                // Word extent places each match in the range its own parent
                                // container covers inside the grandparent, which gives one result
                                // per matched word.
                                var container = new TextContainerWithMatches(parent.ParentContainer, matchList, parent.RangeInsideContainer);
                                result.AddTextContainer(guid, container);
                            }
                        }
                        else
                        {
                            // Any other extent groups all matches of the container into one result
                            // that covers the whole searched segment.
                            var container = new TextContainerWithMatches(textContainer.ParentContainer, matches, textContainer.RangeInsideContainer);
                            result.AddTextContainer(guid, container);
                        }
                    }
                }
                // The inner break only leaves the current group, so this check is needed to stop
                // the outer loop as well.
                if (cancel) break;
            }
            return result;
        }

        private void ResetResult(TextAnalysisResult result)
        {
            result.Success = false;
            result.DocumentsAndMatches.Clear(); 
        }
    }
    #endregion
}
