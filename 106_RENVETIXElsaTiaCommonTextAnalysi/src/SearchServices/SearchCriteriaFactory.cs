using Icu;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  /// <summary>
  /// Chooses word-based or text-based criteria and tree items depending on the content extent.
  /// </summary>
  public static class SearchCriteriaFactory
  {
    private static readonly string WildcardReplacementTokenForQuestionMarks = "ßßß"; // this is a token which has been selected in order to be left untouched by the icu segmentation. 
    private static readonly string WildcardReplacementTokenForAsterisks = "äöü"; // this is a token which has been selected in order to be left untouched by the icu segmentation. 

    public static ISearchCriterion CreateSearchCriterion(ContentExtent context, bool useLexemes, ISearchTreeItem root)
    {
      if (context == ContentExtent.word)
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
      // Quoted terms are never split into words; the whole term goes to a single item.
      if (PhraseSearchHelper.IsPhraseTerm(term))
      {
        if (context == ContentExtent.word)
        {
          return new WordSearchTreeItem(term);
        }
        else
        {
          return new TextSearchTreeItem(term);
        }
      }

      string[] words = SplitSearchTerm(term);
      if (words.Length == 1)
      {
        if (context == ContentExtent.word)
        {
          return new WordSearchTreeItem(term);
        }
        else
        {
          // In text context a wildcard term is searched as a whole and never lexemised.
          if(term.Any((c) => { return c == '?' || c == '*'; }))
          {
            // a wildcard operator is detected in the term, therefore search the corpus simply for the complete term
            return new TextSearchTreeItem(term);
          }

          // use lexemes, if option is set, otherwise text
          if (useLexemes)
          {
            return new LexemesSearchTreeItem(term);
          }
          else
          {
            return new TextSearchTreeItem(term);
          }
        }
      }
      else
      {
        // Several words form a sequence that must match consecutively, not an "and" of independent
        // words.
        return CreateSearchTree(words, context);
      }
    }

    public static ISearchTreeItem CreateConditionalItem(ContentExtent context, ConditionType condition, List<ISearchTreeItem> children)
    {
      if (context == ContentExtent.word)
      {
        return new WordSearchConditionalItem(condition, children);
      }
      else
      {
        return new SearchTreeConditionalItem(condition, children);
      }
    }

    private static string[] SplitSearchTerm(string term)
    {
      /*
       * Icu4c has some problems with expressions which shall be analyzed as one boundary (the wildcard operators * and ? are an example). Therefore, we have to replace the wildcard operators with two other tokens and replace them back after boundary analysis.
       */
      string icuTerm = term.Replace("?", WildcardReplacementTokenForQuestionMarks);
      icuTerm = icuTerm.Replace("*", WildcardReplacementTokenForAsterisks);

      LanguageDetectionService.Parameters par = default(LanguageDetectionService.Parameters);
      par.Text = term;
      System.Globalization.CultureInfo cultureInfo = LanguageDetectionService.Execute(par) ?? System.Globalization.CultureInfo.InvariantCulture;
      if (cultureInfo == null)
      {
        cultureInfo = new System.Globalization.CultureInfo("en");
      }

      // The ICU locale is built from the three-letter language name; the invariant fallback is
      // used when detection finds nothing.
      Locale locale = new Locale(cultureInfo.ThreeLetterISOLanguageName);

      IEnumerable<Icu.Boundary> boundaries = BreakIterator.GetBoundaries(BreakIterator.UBreakIteratorType.WORD, locale, icuTerm);
      // A single boundary keeps the original text, so wildcards survive without a round trip
      // through the tokens.
      if (boundaries.Count() == 1)
      {
        // maintain the original term (thus no replacing of the wildcard operators)
        return new string[] { term };

      }

      // Every boundary segment is kept, so spaces and punctuation between words also become items
      // of the sequence.
      IEnumerable<string> substrings = boundaries.Select((p) => icuTerm.Substring(p.Start, p.End - p.Start)).ToList()
                                                  .Select((t) => t.Replace(WildcardReplacementTokenForQuestionMarks, "?")).ToList()
                                                  .Select((t) => t.Replace(WildcardReplacementTokenForAsterisks, "*"));
      return substrings.ToList().ToArray();
    }

    private static ISearchTreeItem CreateSearchTree(string[] words, ContentExtent context)
    {
      List<ISearchTreeItem> searchTreeItems = new List<ISearchTreeItem>();
      if (context == ContentExtent.word)
      {
        searchTreeItems.AddRange(words.Select(w => new WordSearchTreeItem(w)));
      }
      else
      {
        searchTreeItems.AddRange(words.Select(w => new TextSearchTreeItem(w)));
      }

      return new FollowConditionTreeItem(searchTreeItems);
    }
  }
}
