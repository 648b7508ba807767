/*
 * Converts between the protobuf messages of the text analysis client and the common text-analysis
 * service types, in both directions. Request-side methods turn boundary, sentiment, named-entity,
 * search and expert-search messages into parameter objects. Each one maps the wire content extent
 * and gathers document contents into a dictionary keyed by Guid. Response-side methods flatten
 * service results, which are keyed by document Guid, into flat sequences of portable containers
 * that carry an upper-case Guid string, ranges, an optional language and per-match details.
 * Unknown inbound enum values mostly throw, while unknown outbound values fall back to a default.
 */
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Internal;

using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using Model;
using NLog;
using static RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.BoundaryService;
using Lexeme = RENVETIX.ElsaTia.Common.MachineLearning.Lexeme;
using PartOfSpeech = RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech;
using EntityLabel = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.EntityLabel;

/// <summary>
///   Provides extension methods to provide backward-compatibility with TextAnalysisPortable library.
/// </summary>
internal static class ProtobufExtensions
{
  /// <summary>
  /// Static logger shared by all methods; it writes the trace line for sentiment parameters and a
  /// Fatal entry for match locations of an unexpected type, and it is the only state the class
  /// holds.
  /// </summary>
  private static readonly Logger Log = LogManager.GetCurrentClassLogger();

  /// <summary>
  ///   Creates BoundaryServiceParameters from request.
  /// </summary>
  /// <remarks>
  ///   <para>Throws for invalid parameters.</para>
  /// </remarks>
  public static BoundaryServiceParameters ToBoundaryServiceParameters(this TextAnalysisRequest.Types.Boundaries request)
  {
    // Guid's string constructor throws FormatException when the wire Guid is malformed, so a bad
    // document Guid rejects the whole request.
    return new BoundaryServiceParameters
    {
      DocumentGuid    = new(request.DocumentContents.Guid),
      DocumentContent = request.DocumentContents.Content,
      ContentExtent   = request.ContentExtent.ToContentExtent()
    };
  }

  /// <summary>
  ///   Creates SentimentAnalysisParameter from request.
  /// </summary>
  /// <remarks>
  ///   <para>Throws for invalid parameters.</para>
  /// </remarks>
  public static SentimentAnalysisParameter ToSentimentAnalysisParameter(this TextAnalysisRequest.Types.SentimentAnalysis request)
  {
    // Sentiments are kept in request order, and duplicates are not removed.
    var sentiments = new List<RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment>();
    foreach (var sentiment in request.Sentiments)
    {
      switch (sentiment)
      {
        case Model.Sentiment.Positive:
          sentiments.Add(ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Positive);
          break;
        case Model.Sentiment.Neutral:
          sentiments.Add(ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Neutral);
          break;
        case Model.Sentiment.Negative:
          sentiments.Add(ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Negative);
          break;
        default:
          // A wire sentiment outside the three known values rejects the request, whereas NER
          // labels fall back to Unspecified.
          throw new ArgumentOutOfRangeException();
      }
    }

    // The indexer assignment lets a later entry with the same Guid overwrite an earlier one
    // instead of throwing as Add would; for example, two entries for one Guid with contents "a"
    // then "b" leave a single entry holding "b".
    var documentContents = new Dictionary<Guid, string>();
    foreach (var documentContent in request.DocumentContents)
      documentContents[new(documentContent.Guid)] = documentContent.Content;

    // The IsTraceEnabled guard skips building the log arguments when tracing is off, and the
    // logged document count is taken after duplicates have collapsed, so it can be lower than the
    // request's entry count.
    if (Log.IsTraceEnabled) Log.Trace("Creating sentiment analysis parameter with {DocumentContentsCount} document contents and {SentimentsCount} sentiments", documentContents.Count, sentiments.Count);
    // The content extent is converted last, so an invalid extent throws only after the sentiments
    // and documents have been built.
    return new(request.ContentExtent.ToContentExtent(), documentContents, sentiments);
  }

