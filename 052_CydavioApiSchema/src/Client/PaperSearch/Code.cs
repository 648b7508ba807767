/*
 * PaperSearch failure codes; InvalidRequest is 0, the default value.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum Code
	{
		InvalidRequest,
		Unauthorized,
		RateLimitExceeded,
		SourceUnavailable,
		LlmUnavailable,
		PayloadTooLarge,
		Cancelled,
		Internal,
	}
}
