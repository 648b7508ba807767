/*
 * Two confidence levels: Strong is 0, the default, and Backfill is 1.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum Confidence
	{
		Strong,
		Backfill,
	}
}
