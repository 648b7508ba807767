/*
 * Compares two sets of texts word by word. Each text is language-detected and lexemised through
 * the global service registry. Every lexeme, or its original spelling, is keyed in one shared
 * dictionary that records where it occurred in set A and in set B. The per-set token totals then
 * turn those occurrence counts into proportions. InternalExecute drives the flow, AddWords fills
 * the dictionary, and DetermineProportions builds the result list ordered by
 * DifferenceInProportionAToB.
 */
using NLog;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LexemisationServiceParameters = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.LexemisationService.LexemisationServiceParameters;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    internal class MachineLearningDistinctiveWordsService : DistinctiveWordsService
    {
        /// <summary>
        /// The comparer is built anew on each access. It orders by DifferenceInProportionAToB
        /// ascending and, on ties, compares the words in reverse (invariant culture,
        /// case-sensitive). After the Sort and Reverse in DetermineProportions, the list therefore
        /// runs from the largest difference down, with tied words in ascending order.
        /// </summary>
        private static IComparer<DistinctiveWord> DistinctiveWordComparer => Comparer<DistinctiveWord>.Create((x, y) =>
        {
            return x.DifferenceInProportionAToB > y.DifferenceInProportionAToB ? 1 :
                x.DifferenceInProportionAToB < y.DifferenceInProportionAToB ? -1 : string.Compare(y.Word, x.Word, false, CultureInfo.InvariantCulture);
        });

        /// <summary>
        /// Reports Normal merit whatever the parameters contain.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        /// <summary>
        /// Execute distinctive words analysis on the provided data.
        /// </summary>
        protected override DistinctiveWordsResult InternalExecute(Parameters parameters)
        {
            // Keyed by lexeme Content or Original text and shared by both sets, so a word seen in
            // A and B has one entry holding both match maps.
            var allDistinctiveWords = new Dictionary<string, InternalDistinctiveWord>();

            // Counts every lexeme returned, repeats included, so this is the token total of set A
            // that proportions are divided by, not the number of different words.
            var nrOfDistinctiveWordsInSetA = 0;
            foreach (var textContainer in parameters.TextSetA)
            {
                IReadOnlyList<Lexeme> allWordsOnlySetA = DetermineWords(textContainer);
                nrOfDistinctiveWordsInSetA += allWordsOnlySetA.Count;
                AddWords(allWordsOnlySetA, allDistinctiveWords, textContainer, parameters.UseLexemes, "A");
            }
            var nrOfDistinctiveWordsInSetB = 0;
            foreach (var textContainer in parameters.TextSetB)
            {
                IReadOnlyList<Lexeme> allWordsOnlySetB = DetermineWords(textContainer);
                nrOfDistinctiveWordsInSetB += allWordsOnlySetB.Count;
                AddWords(allWordsOnlySetB, allDistinctiveWords, textContainer, parameters.UseLexemes, "B");
            }

            return DetermineProportions(allDistinctiveWords, nrOfDistinctiveWordsInSetA, nrOfDistinctiveWordsInSetB);
        }

        /// <summary>
        /// Picks the dictionary key: the lexeme's Content when lexemes are requested, otherwise its
        /// Original text, so with lexemes several spellings sharing one Content fall under one
        /// entry.
        /// </summary>
        private static string LexemeOrLiteral(Lexeme lexeme, bool useLexemes)
        {
            if (useLexemes)
            {
                return lexeme.Content;
            }

            return lexeme.Original;
        }

        /// <summary>
        /// Working record per word; its Proportion fields start at zero, and the proportions
        /// actually reported are computed in DetermineProportions from the two match maps.
        /// </summary>
        private struct InternalDistinctiveWord
        {
            public string Word { get; set; }

            public double ProportionInSetA { get; set; }

            public double ProportionInSetB { get; set; }

            public Dictionary<ITextContainer, List<ITextMatch>> MatchesInSetA { get; set; }

            public Dictionary<ITextContainer, List<ITextMatch>> MatchesInSetB { get; set; }
        }

        /// <summary>
        /// Adds one match per lexeme under its key, creating the entry on first sight and grouping
        /// matches by the container they came from within the given set.
        /// </summary>
        private static void AddWords(IReadOnlyList<Lexeme> lexemes, Dictionary<string, InternalDistinctiveWord> distinctiveWords, ITextContainer textContainer, bool useLexemes, string set)
        {
            foreach (Lexeme lexeme in lexemes)
            {
                string lexOrLit = LexemeOrLiteral(lexeme, useLexemes);
                if (!distinctiveWords.ContainsKey(lexOrLit))
                {
                    distinctiveWords[lexOrLit] = new InternalDistinctiveWord
                    {
                        Word = lexOrLit,
                        MatchesInSetA = new Dictionary<ITextContainer, List<ITextMatch>>(),
                        MatchesInSetB = new Dictionary<ITextContainer, List<ITextMatch>>(),
                        ProportionInSetA = 0,
                        ProportionInSetB = 0
                    };
                }

                // Copying the struct out is enough: the match dictionaries are reference types, so
                // adding to them updates the entry still stored in the dictionary.
                InternalDistinctiveWord distinctiveWordObject = distinctiveWords[lexOrLit];
                // The match always carries the lexeme's Original text and its range in the
                // container, even when the key is the lexeme Content.
                var textMatch = new TextMatch(textContainer, Range.StartLength(lexeme.Range.Start, lexeme.Range.Length),lexeme.Original);

                // A set tag other than "A" or "B" leaves the entry created above without any
                // match.
                if (set == "A")
                {
                    if (!distinctiveWordObject.MatchesInSetA.ContainsKey(textContainer))
                    {
                        distinctiveWordObject.MatchesInSetA[textContainer] = new List<ITextMatch>();
                    }

                    distinctiveWordObject.MatchesInSetA[textContainer].Add(textMatch);
                }
                else if (set == "B")
                {
                    if (!distinctiveWordObject.MatchesInSetB.ContainsKey(textContainer))
                    {
                        distinctiveWordObject.MatchesInSetB[textContainer] = new List<ITextMatch>();
                    }

                    distinctiveWordObject.MatchesInSetB[textContainer].Add(textMatch);
                }
            }
        }

        /// <summary>
        /// Detects the language of the container content, then asks the global registry for a
        /// lexemisation service fitting these parameters; if no service is returned the result is
        /// null.
        /// </summary>
        private static IReadOnlyList<Lexeme> DetermineWords(ITextContainer textContainer)
        {
            var language = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters
            {
                Text = textContainer.Content
            });

            var lexemisationServiceParameters = new LexemisationServiceParameters
            {
                DocumentGuid = textContainer.DocumentGuid,
                RangeInParent = textContainer.RangeInsideContainer,
                Content = textContainer.Content,
                CultureInfo = language
            };
            var lexemisationService = ServiceRegistry.Global.GetService<LexemisationService, LexemisationServiceParameters>(lexemisationServiceParameters);
            return lexemisationService?.Execute(lexemisationServiceParameters);
        }

        /// <summary>
        /// A word's proportion in a set is its total matches there divided by that set's token
        /// count, or 0 when the set has no tokens; for example 3 matches among 60 tokens in A give
        /// 0.05, and no match among 40 tokens in B gives 0.
        /// </summary>
        private static DistinctiveWordsResult DetermineProportions(Dictionary<string, InternalDistinctiveWord> distinctiveWords, int wordCountSetA, int wordCountSetB)
        {
            var distinctiveWordsResult = new DistinctiveWordsResult()
            {
                DistinctiveWords = new List<DistinctiveWord>()
            };

            foreach (KeyValuePair<string, InternalDistinctiveWord> keyValuePair in distinctiveWords)
            {
                InternalDistinctiveWord internalDistinctiveWord = keyValuePair.Value;


                // Calculate proportion in set A and in set B
                double proportionInSetA = wordCountSetA == 0 ? 0 : (double)MatchCount(internalDistinctiveWord.MatchesInSetA) / wordCountSetA;
                double proportionInSetB = wordCountSetB == 0 ? 0 : (double)MatchCount(internalDistinctiveWord.MatchesInSetB) / wordCountSetB;

                // One TextContainerWithMatches per container the word occurred in, so a word found
                // twice in one text yields one entry with two matches.
                var matchesSetA = new List<ITextContainerWithMatches>();
                foreach (var matchSetA in internalDistinctiveWord.MatchesInSetA)
                {
                    var textContainerWithMatchesSetA = new TextContainerWithMatches(matchSetA.Key, matchSetA.Value);
                    matchesSetA.Add(textContainerWithMatchesSetA);
                }

                var matchesSetB = new List<ITextContainerWithMatches>();
                foreach (var matchSetB in internalDistinctiveWord.MatchesInSetB)
                {
                    var textContainerWithMatchesSetB = new TextContainerWithMatches(matchSetB.Key, matchSetB.Value);
                    matchesSetB.Add(textContainerWithMatchesSetB);
                }

                var distinctiveWord = new DistinctiveWord()
                {
                    Word = internalDistinctiveWord.Word,
                    MatchesSetA = matchesSetA,
                    MatchesSetB = matchesSetB,
                    ProportionInSetA = proportionInSetA,
                    ProportionInSetB = proportionInSetB
                };

                distinctiveWordsResult.DistinctiveWords.Add(distinctiveWord);
            }

            // Sorting ascending and then reversing puts the largest DifferenceInProportionAToB
            // first.
            distinctiveWordsResult.DistinctiveWords.Sort(DistinctiveWordComparer);
            distinctiveWordsResult.DistinctiveWords.Reverse();
            return distinctiveWordsResult;
        }

        /// <summary>
        /// Total matches of one word across all containers of one set; an empty map gives 0.
        /// </summary>
        private static int MatchCount(Dictionary<ITextContainer, List<ITextMatch>> matchesDictionary)
        {
            return matchesDictionary.Sum(keyValue => keyValue.Value.Count);
        }
    }
}
