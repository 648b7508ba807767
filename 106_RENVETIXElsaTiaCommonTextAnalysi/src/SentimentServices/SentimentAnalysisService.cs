/*
 * Runs sentiment analysis over grouped text segments and keeps only the segments whose detected
 * sentiment was requested. Execute loops over every container in every culture group, reports
 * progress per container, and asks the globally registered SentimentAnalysisService for a result.
 * For a requested sentiment, it stores a match spanning the whole container under the container's
 * document GUID. Cancellation is checked before each container; when it is detected, the result is
 * emptied, marked unsuccessful, and both loops stop. SentimentAnalysisTextMatch carries the
 * sentiment and the models used, together with the matched content.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
  public class SentimentAnalysisTextMatch : TextMatch
  {
    public Sentiment Sentiment { get; private set; }
    public ICollection<MachineLearningModel> UsedModels { get; }

    /// <summary>
    /// This form uses Range.Empty; Execute uses the other form with an explicit range.
    /// </summary>
    public SentimentAnalysisTextMatch(ITextContainer textContainerWithMatches, Sentiment sentiment, ICollection<MachineLearningModel> usedMachineLearningModels) : base(textContainerWithMatches, Range.Empty, textContainerWithMatches.Content)
    {
      Sentiment = sentiment;
      UsedModels = usedMachineLearningModels;
    }

    public SentimentAnalysisTextMatch(ITextContainer textContainerWithMatches, Sentiment sentiment, Range range, ICollection<MachineLearningModel> usedMachineLearningModels) : base(textContainerWithMatches, range, textContainerWithMatches.Content)
    {
      Sentiment = sentiment;
      UsedModels = usedMachineLearningModels;
    }
  }

  public abstract class SentimentAnalysisService : ServiceBase<SentimentAnalysisService.SentimentServiceParameters, SentimentAnalysisTextMatch>
  {
    public struct SentimentServiceParameters
    {
      public ITextContainer TextContainerWithMatches { get; set; }
      public CultureInfo CultureInfo { get; set; }
      public ContentExtent ContentExtent { get; set; }
    }

    protected override void CheckParameters(SentimentServiceParameters parameters)
    {
      // Implementations can rely on non-null content once this check passes.
      Contract.RequiresNotNull(parameters.TextContainerWithMatches.Content, "Content");
    }

    public static TextAnalysisResult Execute(SentimentAnalysisParameter analysisPameters)
    {
      Contract.RequiresNotNull(analysisPameters, "analysisPameters");
      Contract.RequiresNotNull(analysisPameters.ContentExtent, "ContentExtent");
      Contract.RequiresNotNull(analysisPameters.DocumentContents, "DocumentContents");
      Contract.RequiresNotNull(analysisPameters.Sentiments, "Sentiments");

      bool canceled = false;
      double progress = 0.0;

      if (analysisPameters.WorkClient != null)
      {
        // Progress starts at 0 and rises by one for each container across all groups.
        analysisPameters.WorkClient.SetProgress(0.0, analysisPameters.MaxProgressValue, 0);
      }

      TextAnalysisResult result = new TextAnalysisResult();

      foreach (KeyValuePair<CultureInfo, List<ITextContainer>> cultureTextContainerPair in analysisPameters.GroupedDocumentTextSegments)
      {
        foreach (ITextContainer textContainer in cultureTextContainerPair.Value)
        {
          SentimentServiceParameters parameters;
          parameters = new SentimentServiceParameters()
          {
            ContentExtent = analysisPameters.ContentExtent,
            CultureInfo = textContainer.CultureInfo,
            TextContainerWithMatches = textContainer
          };

          if (analysisPameters.WorkClient != null)
          {
            // Progress is advanced before the cancellation check, so the container seen at
            // cancellation is counted but not analysed.
            analysisPameters.WorkClient.SetProgress(++progress);

            if (analysisPameters.WorkClient.IsCanceled)
            {
              canceled = true;
              ResetResult(result);
              // This leaves only the inner loop; the canceled flag ends the outer loop below.
              break;
            }
          }

          ServiceResult<SentimentAnalysisService, SentimentAnalysisTextMatch> textMatchResult;
          textMatchResult = ServiceRegistry.Global.ExecuteService<SentimentAnalysisService, SentimentServiceParameters, SentimentAnalysisTextMatch>(parameters);

          // A null result or a sentiment that was not requested leaves the container out of the
          // result.
          if (textMatchResult.Result != null && analysisPameters.Sentiments.Contains(textMatchResult.Result.Sentiment))
          {
            // The models are copied into new objects that hold only Language and Large.
            List<MachineLearningModel> modelsUsed = textMatchResult.Result.UsedModels.Select(usedMachineLearningModel =>
            {
              return new MachineLearningModel()
              {
                Language = usedMachineLearningModel.Language,
                Large = usedMachineLearningModel.Large
              };
            }).ToList();

            // The match starts at 0 and spans the full RangeInsideContainer length; for example, a
            // segment of 40 characters gives a range starting at 0 with length 40.
            SentimentAnalysisTextMatch textMatch = new SentimentAnalysisTextMatch(textContainer, textMatchResult.Result.Sentiment, RangeExtensions.RangeWithLength(0, textContainer.RangeInsideContainer.Length), modelsUsed);
            List<ITextMatch> matches = new List<ITextMatch>() { textMatch };
            TextContainerWithMatches textContainerWithMatches = new TextContainerWithMatches(textContainer, matches);
            System.Guid documetGuid = textContainer.DocumentGuid;
            result.AddTextContainer(documetGuid, textContainerWithMatches);
          }
        }

        if (canceled)
        {
          break;
        }
      }

      return result;
    }

    private static void ResetResult(TextAnalysisResult result)
    {
      result.Success = false;
      result.DocumentsAndMatches.Clear();
    }
  }
}
