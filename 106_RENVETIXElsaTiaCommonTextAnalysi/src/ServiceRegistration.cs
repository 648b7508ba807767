/*
 * Registers one implementation instance per service type with the given registry.
 * AssemblyInitializer's static constructor calls it with the global registry. Segmentation and
 * lexemisation each receive two implementations under the same type, a fallback and a specific
 * one. The fallback comes first for segmentation and second for lexemisation.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    internal static class ServiceRegistration
    {
        #region Methods

        public static void RegisterServices(ServiceRegistry registry)
        {
            // A null registry is rejected before any service is registered.
            Contract.RequiresNotNull(registry, "registry");

            // MachineLearningService
            registry.RegisterService(typeof(MachineLearningService), new MachineLearningService());

            // Synonym
            registry.RegisterService(typeof(SynonymService), new DbBasedSynonymService());

            // Named entity recognition
            registry.RegisterService(typeof(NamedEntityRecognitionService), new MachineLearningNamedEntityRecognitionService());

            // Sentiment analysis
            registry.RegisterService(typeof(SentimentAnalysisService), new MachineLearningSentimentAnalysisService());

            // Search
            registry.RegisterService(typeof(SearchService), new TextSearchService());

            // Segmentation
            registry.RegisterService(typeof(SegmentationService), new FallbackSegmentationService());
            // Second registration under SegmentationService, following the fallback registered
            // just above.
            registry.RegisterService(typeof(SegmentationService), new ICUSegmentationService());

            // Boundary
            registry.RegisterService(typeof(BoundaryService), new LingualServices.BoundaryService());

            // Language Detection
            registry.RegisterService(typeof(LanguageDetectionService), new LanguageDetectionService());

            // Lexemization
            registry.RegisterService(typeof(LexemisationService), new MachineLearningLexemisationService());
            // Here the fallback follows the machine learning lexemisation service, the reverse of
            // the segmentation order.
            registry.RegisterService(typeof(LexemisationService), new FallbackLexemisationService());
        }

        #endregion // Methods
    }
}
