/*
 * Matches a single term against the lexemes supplied through SetLexemes rather than against the
 * raw text. The term is lexemised lazily on the first Match, using that container's culture, and
 * the result is cached. Each lexeme whose content or original form equals it, ignoring case,
 * yields a match at the lexeme's range. Words passed through SetWords are ignored.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class LexemesSearchTreeItem : ISearchTreeItem
    {
        private readonly string SearchTerm;
        private string LexemisedSearchTerm;
        /// <summary>
        /// Empty until SetLexemes is called, so Match finds nothing before then.
        /// </summary>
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
            Lexemes = new List<Lexeme>();
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            var result = new List<ITextMatch>();
            if (string.IsNullOrWhiteSpace(textContainer.Content))
            {
                return result;
            }

            // Only the first lexeme of the term is kept. It is computed with the first container's
            // culture and reused for later containers, even those in other cultures.
            if (string.IsNullOrEmpty(LexemisedSearchTerm))
            {
                var lex = LexemisationService.Execute(SearchTerm, textContainer.CultureInfo);
                if (lex.Count > 0)
                {
                    LexemisedSearchTerm = lex[0].Content;
                }
            }

            // A term that produces no lexeme cannot match anything.
            if (string.IsNullOrEmpty(LexemisedSearchTerm))
            {
                return result;
            }

            foreach (var lexeme in Lexemes)
            {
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