  /// <summary>
  ///   Creates NamedEntityRecognitionParameter from request.
  /// </summary>
  /// <remarks>
  ///   <para>Throws for invalid parameters.</para>
  /// </remarks>
  public static NamedEntityRecognitionParameter ToNerParameter(this TextAnalysisRequest.Types.NamedEntityRecognition request)
  {
    var labels = new List<Label>();
    foreach (var label in request.EntityLabels)
    {
      switch (label)
      {
        case EntityLabel.Lok:
          labels.Add(Label.Location);
          break;
        case EntityLabel.Org:
          labels.Add(Label.Organization);
          break;
        case EntityLabel.Per:
          labels.Add(Label.Person);
          break;
        case EntityLabel.Misc:
          labels.Add(Label.Miscellaneous);
          break;
        // Unknown wire labels become Label.Unspecified instead of throwing, unlike the sentiment and
        // content-extent mappings, so a request with an unrecognised label still runs.
        default:
          labels.Add(Label.Unspecified);
          break;
      }
    }

    // The same last-entry-wins dictionary rule as in the sentiment mapping applies to repeated
    // Guids here.
    var documentContents = new Dictionary<Guid, string>();
    foreach (var documentContent in request.DocumentContents)
      documentContents[new(documentContent.Guid)] = documentContent.Content;

    return new(request.ContentExtent.ToContentExtent(), documentContents, labels);
  }

  /// <summary>
  /// Maps each of the six wire extents one-to-one onto the common enum; any other numeric value
  /// throws ArgumentOutOfRangeException, and every request-side method here passes through this
  /// check.
  /// </summary>
  public static ElsaTia.Common.Text.ContentExtent ToContentExtent(this Clients.Text.Model.ContentExtent portableContentExtent)
  {
    switch (portableContentExtent)
    {
      case Clients.Text.Model.ContentExtent.Memo:
        return ElsaTia.Common.Text.ContentExtent.Memo;
      case Clients.Text.Model.ContentExtent.AnnotationDone:
        return ElsaTia.Common.Text.ContentExtent.AnnotationDone;
      case Clients.Text.Model.ContentExtent.Annotation:
        return ElsaTia.Common.Text.ContentExtent.Annotation;
      case Clients.Text.Model.ContentExtent.Quote:
        return ElsaTia.Common.Text.ContentExtent.Quote;
      case Clients.Text.Model.ContentExtent.Memos:
        return ElsaTia.Common.Text.ContentExtent.Memos;
      case Clients.Text.Model.ContentExtent.AnnotationsAndMemos:
        return ElsaTia.Common.Text.ContentExtent.AnnotationsAndMemos;
      default:
        throw new ArgumentOutOfRangeException();
    }
  }

  /// <summary>
  /// Recursively converts the oneof search tree. Text and Lexeme leaves both reach the same factory
  /// call with their search term, so the useLexemes flag decides lexeme handling rather than the
  /// leaf kind. An unset oneof falls to the default branch and throws. Example: And(Text "x",
  /// Or(Lexeme "y", Text "z")) becomes a LogicalAnd conditional holding leaf "x" and a LogicalOr
  /// conditional holding "y" and "z".
  /// </summary>
  public static ISearchTreeItem ToSearchTreeItem(this Model.SearchTreeItem portableSearchTreeItem, ElsaTia.Common.Text.ContentExtent contentExtent, bool useLexemes)
  {
    switch (portableSearchTreeItem.ItemCase)
    {
      case Model.SearchTreeItem.ItemOneofCase.Text:
        return SearchCriteriaFactory.CreateSearchTreeItem(contentExtent, portableSearchTreeItem.Text.SearchTerm, useLexemes);
      case Model.SearchTreeItem.ItemOneofCase.Lexeme:
        return SearchCriteriaFactory.CreateSearchTreeItem(contentExtent, portableSearchTreeItem.Lexeme.SearchTerm, useLexemes);
      case Model.SearchTreeItem.ItemOneofCase.Conditional:
        ConditionType conditionType;
        switch (portableSearchTreeItem.Conditional.Condition)
        {
          case Model.SearchConditionType.Or:
            conditionType = ConditionType.LogicalOr;
            break;
          case Model.SearchConditionType.And:
            conditionType = ConditionType.LogicalAnd;
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }

        // Children are converted depth-first in their original order, and ToList forces all of
        // them, along with any exception they throw, before the conditional is built; recursion
        // depth equals the tree depth.
        var searchTreeItems = portableSearchTreeItem.Conditional.Items.Select(portableItem => portableItem.ToSearchTreeItem(contentExtent, useLexemes)).ToList();
        return SearchCriteriaFactory.CreateConditionalItem(contentExtent, conditionType, searchTreeItems);
      default:
        throw new ArgumentOutOfRangeException();
    }
  }

