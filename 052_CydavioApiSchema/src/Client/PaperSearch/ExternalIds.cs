/*
 * Holds a paper's identifiers in four public catalogues and copies them field by field to and from
 * the matching message type.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public struct ExternalIds
{
  public ExternalIds(
    string openAlexId,
    string doi,
    string pubMedId,
    string arXivId)
  {
    OpenAlexId = openAlexId;
    Doi = doi;
    PubMedId = pubMedId;
    ArXivId = arXivId;
  }

  public string OpenAlexId { get; set; }
  public string Doi { get; set; }
  public string PubMedId { get; set; }
  public string ArXivId { get; set; }

  public Actions.ExternalIds ToProtobuf()
  {
    // Each null identifier is sent as an empty string, so an identifier that was never set comes
    // back from FromProtobuf as empty text, not null.
    return new Actions.ExternalIds
    {
      OpenAlexId = OpenAlexId ?? string.Empty,
      Doi = Doi ?? string.Empty,
      PubMedId = PubMedId ?? string.Empty,
      ArXivId = ArXivId ?? string.Empty
    };
  }

  public static ExternalIds FromProtobuf(Actions.ExternalIds externalIds)
  {
    return new ExternalIds(
      externalIds.OpenAlexId,
      externalIds.Doi,
      externalIds.PubMedId,
      externalIds.ArXivId);
  }
}
