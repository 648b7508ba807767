/*
 * Searches one container with the shared search tree. It first gives the tree the cached words of
 * the container's document and, when lexemisation is on, the container's lexemes, and then runs
 * the tree's Match. This setup has to happen first because the tree items read these lists while
 * matching.
 */
using System.Collections.Generic;
using LexemisationService = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.LexemisationService;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class TextSearchCriterion : TextualSearchCriterion
    {
        public TextSearchCriterion(bool useLexemes, ISearchTreeItem root) : base(useLexemes, root)
        {
        }

        public override IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            SearchTree.SetWords(GetWords(textContainer));
            if (UseLexemisation)
            {
                var lex = LexemisationService.Execute(textContainer);
                SearchTree.SetLexemes(lex);
            }
            return SearchTree.Match(textContainer);
        }

        private IReadOnlyList<ITextContainer> GetWords(ITextContainer searchContext)
        {
            // A document with no cached words gives the tree an empty word list.
            if (WordsInDocument.ContainsKey(searchContext.DocumentGuid))
            {
                return WordsInDocument[searchContext.DocumentGuid].GetWords(searchContext);
            }

            return new ITextContainer[0];
        }
    }
}
