/*
 * Extracts concepts from one text container with the machine-learning NLP service. It converts
 * them into the ConceptServiceResult shape that ConceptService.Execute merges. Cultures whose
 * two-letter language name is absent from MachineLearningService.SupportedLanguages get Uncapable
 * merit.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using CodeUnitRange = RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    internal class MachineLearningConceptService : ConceptService
    {
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (!MachineLearningService.SupportedLanguages.Contains(
                parameters.CultureInfo.TwoLetterISOLanguageName))
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override ConceptServiceResult InternalExecute(Parameters parameters)
        {
            var result = new ConceptServiceResult();

            // The result variable is captured and replaced inside the callback. If the callback
            // has not run when Execute returns, the initial empty result is returned.
            MachineLearningService.Execute(
            (NaturalLanguageProcessingService nlpService) =>
            {
                // The container's own culture takes precedence, and the parameter culture is used
                // only when it is null. The out value is discarded.
                var mlConcepts = nlpService.Conceptualizer(parameters.TextContainer.Content,
                    parameters.TextContainer.CultureInfo ?? parameters.CultureInfo, out _);
                result = MapMachineLearningConceptsToServiceResult(mlConcepts, parameters);

                return;
            });

            return result;
        }

        private ConceptServiceResult MapMachineLearningConceptsToServiceResult(
            System.Collections.Generic.IReadOnlyList<RENVETIX.ElsaTia.Common.MachineLearning.Concept> mlConcepts, Parameters parameters)
        {
            var result = new ConceptServiceResult();

            foreach (var mlConcept in mlConcepts)
            {
                var phrases = new System.Collections.Generic.List<Phrase>();

                foreach (var nounPhrase in mlConcept.NounPhrases)
                {
                    var matches = new System.Collections.Generic.List<TextMatch>();
                    // Match labels are lowercased while the Phrase keeps the original casing.
                    // CombineResult compares Phrase names exactly, so "Solar panel" and "solar
                    // panel" stay separate phrases.
                    var name = nounPhrase.Content.ToLower();

                    foreach (var mlConceptRange in nounPhrase.Ranges)
                    {
                        // Ranges are used as the NLP service reports them for the container's
                        // Content, so each match refers to offsets inside that container.
                        var range = Range.StartLength(mlConceptRange.Start, mlConceptRange.Length);
                        var match = new TextMatch(parameters.TextContainer, range, name);
                        matches.Add(match);
                    }

                    var phrase = new Phrase(nounPhrase.Content, nounPhrase.Count, matches);

                    phrases.Add(phrase);
                }

                var concept = new Concept(mlConcept.Noun, mlConcept.Count, phrases);
                result.Add(concept);
            }
            return result;
        }
    }
}
