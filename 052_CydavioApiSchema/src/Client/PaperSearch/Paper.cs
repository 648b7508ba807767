/*
 * Represents one search-result paper on the client side and converts it to and from the matching
 * message type, handling nested ExternalIds through that type's own converters. On the way out,
 * nulls become empty strings or empty lists. On the way in, the list members become deferred
 * projections over the message's repeated fields.
 */
using System.Collections.Generic;
using System.Linq;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

/// <summary>
/// This is a mutable struct: assigning it copies the value members, but the copy shares the same
/// sequence references for authors, sources and referenced works.
/// </summary>
public struct Paper
{
  public Paper(
    string id,
    string title,
    IEnumerable<string> authors,
    int year,
    string journal,
    string doi,
    string @abstract,
    string openAccessUrl,
    string landingPageUrl,
    double relevanceScore,
    string relevanceReason,
    Confidence confidence,
    IEnumerable<string> sources,
    int citationCount,
    bool alreadyKnown,
    ExternalIds externalIds,
    IEnumerable<string> referencedWorks)
  {
    Id = id;
    Title = title;
    Authors = authors;
    Year = year;
    Journal = journal;
    Doi = doi;
    Abstract = @abstract;
    OpenAccessUrl = openAccessUrl;
    LandingPageUrl = landingPageUrl;
    RelevanceScore = relevanceScore;
    RelevanceReason = relevanceReason;
    Confidence = confidence;
    Sources = sources;
    CitationCount = citationCount;
    AlreadyKnown = alreadyKnown;
    ExternalIds = externalIds;
    ReferencedWorks = referencedWorks;
  }

  public string Id { get; set; }
  public string Title { get; set; }
  public IEnumerable<string> Authors { get; set; }
  public int Year { get; set; }
  public string Journal { get; set; }
  public string Doi { get; set; }
  public string Abstract { get; set; }
  public string OpenAccessUrl { get; set; }
  public string LandingPageUrl { get; set; }
  public double RelevanceScore { get; set; }
  public string RelevanceReason { get; set; }
  public Confidence Confidence { get; set; }
  public IEnumerable<string> Sources { get; set; }
  public int CitationCount { get; set; }
  public bool AlreadyKnown { get; set; }
  public ExternalIds ExternalIds { get; set; }
  public IEnumerable<string> ReferencedWorks { get; set; }

  public Actions.Paper ToProtobuf()
  {
    return new Actions.Paper
    {
      Id = Id ?? string.Empty,
      Title = Title ?? string.Empty,
      Authors = { Authors ?? Enumerable.Empty<string>() },
      Year = Year,
      Journal = Journal ?? string.Empty,
      Doi = Doi ?? string.Empty,
      Abstract = Abstract ?? string.Empty,
      OpenAccessUrl = OpenAccessUrl ?? string.Empty,
      LandingPageUrl = LandingPageUrl ?? string.Empty,
      RelevanceScore = RelevanceScore,
      RelevanceReason = RelevanceReason ?? string.Empty,
      Confidence = (Actions.Paper.Types.Confidence)Confidence,
      Sources = { Sources ?? Enumerable.Empty<string>() },
      CitationCount = CitationCount,
      AlreadyKnown = AlreadyKnown,
      ExternalIds = ExternalIds.ToProtobuf(),
      ReferencedWorks = { ReferencedWorks ?? Enumerable.Empty<string>() }
    };
  }

  public static Paper FromProtobuf(Actions.Paper paper)
  {
    return new Paper(
      paper.Id,
      paper.Title,
      paper.Authors.Select(item => item),
      paper.Year,
      paper.Journal,
      paper.Doi,
      paper.Abstract,
      paper.OpenAccessUrl,
      paper.LandingPageUrl,
      paper.RelevanceScore,
      paper.RelevanceReason,
      (Confidence)paper.Confidence,
      paper.Sources.Select(item => item),
      paper.CitationCount,
      paper.AlreadyKnown,
      global::Cydavio.Api.Schema.Client.PaperSearch.ExternalIds.FromProtobuf(paper.ExternalIds),
      paper.ReferencedWorks.Select(item => item));
  }
}
