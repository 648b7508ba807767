using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text;
using Sentiment = RENVETIX.ElsaTia.Common.MachineLearning.Sentiment;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    internal class MachineLearningOpinionMiningService : OpinionMiningService
    {
        /// <summary>
        /// Pairs a text with its sentiment and the aspects found in it; aspects are only set for
        /// positive or negative texts.
        /// </summary>
        internal class ProcessingObject
        {
            public ITextContainer TextContainer { get; set; }
            public Sentiment Sentiment { get; set; }
            public List<Aspect> Aspects { get; set; }
        }

        /// <summary>
        /// Progress width each container gets inside one group's share. Example: a share of 25 over
        /// 5 containers gives 5 per container.
        /// </summary>
        private double GetTextContainerSteps(double documentStart, double documentStop, double nrOfContainer)
        {
            var distance = documentStop - documentStart;
            return distance / nrOfContainer;
        }

        protected override IReadOnlyCollection<OpinionMiningResult> InternalExecute(OpinionMiningParameters parameters)
        {
            // Progress runs from 0 to 100 over all groups together.
            parameters.WorkClient?.SetProgress(0, 100, 0);
            bool isCanceled = false;

            var opinionMiningResults = new List<OpinionMiningResult>();
            var listOfProcessingObjects = new List<ProcessingObject>();
            ContentExtent contentExtent = ContentExtent.Paragraph;

            var fullProgress = 0.0;
            // devided by the nr of documents for each document the full 100 could be reached from 0. Should not exceed at the end
            var progressDivision = 100.0 / parameters.GroupedDocumentTextSegments.Count;
            double textContainerSteps = 0;
            double nrOfContainerdone = 0;

            var currentStartPointPerDocument = 0.0;

            foreach (KeyValuePair<System.Globalization.CultureInfo, List<ITextContainer>> textContainers in parameters.GroupedDocumentTextSegments)
            {
                //calculate the steps by the container size and the after dividing for the nr of documents
                textContainerSteps = GetTextContainerSteps(currentStartPointPerDocument * progressDivision, (currentStartPointPerDocument + 1) * progressDivision, textContainers.Value.Count);
                var isoLanguage = textContainers.Key;
                foreach (var textContainer in textContainers.Value)
                {
                    // Progress is set before the container is processed, so it shows the work
                    // already done.
                    fullProgress = (progressDivision * currentStartPointPerDocument) + (nrOfContainerdone * textContainerSteps);
                    if (textContainer != null)
                    {
                        ProcessingObject processingObject = null;
                        // Like the aspect call below, this falls back to the group's language when
                        // the container has no CultureInfo.
                        Sentiment sentiment = GetSentiment(textContainer.Content, (textContainer.CultureInfo ?? isoLanguage).TwoLetterISOLanguageName ,contentExtent);
                        processingObject = new ProcessingObject();
                        processingObject.TextContainer = textContainer;
                        processingObject.Sentiment = sentiment;

                        // Neutral texts carry no opinion, so they are neither analysed for aspects
                        // nor kept.
                        if (processingObject.Sentiment == Sentiment.Positive || processingObject.Sentiment == Sentiment.Negative)
                        {
                            MachineLearningService.Execute(nlpService =>
                            {
                                List<Aspect> aspects = nlpService.AspectAnalyzer(textContainer.Content, textContainer.CultureInfo ?? isoLanguage).ToList();
                                processingObject.Aspects = aspects;
                            });
                            listOfProcessingObjects.Add(processingObject);
                        }

                        if (parameters.WorkClient != null)
                        {
                            if (parameters.WorkClient.IsCanceled)
                            {
                                isCanceled = true;
                                // A cancel drops all gathered work; nothing partial is returned.
                                listOfProcessingObjects.Clear();
                                // This break only leaves the inner loop; the check after it stops
                                // the outer loop too.
                                break;
                            }
                            parameters.WorkClient.SetProgress(fullProgress);
                        }
                        nrOfContainerdone += 1;
                    }
                }
                if (parameters.WorkClient != null)
                {
                    if (parameters.WorkClient.IsCanceled)
                    {
                        isCanceled = true;
                        listOfProcessingObjects.Clear();
                        break;
                    }
                    parameters.WorkClient.SetProgress(fullProgress);
                }
                currentStartPointPerDocument += 1;
                fullProgress = progressDivision * currentStartPointPerDocument; //alright for visualisation
                if (isCanceled)
                    break;
            }
            // When cancelled the list is empty, so the merge and significance steps below run on
            // nothing and return an empty list.
            if (isCanceled)
            {
                listOfProcessingObjects.Clear();
                opinionMiningResults.Clear();
            }
            else
            {
                foreach (var item in listOfProcessingObjects)
                {
                    foreach (var aspect in item.Aspects)
                    {
                        var affections = new List<Affection>();
                        foreach (var affection in aspect.Affections)
                        {
                            foreach (var phrase in affection.AffectionPhrases)
                            {
                                // Within one aspect, an affection whose lexeme is already listed
                                // is skipped, so a repeated describing word keeps only the phrase
                                // ranges of its first occurrence.
                                if (!ResultContainsAffectionWithIdenticalLexeme(affection, affections))
                                {
                                    var matches = new List<TextMatch>();

                                    AddMatchesToAffection(phrase, matches, item.TextContainer);

                                    affections.Add(new Affection(affection.Lexeme, matches));
                                }
                            }
                        }
                        // The significance passed here is the affection count, but
                        // CalculateSignificance overwrites it.
                        var opinionMiningResult = new OpinionMiningResult(aspect.Lexeme, item.Sentiment, affections.Count, aspect.IsNoun, aspect.IsVerb, affections);
                        opinionMiningResults.Add(opinionMiningResult);
                    }
                }
            }
            var results = MergeResults(opinionMiningResults);
            CalculateSignificance(results);

            return results;
        }

        /// <summary>
        /// Merges the opinion mining results without duplications
        /// Distinctive feature is the determination whether two aspects are verbs or nouns
        /// </summary>
        /// <param name="results">unsorted not merged results</param>
        /// <returns></returns>
        private List<OpinionMiningResult> MergeResults(List<OpinionMiningResult> results)
        {
            var mergedResults = new List<OpinionMiningResult>();

            foreach (var item in results)
            {
                // Results count as the same when word, sentiment and noun/verb flags match; the
                // same word with opposite sentiment stays separate.
                if (mergedResults.Any(o => o.Word == item.Word && o.Sentiment == item.Sentiment && o.IsVerb == item.IsVerb && o.IsNoun == item.IsNoun))
                {
                    // Equals compares the same fields as the Any above, so the lookup finds the
                    // entry it just matched.
                    var existingResult = GetResultInList(item, mergedResults);
                    if (existingResult != null)
                        MergeAffectionsToResult(item, existingResult);
                }
                else
                {
                    mergedResults.Add(item);
                }
            }
            foreach (var item in mergedResults)
            {
                // Merging whole results can bring in affections with equal Ad values, so they are
                // combined after all results are merged.
                MergeAffectionsWithIdenticalAdverb(item);
            }

            // Sorted by aspect word for display.
            return mergedResults.OrderBy(o => o.Word).ToList();
        }

        /// <summary>
        /// Merges all the found matches of a displayed dictionary result to prevent the existence of multiple results with the same adverb/ad but different match.
        /// </summary>
        /// <param name="item">An opinion mining result</param>
        private void MergeAffectionsWithIdenticalAdverb(OpinionMiningResult item)
        {
            var mergedAffections = new List<Affection>();
            foreach (var affection in item.Affections)
            {
                // The first affection seen for each Ad keeps all matches; its Matches list is
                // extended in place.
                if (mergedAffections.Any(a => affection.Ad == a.Ad))
                {
                    var mergedAffection = mergedAffections.Find(a => affection.Ad == a.Ad);
                    foreach (var match in affection.Matches)
                    {
                        mergedAffection.Matches.Add(match);
                    }
                }
                else
                {
                    mergedAffections.Add(affection);
                }
            }
            // Sorted by match count ascending, then by Ad.
            item.Affections = mergedAffections.OrderBy(o => o.Matches.Count).ThenBy(o => o.Ad).ToList();
        }

        /// <summary>
        /// Merges the affections of a already saved result with duplicated aspect and sentiment to the new result with the same aspect and sentiment.
        /// </summary>
        /// <param name="moreResults">Result with same aspect and sentiment than the already existing first</param>
        /// <param name="firstResult">Already existing Result</param>
        private void MergeAffectionsToResult(OpinionMiningResult moreResults, OpinionMiningResult firstResult)
        {
            if (moreResults == null || firstResult == null)
                return;

            // Adds the affections without removing duplicates; MergeAffectionsWithIdenticalAdverb
            // combines them later.
            foreach (var item in moreResults.Affections)
            {
                firstResult.Affections.Add(item);
            }
        }

        /// <summary>
        /// Tries to find already saved result with same aspect and sentiment.
        /// </summary>
        /// <param name="opinionMiningResult">Result the method is looking for existing result for.</param>
        /// <param name="mergedResults">List of saved Results.</param>
        /// <returns></returns>
        private OpinionMiningResult GetResultInList(OpinionMiningResult opinionMiningResult, List<OpinionMiningResult> mergedResults)
        {
            foreach (var result in mergedResults)
            {
                if (result.Equals(opinionMiningResult))
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Calculates the intensity of use of an aspect based on the amount of matches for an aspect in a (whole) text in comparison to the amount of all the existing matches in one text.
        /// </summary>
        /// <param name="results">Opinion mining results.</param>
        public void CalculateSignificance(List<OpinionMiningResult> results)
        {
            int allMatchesInText = 0;

            foreach (var opinionResult in results)
            {
                foreach (var affection in opinionResult.Affections)
                {
                    allMatchesInText += affection.Matches.Count;
                }
            }

            foreach (var opinionResult in results)
            {
                var matchesPerLexeme = 0;

                foreach (var affection in opinionResult.Affections)
                {
                    matchesPerLexeme += affection.Matches.Count;
                }

                // If there are no matches at all this is 0/0, which in float arithmetic gives NaN.
                opinionResult.Significance = Convert.ToSingle(matchesPerLexeme) / Convert.ToSingle(allMatchesInText);
            }
        }

        /// <summary>
        /// One match per range of the phrase, each labelled with the phrase's full text.
        /// </summary>
        private void AddMatchesToAffection(AffectionPhrase phrase, List<TextMatch> matches, ITextContainer textContainer)
        {
            foreach (var range in phrase.Ranges)
            {
                var textMatchRange = Range.StartLength(range.Start, range.Length);
                var match = new TextMatch(textContainer, textMatchRange, phrase.RangeContent);
                matches.Add(match);
            }
        }

        /// <summary>
        /// Tries to find an identical <see cref="Affection"/> with identical lexeme in a list of results.
        /// <para>
        /// When identical entry is found, suppresses new entry by returning true.
        /// </para>
        /// </summary>
        /// <param name="itemAffection"></param>
        /// <param name="affections"></param>
        /// <returns>
        /// True if the item doesn't need to be added.
        /// False if the item doesn't already exist and needs to be added.
        /// </returns>
        private bool ResultContainsAffectionWithIdenticalLexeme(Common.MachineLearning.Affection itemAffection, List<Affection> affections)
        {
            foreach (var existingAffection in affections)
            {
                if (existingAffection.Ad.Equals(itemAffection.Lexeme))
                {
                    return true;
                }
            }
            return false;
        }

        private bool ResultContainsAffectionWithIdenticalLexeme(Common.MachineLearning.Affection itemAffection, OpinionMiningResult result)
        {
            foreach (var existingAffection in result.Affections)
            {
                if (existingAffection.Ad.Equals(itemAffection.Lexeme))
                {
                    return true;
                }
            }
            return false;
        }

        private Sentiment GetSentiment(string text, string cultureInfoString, ContentExtent extent)
        {
            var sentimentList = new List<Common.TextAnalysis.SentimentServices.Sentiment>
            {
                Common.TextAnalysis.SentimentServices.Sentiment.Positive,
                Common.TextAnalysis.SentimentServices.Sentiment.Negative
            };

            // A new throwaway GUID wraps the single text, so the sentiment service treats it as
            // its own document.
            var testGuid = Guid.NewGuid();
            var documentAndContentList = new Dictionary<Guid, string> { { testGuid, text } };
            var sentimentAnalysisParameter = new SentimentAnalysisParameter(extent, documentAndContentList, sentimentList);

            var analysisResult = SentimentAnalysisService.Execute(sentimentAnalysisParameter);

            // Only the first match of the first document decides; no match, or any sentiment other
            // than positive or negative, gives NEUTRAL.
            if (analysisResult.DocumentsAndMatches.Values.Any())
            {
                var iTextContainerWithMatches = analysisResult.DocumentsAndMatches.Values.First();
                if (iTextContainerWithMatches.First().MatchLocations.Any())
                {
                    var sentimentAnalyzerTextMatch = iTextContainerWithMatches.First().MatchLocations.First() as SentimentAnalysisTextMatch;
                    if (sentimentAnalyzerTextMatch.Sentiment == Common.TextAnalysis.SentimentServices.Sentiment.Positive)
                    {
                        return Sentiment.Positive;
                    }
                    else if (sentimentAnalyzerTextMatch.Sentiment == Common.TextAnalysis.SentimentServices.Sentiment.Negative)
                    {
                        return Sentiment.Negative;
                    }
                }
            }
            return Sentiment.Neutral;
        }

        protected override ServiceMerit InternalQueryMerit(OpinionMiningParameters parameters)
        {
            return ServiceMerit.Normal;
        }
    }
}
