/*
 * Mirrors Actions.ExceptionCode member for member, so the implicit values 0 to 11 match its
 * numbers.
 */
namespace Cydavio.Api.Schema.Client
{
	public enum ErrorCode
	{
		Unknown,
		OutOfAiTokens,
		ServiceUnavailable,
		Test,
		Timeout,
		InvalidArgument,
		NoResult,
		HandlerMissing,
		AiDisabled,
		RateLimitExceeded,
		TokenInvalidOrExpired,
		PayloadTooLarge,
	}
}