  /// <summary>
  ///   Creates TextSearchParameter from request.
  /// </summary>
  /// <remarks>
  ///   <para>Throws for invalid parameters.</para>
  /// </remarks>
  public static TextSearchParameter ToSearchParameter(this TextAnalysisRequest.Types.Search request)
  {
    // The extent is converted once and passed to the tree, the criterion and the parameter, so all
    // three agree.
    var contentExtent = request.ContentExtent.ToContentExtent();
    var searchTreeItem = request.Item.ToSearchTreeItem(contentExtent, request.UseLexemes);
    var searchCriterion = SearchCriteriaFactory.CreateSearchCriterion(contentExtent, request.UseLexemes, searchTreeItem);

    var documentContents = new Dictionary<Guid, string>();
    foreach (var documentContent in request.DocumentContents)
      documentContents[new(documentContent.Guid)] = documentContent.Content;

    return new(contentExtent, documentContents, searchCriterion);
  }

  /// <summary>
  /// The Guid is written in upper-case hyphenated form. This plain-search variant takes the
  /// container range from AbsoluteRange, while the sentiment and NER variants use
  /// RangeInsideContainer, and each match location carries only its absolute range, in source
  /// order.
  /// </summary>
  internal static Model.TextContainerWithMatches ToPortableTextContainerWithMatches(this ITextContainerWithMatches textContainerWithMatches, Guid guid)
  {
    var portableTextContainerWithMatches = new Model.TextContainerWithMatches
    {
      DocumentGuid = guid.ToString().ToUpper(),
      Range = new Model.Range
      {
        Start  = textContainerWithMatches.AbsoluteRange.Start,
        Length = textContainerWithMatches.AbsoluteRange.Length
      }
    };
    // With no culture the Language field keeps its protobuf default.
    if (textContainerWithMatches.CultureInfo != null)
      portableTextContainerWithMatches.Language = textContainerWithMatches.CultureInfo.TwoLetterISOLanguageName;

    foreach (var portableMatchLocation in textContainerWithMatches.MatchLocations.Select(matchLocation => new Model.TextContainerWithMatches.Types.MatchLocation
             {
               Range = new Model.Range
               {
                 Start  = matchLocation.AbsoluteRange.Start,
                 Length = matchLocation.AbsoluteRange.Length
               }
             }))
      portableTextContainerWithMatches.MatchLocations.Add(portableMatchLocation);
    return portableTextContainerWithMatches;
  }

  /// <summary>
  /// One output item is produced per container, and the dictionary key is repeated on each; for
  /// example, {g1: [c1, c2], g2: [c3]} yields three items, the first two tagged with g1. The order
  /// follows dictionary enumeration, and ToList makes the conversion eager.
  /// </summary>
  public static IEnumerable<Model.TextContainerWithMatches> ToPortableTextContainerWithMatches(this Dictionary<Guid, IList<ITextContainerWithMatches>> searchServiceResult)
  {
    return searchServiceResult
           .SelectMany(entry => entry.Value, (entry, textContainerWithMatches) => textContainerWithMatches.ToPortableTextContainerWithMatches(entry.Key))
           .ToList();
  }

  /// <summary>
  /// Eager like the plain-search version, and unlike the NER version it keeps containers that have
  /// no match locations.
  /// </summary>
  public static IEnumerable<Model.TextContainerWithMatches> ToPortableTextContainerWithSentimentMatches(this TextAnalysisResult searchServiceResult)
  {
    return searchServiceResult.DocumentsAndMatches.SelectMany(entry => entry.Value, (entry, textContainerWithMatches) => textContainerWithMatches.ToPortableTextContainerWithSentimentMatches(entry.Key))
                              .ToList();
  }

  /// <summary>
  /// The part of speech goes through ToPortablePartOfSpeech, so an unknown value is sent as
  /// Residual.
  /// </summary>
  public static Model.Lexeme ToPortableLexeme(this Lexeme lexeme)
  {
    return new()
    {
      Content      = lexeme.Content,
      Original     = lexeme.Original,
      Start        = lexeme.Range.Start,
      Length       = lexeme.Range.Length,
      PartOfSpeech = lexeme.PartOfSpeech.ToPortablePartOfSpeech()
    };
  }

