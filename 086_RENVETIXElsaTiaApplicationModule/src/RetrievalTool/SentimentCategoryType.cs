/*
 * The three sentiment categories, with Positive as the zero default.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum SentimentCategoryType
{
	Positive = 0,
	Neutral = 1,
	Negative = 2,
}
