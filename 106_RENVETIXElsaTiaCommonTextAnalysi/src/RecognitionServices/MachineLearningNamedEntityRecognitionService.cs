/*
 * Finds named entities in a text container's content by calling the machine learning service, then
 * keeps an entity only if its text still has substance after stray characters are trimmed from its
 * ends. Each kept entity's label is mapped to the recognition label set and filtered against the
 * requested labels. Before an entity is turned into a match, ValidateNamedEntity may shorten its
 * content and shift its range in place. The matches are stored in the result under the container's
 * document GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    internal class MachineLearningNamedEntityRecognitionService : NamedEntityRecognitionService
    {
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // The service reports itself incapable when the parameters' culture has a two-letter
            // language code that is not in the supported list.
            if (!MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName))
            {
                return ServiceMerit.Uncapable;
            }
            return ServiceMerit.Normal;
        }
        protected override RecognitionServicesResult InternalExecute(Parameters parameters)
        {
            RecognitionServicesResult recognitionServicesResult = new RecognitionServicesResult();

            using (UsageTracker.Create("NamedEntityRecognition"))
            {
                MachineLearningService.Execute(nlpService =>
                {
                    IReadOnlyList<NamedEntity> namedEntities =
                        nlpService.NamedEntityRecognition(parameters.TextContainer.Content, parameters.TextContainer.CultureInfo ?? parameters.CultureInfo);
                    var matchingResult = new List<NamedEntityRecognitionTextMatch>();
                    foreach (var namedEntity in namedEntities)
                    {
                        if (ValidateNamedEntity(namedEntity))
                        {
                            Label label;
                            switch (namedEntity.Label)
                            {
                                case EntityLabel.Person:
                                    label = Label.Person;
                                    break;
                                case EntityLabel.Organization:
                                    label = Label.Organization;
                                    break;
                                case EntityLabel.Location:
                                    label = Label.Location;
                                    break;
                                case EntityLabel.Miscellaneous:
                                    label = Label.Miscellaneous;
                                    break;
                                case EntityLabel.Unspecified:
                                    label = Label.Unspecified;
                                    break;
                                default:
                                    // An entity label with no mapping throws, which aborts the
                                    // whole execution rather than skipping that entity.
                                    throw new ArgumentOutOfRangeException();
                            }

                            // Only entities of the labels the caller asked for are returned.
                            if (!parameters.RequestedLabels.Contains(label)) continue;

                            var mlModel = new MachineLearningModel
                            {
                                Language = namedEntity.UsedMachineLearningModel.Language,
                                Large = namedEntity.UsedMachineLearningModel.Large
                            };
                            // The range and content come from the entity after validation, so they
                            // already reflect any trimming done there.
                            var result = new NamedEntityRecognitionTextMatch(parameters.TextContainer,
                                Range.StartLength(namedEntity.Range.Start, namedEntity.Range.Length), namedEntity.Content,
                                label, mlModel);
                            matchingResult.Add(result);
                        }

                    }

                    recognitionServicesResult[parameters.TextContainer.DocumentGuid] = matchingResult;
                }
                );
            }

            return recognitionServicesResult;
        }

        private bool ValidateNamedEntity(NamedEntity entity)
        {
            var text = entity.Content;
            int i = 0;
            // Dots alone never count as content: "..a.." trims to "a" and is rejected.
            if (text.Trim('.').Length < 2) return false;

            // remove special character on the left
            while (!char.IsLetterOrDigit(text[i]) && text[i] != '.' && i < text.Length - 1)
            {
                i++;
            }
            // Reaching the last index means at most one character is left, so the entity is
            // dropped.
            if (i == text.Length - 1) return false;

            int j = text.Length - 1;
            // remove special character on the right
            while (!char.IsLetterOrDigit(text[j]) && text[j] != '.' && j > i) j--;
            if (j < i) return false; 

            // When nothing was stripped, the entity is kept unchanged, so the all-digit check
            // below applies only to trimmed content.
            if (i == 0 && j == text.Length - 1)
            {
                return true; 
            }
            var result = text.Substring(i, j - i + 1);
            // special characters are stripped from both ends; contents that are shorter than 2 afterwards are discarded
            if (result.Length < 2)
            {
                return false;
            }

            // After trimming, "(1234)" becomes "1234", and all-digit content is rejected.
            if (result.All(c => char.IsDigit(c))) return false;

            // For example, "(Paris)" gives i=1 and j=5, so the content becomes "Paris", Start
            // grows by 1 and Length becomes 5.
            entity.Content = result;
            entity.Range.Start += i;
            entity.Range.Length = result.Length;
            return true;
        }
    }
}