  /// <summary>
  /// The container range is relative to the container while the match ranges stay absolute, so a
  /// client has to know which reference each range uses.
  /// </summary>
  private static Model.TextContainerWithMatches ToPortableTextContainerWithSentimentMatches(this ITextContainerWithMatches textContainerWithMatches, Guid guid)
  {
    var portableTextContainerWithMatches = new Model.TextContainerWithMatches
    {
      DocumentGuid = guid.ToString().ToUpper(),
      Range = new Model.Range
      {
        Start  = textContainerWithMatches.RangeInsideContainer.Start,
        Length = textContainerWithMatches.RangeInsideContainer.Length
      }
    };
    if (textContainerWithMatches.CultureInfo != null)
      portableTextContainerWithMatches.Language = textContainerWithMatches.CultureInfo.TwoLetterISOLanguageName;

    foreach (var matchLocation in textContainerWithMatches.MatchLocations)
    {
      // A match of any other type is logged at Fatal level and skipped rather than thrown, so the
      // returned container can hold fewer match locations than the source.
      if (matchLocation is not SentimentAnalysisTextMatch sentimentAnalysisTextMatch)
      {
        // an unexpected type has been found...
        Log.Fatal("unexpected type {Text}", matchLocation);
      }
      else
      {
        var portableMatchLocation = new Model.TextContainerWithMatches.Types.MatchLocation
        {
          Range = new Model.Range
          {
            Start  = sentimentAnalysisTextMatch.AbsoluteRange.Start,
            Length = sentimentAnalysisTextMatch.AbsoluteRange.Length
          },
          SentimentAnalysis = new Model.TextContainerWithMatches.Types.MatchLocation.Types.SentimentAnalysis
          {
            Sentiment = sentimentAnalysisTextMatch.Sentiment.ToPortableSentiment()
          }
        };

        // Every model recorded for the match is copied with its language and size flag, in order.
        foreach (var usedModel in sentimentAnalysisTextMatch.UsedModels)
        {
          portableMatchLocation.SentimentAnalysis.UsedMachineLearningModels.Add(new Model.MachineLearningModel
          {
            Language = usedModel.Language,
            Large    = usedModel.Large
          });
        }

        portableTextContainerWithMatches.MatchLocations.Add(portableMatchLocation);
      }
    }

    return portableTextContainerWithMatches;
  }

  /// <summary>
  /// Unlike the other flattening methods, this one drops containers with zero match locations and
  /// returns a lazy query with no ToList, so each enumeration reruns the conversion against the
  /// current result. A container whose matches are all of an unexpected type still passes the
  /// filter and is emitted empty.
  /// </summary>
  public static IEnumerable<Model.TextContainerWithMatches> ToPortableTextContainerWithNerMatches(this TextAnalysisResult searchServiceResult)
  {
    return searchServiceResult.DocumentsAndMatches.SelectMany(entry => entry.Value,
                                                              (entry, textContainerWithMatches) => new
                                                              {
                                                                entry, textContainerWithMatches
                                                              })
                              .Where(t => t.textContainerWithMatches.MatchLocations.Count > 0)
                              .Select(t => t.textContainerWithMatches.ToPortableTextContainerWithNerMatches(t.entry.Key));
  }

  private static Model.TextContainerWithMatches ToPortableTextContainerWithNerMatches(this ITextContainerWithMatches textContainerWithMatches, Guid guid)
  {
    var portableTextContainerWithMatches = new Model.TextContainerWithMatches
    {
      DocumentGuid = guid.ToString().ToUpper(),
      Range = new Model.Range
      {
        Start  = textContainerWithMatches.RangeInsideContainer.Start,
        Length = textContainerWithMatches.RangeInsideContainer.Length
      }
    };
    // The invariant culture is also excluded here, so its placeholder name "iv" never reaches the
    // client as a language; the sentiment variant has no such check.
    if (textContainerWithMatches.CultureInfo != null && !Equals(textContainerWithMatches.CultureInfo, System.Globalization.CultureInfo.InvariantCulture))
      portableTextContainerWithMatches.Language = textContainerWithMatches.CultureInfo.TwoLetterISOLanguageName;

    foreach (var matchLocation in textContainerWithMatches.MatchLocations)
    {
      if (matchLocation is not NamedEntityRecognitionTextMatch namedEntityRecognitionTextMatch)
      {
        // an unexpected type has been found...
        Log.Fatal("unexpected type {Text}", matchLocation);
      }
      else
      {
        // NER matches carry a single model, whereas sentiment matches carry a list.
        var usedModel = namedEntityRecognitionTextMatch.UsedMachineLearningModel;

        // The label mapping is lossy: Miscellaneous, Unspecified and any other label all come back
        // as Misc.
        var label = EntityLabelForLabel(namedEntityRecognitionTextMatch.Label);

        var namedEntityRecognition = new Model.TextContainerWithMatches.Types.MatchLocation.Types.NamedEntityRecognition
        {
          Label = label,
          UsedMachineLearningModel = new Model.MachineLearningModel
          {
            Language = usedModel.Language,
            Large    = usedModel.Large,
          },
          Content = namedEntityRecognitionTextMatch.Content,
        };

        var portableMatchLocation = new Model.TextContainerWithMatches.Types.MatchLocation
        {
          Range = new Model.Range
          {
            Start  = namedEntityRecognitionTextMatch.AbsoluteRange.Start,
            Length = namedEntityRecognitionTextMatch.AbsoluteRange.Length
          },
          NamedEntityRecognition = namedEntityRecognition,
        };
        portableTextContainerWithMatches.MatchLocations.Add(portableMatchLocation);
      }
    }

    return portableTextContainerWithMatches;
  }

