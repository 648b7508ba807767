using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Counts words per document, giving each document that can provide text its own result.
  /// </summary>
  public class DocumentWordCountAction : WordCountAction
  {
    private IEnumerable<Document> Documents;

    public override string EntityTypeName => UiStrings.Global__Documents;

    public override WordCountActionEntityType EntityType => WordCountActionEntityType.Document;

    public override Entity AnyEntity => Documents.FirstOrDefault();

    public override string CreateWordCloudTitle()
    {
      if (Documents == null || !Documents.Any())
      {
        return UiStrings.Global__Document;
      }

      // One document shows its own name; several show the count followed by the joined names,
      // capped at 150 characters.
      if (Documents.Count() == 1)
      {
        return string.Format(UiStrings.Global__Document〳Colon〵_〳0〵, Documents.First().Name);
      }

      var names = CreateWordCloudTitle(Documents, 150);
      return string.Format(UiStrings.DocumentWordCountAction__〳0〵_Documents〳Colon〵_〳1〵, Documents.Count(), names);
    }

    public DocumentWordCountAction(IEnumerable<Document> documents, ProjectSession projectSession, WordCountSettings settings)
      : base(documents, projectSession, settings)
    {
      Documents = documents;
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // When no document can provide text, the error names the first document, or null if there
      // are none.
      if (!Helper.ContainsTextDocument(Documents))
      {
        ValidationErrors.Add(new NoTextValidationResultError(Documents?.FirstOrDefault()));
      }
    }

    public override bool DocumentsChanged(List<Document> availableDocuments)
    {
      if (Documents.Any(d => !availableDocuments.Contains(d)))
      {
        // Documents removed from the project are dropped, so a later run does not touch them.
        Documents = Documents.Intersect(availableDocuments).ToList();
        return true;
      }

      return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      var paragraphCache = Helper.GetParagraghs(Documents, Session);

      var paragraphCount = paragraphCache.Values.Sum(paragraphs => paragraphs.Count);
      SetupProgressClient(paragraphCount);

      Helper.NumberOfEntitys = Documents != null ? Documents.Count() : 0;
      Helper.TotalNumberOfResults = 0;

      var currentParagraph = 0;

      foreach (var item in paragraphCache)
      {
        var textSegments = Helper.GetTextSegments(item.Key, item.Value, ProgressClient, currentParagraph, Session);
        ProcessWords(item.Key, textSegments);

        // Cancellation is checked after each document, so documents finished before the cancel
        // keep their results, but telemetry is skipped.
        if (ProgressCanceled)
        {
          Canceled = true;
          return;
        }

        currentParagraph += item.Value.Count;
      }

      OutputTelemetry("Document".NlsNeutral());
    }
  }
}
