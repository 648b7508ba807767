/*
 * Carries two flags, one for query planning and one for ranking, and copies them unchanged to and
 * from the matching message type; both are plain booleans, so no null handling is needed.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public struct Fallbacks
{
  public Fallbacks(
    bool queryPlanning,
    bool ranking)
  {
    QueryPlanning = queryPlanning;
    Ranking = ranking;
  }

  public bool QueryPlanning { get; set; }
  public bool Ranking { get; set; }

  public Actions.Fallbacks ToProtobuf()
  {
    return new Actions.Fallbacks
    {
      QueryPlanning = QueryPlanning,
      Ranking = Ranking
    };
  }

  public static Fallbacks FromProtobuf(Actions.Fallbacks fallbacks)
  {
    return new Fallbacks(
      fallbacks.QueryPlanning,
      fallbacks.Ranking);
  }
}
