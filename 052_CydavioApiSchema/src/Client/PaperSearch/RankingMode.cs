/*
 * Ranking states Ranked, PartiallyRanked and Unranked, implicitly numbered 0 to 2.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum RankingMode
	{
		Ranked,
		PartiallyRanked,
		Unranked,
	}
}
