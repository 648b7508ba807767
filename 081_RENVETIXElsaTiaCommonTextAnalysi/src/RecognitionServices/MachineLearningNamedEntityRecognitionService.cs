/*
 * Runs named entity recognition through the machine learning service on one text container and
 * turns each entity into a match for that container's document. Each entity is first checked and
 * trimmed by ValidateNamedEntity, which can change its content and range in place. Its model label
 * is then mapped to a Label, and entities whose label was not requested are dropped.
 * InternalQueryMerit reports the service as usable only for languages in
 * MachineLearningService.SupportedLanguages.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    /// <summary>
    /// Maps model entities to labels, keeps those of the requested labels and drops fragments that
    /// are too short or only punctuation.
    /// </summary>
    internal class MachineLearningNamedEntityRecognitionService : NamedEntityRecognitionService
    {
        protected override ServiceMerit InternalQueryMerit(NamedEntityRecognitionService.Parameters parameters)
        {
            // The check uses the two-letter ISO name, so a culture such as "de-AT" is looked up as
            // "de".
            if (!MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName))
                return ServiceMerit.Uncapable;
            return ServiceMerit.Normal;
        }

        protected override RecognitionServicesResult InternalExecute(NamedEntityRecognitionService.Parameters parameters)
        {
            var result = new RecognitionServicesResult();

            MachineLearningService.Execute(nlpService =>
            {
                // The container's own culture wins, and parameters.CultureInfo is used only when
                // the container's culture is null.
                var namedEntityRecognitionResults = nlpService.NamedEntityRecognition(parameters.TextContainer.Content, parameters.TextContainer.CultureInfo ?? parameters.CultureInfo);

                var list = new List<NamedEntityRecognitionTextMatch>();

                foreach (var namedEntity in namedEntityRecognitionResults)
                {
                    // The entity may be trimmed in place here, so the content and range used below
                    // are the trimmed ones.
                    if (ValidateNamedEntity(namedEntity))
                    {
                        Label label;
                        switch (namedEntity.Label)
                        {
                            case EntityLabel.Person:
                                label = Label.Person;
                                break;
                            case EntityLabel.Organisation:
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
                                // Any label not handled above throws, which aborts the whole
                                // execution rather than skipping one entity.
                                throw new ArgumentOutOfRangeException();
                        }

                        // Only entities of the labels the caller asked for are returned.
                        if (!parameters.RequestedLabels.Contains(label))
                            continue;

                        var model = new MachineLearningModel()
                        {
                            Language = namedEntity.UsedMachineLearningModel.Language,
                            Large = namedEntity.UsedMachineLearningModel.Large
                        };

                        var namedEntityRecognitionTextMatch = new NamedEntityRecognitionTextMatch(
                            parameters.TextContainer,
                            Range.StartLength(namedEntity.Range.Start, namedEntity.Range.Length),
                            namedEntity.Content,
                            label,
                            model
                        );

                        list.Add(namedEntityRecognitionTextMatch);
                    }
                }

                // The list is stored even when empty, so the result always has an entry for this
                // document guid, and any earlier list under that guid is replaced.
                result[parameters.TextContainer.DocumentGuid] = list;
            });
             
            return result;
        }

        /// <summary>
        /// Strips leading and trailing characters that are neither letters, digits nor '.'. For
        /// example, "(Berlin)" gives start 1 and end 6, so the value is "Berlin", Range.Start grows
        /// by 1 and Length becomes 6.
        /// </summary>
        private bool ValidateNamedEntity(NamedEntity entity)
        {
            string content = entity.Content;
            int start = 0;
            // Dots do not count toward the minimum length: "A." trims to "A" and is rejected. This
            // also guarantees at least two characters, so the indexing below stays in range.
            if (content.Trim('.').Length < 2)
                return false;
            // The loop stops at the last index, so start never passes content.Length - 1.
            while (!char.IsLetterOrDigit(content[start]) && content[start] != '.' && start < content.Length - 1)
                start++;
            // If scanning reached the last character, at most one usable character is left, so for
            // example "-A" is rejected.
            if (start == content.Length - 1)
                return false;
            int end = content.Length - 1;
            while (!char.IsLetterOrDigit(content[end]) && content[end] != '.' && end > start)
                end--;
            if (end < start)
                return false;
            // Untouched entities return here without the digit check, so "12" is kept, while
            // "(12)" trims to "12" and is rejected below.
            if (start == 0 && end == content.Length - 1)
                return true;
            string value = content.Substring(start, end - start + 1);
            if (value.Length < 2 || value.All(char.IsDigit))
                return false;
            // The entity object itself is changed, and its range start moves by the number of
            // characters removed in front.
            entity.Content = value;
            entity.Range.Start += start;
            entity.Range.Length = value.Length;
            return true;
        }
    }
}
