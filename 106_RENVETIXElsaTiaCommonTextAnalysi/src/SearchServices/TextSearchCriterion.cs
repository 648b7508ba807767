/*
 * Runs a search tree over a text container. It first hands the tree the container's words and,
 * when lexemisation is on, its lexemes, and then returns the tree's matches.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class TextSearchCriterion : TextualSearchCriterion
  {
    public TextSearchCriterion(bool useLexemes, ISearchTreeItem root) : base(useLexemes, root)
    {
    }

    public override IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
    {
      // Words and lexemes must be set before SearchTree.Match, because tree items such as the
      // lexeme item compare against them.
      SearchTree.SetWords(GetWords(textContainer));

      if (UseLexemisation)
      {
        IReadOnlyList<Lexeme> lexemes = LexemisationService.Execute(textContainer);

        SearchTree.SetLexemes(lexemes);
      }

      return SearchTree.Match(textContainer);
    }

    private IReadOnlyList<ITextContainer> GetWords(ITextContainer searchContext)
    {
      if(WordsInDocument.ContainsKey(searchContext.DocumentGuid))
      {
        return WordsInDocument[searchContext.DocumentGuid].GetWords(searchContext);
      }

      // A document with no cached words yields an empty list rather than failing.
      return new ITextContainer[] { };
    }
  }
}