  /// <summary>
  ///   Creates TextSearchParameter from request.
  /// </summary>
  /// <remarks>
  ///   <para>Throws for invalid parameters.</para>
  /// </remarks>
  public static TextSearchParameter ToExpertSearchParameter(this TextAnalysisRequest.Types.ExpertSearch request)
  {
    // Builds a regular-expression criterion directly from the term and case flag. No search tree
    // is built and no lexeme flag is used, yet the result is the same parameter type that
    // ToSearchParameter returns.
    var searchCriterion = new RegularExpressionSearchCriterion(request.Term, request.CaseInsensitive);

    var documentContents = new Dictionary<Guid, string>();
    foreach (var documentContent in request.DocumentContents) documentContents[new(documentContent.Guid)] = documentContent.Content;

    return new(request.ContentExtent.ToContentExtent(), documentContents, searchCriterion);
  }

  /// <summary>
  /// Reverses the request-side label mapping for the three specific labels, so Lok sent in a
  /// request travels as Location and returns as Lok.
  /// </summary>
  private static EntityLabel EntityLabelForLabel(Label label)
  {
    switch (label)
    {
      case Label.Location:
        return EntityLabel.Lok;
      case Label.Organization:
        return EntityLabel.Org;
      case Label.Person:
        return EntityLabel.Per;
      // Label.Miscellaneous, Label.Unspecified and any other label all map to EntityLabel.Misc, so an Unspecified label
      // sent in a request comes back as Misc.
      default:
        return EntityLabel.Misc;
    }
  }

  /// <summary>
  /// Unknown service sentiments become Neutral instead of throwing, unlike the inbound sentiment
  /// mapping.
  /// </summary>
  private static Model.Sentiment ToPortableSentiment(this ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment sentiment)
  {
    switch (sentiment)
    {
      case ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Negative:
        return Model.Sentiment.Negative;
      case ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Neutral:
        return Model.Sentiment.Neutral;
      case ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment.Positive:
        return Model.Sentiment.Positive;
      default:
        return Model.Sentiment.Neutral;
    }
  }

  /// <summary>
  /// Sixteen values map name-for-name, and every other value also becomes Residual, so a Residual
  /// on the wire cannot tell a true residual from an unmapped part of speech.
  /// </summary>
  public static Model.PartOfSpeech ToPortablePartOfSpeech(this PartOfSpeech pos)
  {
    switch (pos)
    {
      case PartOfSpeech.Adjective:
        return Model.PartOfSpeech.Adjective;
      case PartOfSpeech.Adverb:
        return Model.PartOfSpeech.Adverb;
      case PartOfSpeech.Conjunction:
        return Model.PartOfSpeech.Conjunction;
      case PartOfSpeech.Determiner:
        return Model.PartOfSpeech.Determiner;
      case PartOfSpeech.Interjection:
        return Model.PartOfSpeech.Interjection;
      case PartOfSpeech.Noun:
        return Model.PartOfSpeech.Noun;
      case PartOfSpeech.Numeral:
        return Model.PartOfSpeech.Numeral;
      case PartOfSpeech.Participle:
        return Model.PartOfSpeech.Participle;
      case PartOfSpeech.Particle:
        return Model.PartOfSpeech.Particle;
      case PartOfSpeech.Preposition:
        return Model.PartOfSpeech.Preposition;
      case PartOfSpeech.Pronoun:
        return Model.PartOfSpeech.Pronoun;
      case PartOfSpeech.Residual:
        return Model.PartOfSpeech.Residual;
      case PartOfSpeech.Adposition:
        return Model.PartOfSpeech.Adposition;
      case PartOfSpeech.Author:
        return Model.PartOfSpeech.Author;
      case PartOfSpeech.Verb:
        return Model.PartOfSpeech.Verb;
      case PartOfSpeech.Punctuation:
        return Model.PartOfSpeech.Punctuation;
      default:
        return Model.PartOfSpeech.Residual;
    }
  }
}
