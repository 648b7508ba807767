/*
 * Finds occurrences of a single search term by comparing its lexemised form with lexemes supplied
 * beforehand through SetLexemes; SetWords is ignored. The term is lexemised once, lazily, on the
 * first Match with non-blank content, using that container's culture, and the result is reused on
 * later calls.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class LexemesSearchTreeItem : ISearchTreeItem
  {
    private readonly string SearchTerm;
    private string LexemisedSearchTerm;
    private IReadOnlyList<Lexeme> Lexemes;

    public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
    {
      Lexemes = lexemes;
    }

    public void SetWords(IReadOnlyList<ITextContainer> words)
    {
    }

    public LexemesSearchTreeItem(string term)
    {
      SearchTerm = term;
      // Until SetLexemes is called, Match finds nothing because this list is empty.
      Lexemes = new List<Lexeme>();
    }

    public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
    {
      List<ITextMatch> result = new List<ITextMatch>();

      if(string.IsNullOrWhiteSpace(textContainer.Content))
      {
        return result;
      }

      // lexemize search term
      if (string.IsNullOrEmpty(LexemisedSearchTerm))
      {
        var processed = LexemisationService.Execute(SearchTerm, textContainer.CultureInfo);
        if (processed.Count > 0)
        {
          // Only the first lexeme of the processed term is kept. If none is produced, the field
          // stays empty and lexemisation is tried again on the next call.
          LexemisedSearchTerm = processed[0].Content;
        }
      }

      if(string.IsNullOrEmpty(LexemisedSearchTerm))
      {
        return result;
      }

      // check all lexemes for a match
      foreach (Lexeme lexeme in Lexemes)
      {
        // A lexeme matches when either its lexemised content or its original text equals the term,
        // ignoring case under the container's culture.
        if (string.Compare(LexemisedSearchTerm, lexeme.Content, true, textContainer.CultureInfo) == 0 ||
            string.Compare(LexemisedSearchTerm, lexeme.Original, true, textContainer.CultureInfo) == 0)
        {
          result.Add(new TextMatch(textContainer, Range.StartLength(lexeme.Range.Start, lexeme.Range.Length), lexeme.Content));
        }
      }

      return result;
    }
  }
}
