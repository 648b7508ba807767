/*
 * Context levels for retrieval, from Exact and Word up to Quotation, with None as zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum RetrievalContextType
{
	None = 0,
	Exact = 1,
	Word = 2,
	Sentence = 3,
	Paragraph = 4,
	Quotation = 5,
}
