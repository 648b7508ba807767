/*
 * Base criterion that holds the lexemisation flag, the root search tree item and one word cache
 * per document. Its own Match always returns an empty list, so derived criteria supply the
 * matching.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class TextualSearchCriterion : ISearchCriterion
    {
        public Dictionary<Guid, DocumentWordCache> WordsInDocument { get; private set; }
        protected ISearchTreeItem SearchTree;
        public bool UseLexemisation;

        public TextualSearchCriterion(bool useLexemes, ISearchTreeItem root)
        {
            WordsInDocument = new Dictionary<Guid, DocumentWordCache>();
            this.UseLexemisation = useLexemes;
            SearchTree = root;
        }

        /// <summary>
        /// Each call replaces the whole dictionary, building one DocumentWordCache per document
        /// guid.
        /// </summary>
        public void SetWords(Dictionary<Guid, IEnumerable<ITextContainer>> words)
        {
            WordsInDocument = new Dictionary<Guid, DocumentWordCache>();
            foreach (var kvp in words)
            {
                WordsInDocument[kvp.Key] = new DocumentWordCache(kvp.Key, kvp.Value);
            }
        }

        public virtual IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            return new List<ITextMatch>();
        }
    }
}
