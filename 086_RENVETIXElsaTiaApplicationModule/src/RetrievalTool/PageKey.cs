/*
 * Identifies the retrieval tool's pages, from Start through the retrieval kinds to Hits.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum PageKey
{
	None = 0,
	Start = 1,
	Scope = 2,
	RetrievalPhrase = 3,
	RetrievalRegex = 4,
	RetrievalEnity = 5,
	RetrievalSentiment = 6,
	RetrievalSelect = 7,
	Hits = 8,
}
