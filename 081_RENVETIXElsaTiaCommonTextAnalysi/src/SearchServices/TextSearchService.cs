/*
 * Runs the search criterion of a TextSearchParameter over every grouped text segment and collects
 * the matching containers per document guid. When the criterion asks for lexemisation, it first
 * detects the language of each document content and runs lexemisation on it. It then hands the
 * document words to the criterion through SetWords. Progress is reported through the optional
 * WorkClient, one step per segment, and cancellation empties the result. ContentExtent decides how
 * much text each result container spans.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class TextSearchService : SearchService
    {
        protected override void CheckParameters(TextAnalysisParameter parameters)
        {
            // DocumentContents must be non-null because the lexemisation step enumerates it.
            Contract.RequiresNotNull(parameters.DocumentContents, nameof(parameters.DocumentContents));
        }

        protected override ServiceMerit InternalQueryMerit(TextAnalysisParameter parameters)
        {
            // The exact type is compared, so a subclass of TextSearchParameter is reported as
            // Uncapable.
            if (parameters.GetType() != typeof(TextSearchParameter))
                return ServiceMerit.Uncapable;
            return ServiceMerit.Normal;
        }

        protected override TextAnalysisResult InternalExecute(TextAnalysisParameter parameter)
        {
            bool isCanceled = false;
            double progressValue = 0;
            var result = new TextAnalysisResult();
            // A parameter of another type, or a null criterion, yields an empty result without
            // reporting progress.
            if (!(parameter is TextSearchParameter searchParameter))
            {
                return result;
            }
            ISearchCriterion criterion = searchParameter.SearchCriterion;
            if (criterion == null)
            {
                return result;
            }
            if (parameter.WorkClient != null)
            {
                // Progress starts at 0 with MaxProgressValue as its maximum, and each segment
                // below advances it by one.
                parameter.WorkClient.SetProgress(0, parameter.MaxProgressValue, 0);
            }
            // Only these two criterion types carry the flag, so any other criterion skips
            // lexemisation.
            bool useLexemisation = false;
            if (criterion is TextSearchCriterion tSrc)
            {
                useLexemisation = tSrc.UseLexemisation;
            } else if (criterion is WordSearchCriterion wSrc)
            {
                useLexemisation = wSrc.UseLexemisation;
            }

            if (useLexemisation)
            {
                foreach (var item in parameter.DocumentContents.Select(x => (x.Key, x.Value)))
                {
                    var textContainer = new TextContainer(item.Key, item.Value);
                    // The detected language is assigned to the new container before lexemisation
                    // so that it runs with that culture.
                    textContainer.CultureInfo = LingualServices.LanguageDetectionService.Execute(new LingualServices.LanguageDetectionService.Parameters() {Text = item.Item2 });
                    LingualServices.LexemisationService.Execute(textContainer);
                }
            }

            if (criterion is TextSearchCriterion textCrit)
            {
                // The criterion receives the words of all documents before any segment is matched.
                textCrit.SetWords(parameter.WordsInDocument);
            }
            if (criterion is WordSearchCriterion wordCrit)
            {
                wordCrit.SetWords(parameter.WordsInDocument);
            }
            foreach (var documentTextSegmentKvp in parameter.GroupedDocumentTextSegments)
            {
                foreach (var textContainer in documentTextSegmentKvp.Value)
                {
                    if (parameter.WorkClient != null)
                    {
                        // The count is raised before the cancel check, so a cancelled segment is
                        // counted but not matched.
                        parameter.WorkClient.SetProgress(++progressValue);
                        if (parameter.WorkClient.IsCanceled)
                        {
                            isCanceled = true;
                            // Cancelling drops every match found so far and sets Success to false.
                            // The break leaves only the segment loop, and the check after that
                            // loop leaves the document loop.
                            ResetResult(result);
                            break;
                        }
                    }
                    var matches = criterion.Match(textContainer);
                    if (matches.Any())
                    {
                        var documentGuid = textContainer.DocumentGuid;

                        // With Result extent, each match gets its own container that spans exactly
                        // the match's absolute range. The container is built before
                        // ResetLocationForExactMatch is called, so it uses the range from before
                        // the reset.
                        if (parameter.ContentExtent == ContentExtent.Result)
                        {
                            foreach (var match in matches)
                            {
                                var matchlist = new List<ITextMatch>() {match};
                                var tcwm = new TextContainerWithMatches(textContainer.ParentContainer, matchlist, match.AbsoluteRange);
                                match.ResetLocationForExactMatch();
                                result.AddTextContainer(documentGuid, tcwm);
                            }
                        } else if (parameter.ContentExtent == ContentExtent.Sentence)
                        {
                            foreach (var match in matches)
                            {
                                var matchlist = new List<ITextMatch>() { match };
                                var matchTextContainer = match.ParentContainer;
                                // With Sentence extent, each match is wrapped in the range of its
                                // own parent container, which is the enclosing unit the match was
                                // found in.
                                var tcwm = new TextContainerWithMatches(matchTextContainer.ParentContainer, matchlist, matchTextContainer.RangeInsideContainer);
                                result.AddTextContainer(documentGuid, tcwm);
                            }
                        }
                        else
                        {
                            // For any other extent, all matches of the segment share one container
                            // that spans the segment itself.
                            var tcwm = new TextContainerWithMatches(textContainer.ParentContainer, matches, textContainer.RangeInsideContainer);
                            result.AddTextContainer(documentGuid, tcwm);
                        }
                    }
                }
                if (isCanceled)
                {
                    break;
                }
            }
            return result;
        }

        private void ResetResult(TextAnalysisResult result)
        {
            // Clears the matches in place, so callers holding this result object also see it
            // emptied.
            result.Success = false;
            result.DocumentsAndMatches.Clear();
        }
    }
}
