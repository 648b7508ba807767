/*
 * Rate-limited quantities, each name carrying its unit, numbered 0 to 3.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter
{
	public enum Measure
	{
		CpuTimeMilliseconds,
		AiUsageMicrocents,
		TranscriptionSeconds,
		SentimentAnalysisMicrocents,
	}
}
