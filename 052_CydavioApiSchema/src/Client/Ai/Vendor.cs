/*
 * AI vendors; values are implicit, so reordering changes their numbers.
 */
namespace Cydavio.Api.Schema.Client.Ai
{
	public enum Vendor
	{
		OpenAi,
		AzureOpenAi,
		SelfHosted,
		Anthropic,
	}
}
