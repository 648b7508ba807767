/*
 * Search modes Semantic, Keyword and Agentic, numbered 0 to 2.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum Mode
	{
		Semantic,
		Keyword,
		Agentic,
	}
}
