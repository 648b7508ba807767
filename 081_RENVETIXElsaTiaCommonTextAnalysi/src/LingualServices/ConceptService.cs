/*
 * Runs concept extraction over every text segment of a batch and merges the outcome into one list
 * of at most MaximumNumberOfReturnedConcepts concepts. The static Execute walks the segments
 * grouped by culture. For each segment it asks the global service registry for a ConceptService
 * implementation, runs it, and folds its result into a shared accumulator through CombineResult.
 * Progress and cancellation go through the optional WorkClient of the incoming parameters.
 * Cancellation stops both loops, but what was merged so far is still trimmed and returned.
 */
using RENVETIX.ElsaTia.Common.Services;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class ConceptService : ServiceBase<ConceptService.Parameters, ConceptServiceResult>
    {
        /// <summary>
        /// Per-segment input handed to the registry and to the selected implementation; a new
        /// instance is built for each text container.
        /// </summary>
        public struct Parameters
        {
            public ITextContainer TextContainer { get; set; }

            public CultureInfo CultureInfo { get; set; }
        }

        /// <summary>
        /// Only the culture is validated here; TextContainer is passed through unchecked.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters.CultureInfo, nameof(parameters.CultureInfo));
        }

        /// <summary>
        /// Upper bound on the merged list; Execute keeps only the concepts with the highest Count
        /// beyond this size.
        /// </summary>
        public static int MaximumNumberOfReturnedConcepts = 100;

        public static ConceptServiceResult Execute(ConceptServiceParameters parameters)
        {
            var canceled = false;
            var progressIncrementor = 0d;
            parameters.WorkClient?.SetProgress(0d, parameters.MaxProgressValue, 0d);

            var result = new ConceptServiceResult();

            foreach (var textContainerKvp in parameters.GroupedDocumentTextSegments)
            {
                foreach (var textContainer in textContainerKvp.Value)
                {
                    var cultureInfo = textContainerKvp.Key;
                    var serviceParameters = new Parameters()
                    {
                        TextContainer = textContainer,
                        CultureInfo = cultureInfo,
                    };

                    // Segments for which the registry yields no service are skipped and do not
                    // advance the progress counter.
                    var service = ServiceRegistry.Global.GetService<ConceptService, Parameters>(serviceParameters);

                    if (service != null)
                    {
                        if (parameters.WorkClient != null)
                        {
                            // The counter is pre-incremented, so the first handled segment reports
                            // 1, the second 2, and so on. Cancellation is checked after reporting
                            // and before that segment is processed.
                            parameters.WorkClient.SetProgress(progressIncrementor += 1);
                            if (parameters.WorkClient.IsCanceled)
                            {
                                canceled = true;
                                // This break leaves only the inner loop; the flag checked below
                                // ends the outer culture loop too.
                                break;
                            }
                        }

                        var worker = service.Execute(serviceParameters);
                        CombineResult(result, worker);
                    }
                }

                if (canceled)
                {
                    break;
                }
            }

            // Example: 150 merged concepts become the 100 with the highest Count, and because
            // OrderByDescending is stable, ties keep merge order. At or below the limit the list
            // is returned in merge order, unsorted.
            if (result.Count > MaximumNumberOfReturnedConcepts)
            {
                var overflowResult = result.OrderByDescending(concept => concept.Count).ToList();
                var newResult = overflowResult.Take(MaximumNumberOfReturnedConcepts);
                var returnValue = new ConceptServiceResult();
                returnValue.AddRange(newResult);
                return returnValue;
            }

            return result;
        }

        /// <summary>
        /// Merges the concepts of the other result into the result, adding up counts and matches of equal nouns and phrases.
        /// </summary>
        /// <param name="otherResult">The other result.</param>
        private static void CombineResult(ConceptServiceResult result, ConceptServiceResult otherResult)
        {
            // Concepts match on exact, case-sensitive Noun equality and phrases on exact Name
            // equality. Unmatched concepts and phrases are added by reference, so the accumulator
            // shares objects taken from per-segment results and changes them in later merges. A
            // matched phrase gets the incoming Matches appended to its own list.
            foreach (var concept in otherResult)
            {
                string conceptName = concept.Noun;
                var nameUpdated = false;
                foreach (var item in result)
                {
                    string existingNoun = item.Noun;
                    if (conceptName == existingNoun)
                    {
                        nameUpdated = true;
                        //combining new counts etc.
                        item.Count += concept.Count;
                        foreach (var otherPhrase in concept.Phrases)
                        {
                            var name = otherPhrase.Name;
                            var phraseUpdated = false;
                            foreach (var phrase in item.Phrases)
                            {
                                if (phrase.Name == name)
                                {
                                    phraseUpdated = true;
                                    phrase.Count += otherPhrase.Count;
                                    phrase.Matches.AddRange(otherPhrase.Matches);
                                }
                            }

                            if (!phraseUpdated)
                            {
                                item.Phrases.Add(otherPhrase);
                            }
                        }
                    }
                }

                if (!nameUpdated)
                {
                    result.Add(concept);
                }
            }
        }
    }
}
