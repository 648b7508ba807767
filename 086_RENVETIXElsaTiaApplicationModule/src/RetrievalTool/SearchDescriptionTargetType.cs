/*
 * Distinguishes text and expert searches from their results, plus named-entity and sentiment
 * results.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum SearchDescriptionTargetType
{
	TextSearch = 0,
	TextSearchResult = 1,
	ExpertSearch = 2,
	ExpertSearchResult = 3,
	NamedEntityResult = 4,
	SentimentResult = 5,
}
