/*
 * Chooses the concrete criterion and search-tree items from the content extent, the term and the
 * lexeme setting. A quoted phrase always becomes one text or word item. Any other term is split
 * into words by a language-aware splitter. A single word becomes a word, text or lexeme item, and
 * several words become a FollowConditionTreeItem that requires them in sequence. Conditional items
 * combine their children under a logical condition, in word or text form.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public static class SearchCriteriaFactory
    {
        /// <summary>
        /// Placeholder strings swapped in for ? and * before splitting, so that wildcards stay part
        /// of their word; they are swapped back afterwards.
        /// </summary>
        private static readonly string WildcardReplacementTokenForQuestionMarks = "\x00DF\x00DF\x00DF";
        private static readonly string WildcardReplacementTokenForAsterisks = "\x00E4\x00F6\x00FC";

        public static ISearchCriterion CreateSearchCriterion(ContentExtent context, bool useLexemes, ISearchTreeItem root)
        {
            // The word extent selects the word-based criterion; every other extent uses the text
            // criterion.
            if (context == ContentExtent.Word)
            {
                return new WordSearchCriterion(useLexemes, root);
            }
            else
            {
                return new TextSearchCriterion(useLexemes, root);
            }
        }

        public static ISearchTreeItem CreateSearchTreeItem(ContentExtent context, string term, bool useLexemes)
        {
            // Phrase terms skip splitting, so the term is passed on with its quote marks.
            if (PhraseSearchHelper.IsPhraseTerm(term))
            {
                if (context == ContentExtent.Word)
                {
                    return new WordSearchTreeItem(term);
                }

                return new TextSearchTreeItem(term);
            }

            var split = SplitSearchTerm(term);
            if (split.Length == 1)
            {
                if (context == ContentExtent.Word)
                {
                    return new WordSearchTreeItem(term);
                }

                // A ? or * sends the term to the text item, so useLexemes has no effect on
                // wildcard terms.
                if (term.Any(c => c == '?' || c == '*'))
                {
                    return new TextSearchTreeItem(term);
                }
                if (useLexemes)
                {
                    return new LexemesSearchTreeItem(term);
                }

                return new TextSearchTreeItem(term);
            }

            return CreateSearchTree(split, context);
        }

        public static ISearchTreeItem CreateConditionalItem(ContentExtent context, ConditionType condition, List<ISearchTreeItem> children)
        {
            if (context == ContentExtent.Word)
            {
                return new WordSearchConditionalItem(condition, children);
            }
            return new SearchTreeConditionalItem(condition, children);
        }

        private static string[] SplitSearchTerm(string term)
        {
            var icuTerm = term.Replace("?", WildcardReplacementTokenForQuestionMarks);
            icuTerm = icuTerm.Replace("*", WildcardReplacementTokenForAsterisks);
            
            // Language detection runs on the original term. When it returns null, the invariant
            // culture is used for splitting.
            var cultureInfo = LingualServices.LanguageDetectionService.Execute(new LingualServices.LanguageDetectionService.Parameters
                                                                               {
                                                                                   Text = term
                                                                               }) ?? System.Globalization.CultureInfo.InvariantCulture;

            var splitBaseCandidates = ICUTextSplitter.Split(icuTerm, cultureInfo, ContentExtent.Word);
            // A single piece means the term is one word, and the original term is returned
            // unchanged.
            if (splitBaseCandidates.Count() == 1)
            {
                return new[]
                       {
                           term
                       };
            }

            // Each span is cut from the protected term with End treated as inclusive, and then
            // both placeholders are turned back into wildcards. Example: spans 0-3 and 5-8 of
            // "abcd efgh" give "abcd" and "efgh".
            return splitBaseCandidates.Select(p => icuTerm.Substring(p.Start, p.End - p.Start + 1))
                                    .ToList()
                                    .Select(t => t.Replace(WildcardReplacementTokenForQuestionMarks, "?"))
                                    .ToList()
                                    .Select(t => t.Replace(WildcardReplacementTokenForAsterisks, "*"))
                                    .ToArray();
        }

        /// <summary>
        /// Items built here are plain word or text items, so useLexemes is not applied to
        /// multi-word terms.
        /// </summary>
        private static ISearchTreeItem CreateSearchTree(string[] words, ContentExtent context)
        {
            var items = new List<ISearchTreeItem>();
            if (context == ContentExtent.Word)
            {
                items.AddRange(words.Select(w => new WordSearchTreeItem(w)));
            }
            else
            {
                items.AddRange(words.Select(w => new TextSearchTreeItem(w)));
            }

            // The words keep their split order, and FollowConditionTreeItem requires them in that
            // order.
            return new FollowConditionTreeItem(items);
        }
    }
}
