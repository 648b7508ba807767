/*
 * Registers this assembly's text-analysis service implementations in a given registry;
 * AssemblyInitializer calls it with the global registry. The MachineLearningService is added only
 * when the registry cannot already supply one, so a single shared instance holds the inner
 * processing service; every other service is registered unconditionally. Several machine-learning
 * services are registered alongside fallback ones, and two keys, SegmentationService and
 * LexemisationService, each receive two implementations.
 */
using NLog;

using RENVETIX.ElsaTia.Common.Services;


namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	internal static class ServiceRegistration
	{
		public static void RegisterServices(ServiceRegistry registry)
		{
			Contract.RequiresNotNull(registry, "registry");


			// Empty parameters are enough for this lookup; the out value is not used, only whether
			// an instance came back.
			if (registry.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(new MachineLearningService.MachineLearningServiceParameters(), out var ignore) == null)
			{
				registry.RegisterService(typeof(MachineLearningService), new MachineLearningService());
			}


			registry.RegisterService(typeof(LingualServices.SynonymService), new LingualServices.FastSynonymService());

			registry.RegisterService(typeof(RecognitionServices.NamedEntityRecognitionService), new RecognitionServices.MachineLearningNamedEntityRecognitionService());

			registry.RegisterService(typeof(SentimentServices.SentimentAnalysisService), new SentimentServices.MachineLearningSentimentAnalysisService());

			registry.RegisterService(typeof(SearchServices.SearchService), new SearchServices.TextSearchService());



			// Two implementations share the SegmentationService key here, as the lexemisation
			// services do below.
			registry.RegisterService(typeof(LingualServices.SegmentationService), new LingualServices.FallbackSegmentationService());
			registry.RegisterService(typeof(LingualServices.SegmentationService), new LingualServices.ICUSegmentationService());
			registry.RegisterService(typeof(LingualServices.BoundaryService), new LingualServices.BoundaryService());
			registry.RegisterService(typeof(LingualServices.LanguageDetectionService), new LingualServices.LanguageDetectionService());
			registry.RegisterService(typeof(LingualServices.LexemisationService), new LingualServices.MachineLearningLexemisationService());
			registry.RegisterService(typeof(LingualServices.LexemisationService), new LingualServices.FallbackLexemisationService());
			registry.RegisterService(typeof(LingualServices.ConceptService), new LingualServices.MachineLearningConceptService());
			registry.RegisterService(typeof(LingualServices.DistinctiveWordsService), new LingualServices.MachineLearningDistinctiveWordsService());
			registry.RegisterService(typeof(LingualServices.OpinionMiningService), new LingualServices.MachineLearningOpinionMiningService());

		}

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	}
}
