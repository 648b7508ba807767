/*
 * Same members in the same order as Mode, so the numeric values coincide.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum ResultMode
	{
		Semantic,
		Keyword,
		Agentic,
	}
}
