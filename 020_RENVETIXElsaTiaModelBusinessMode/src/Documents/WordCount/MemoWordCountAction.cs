/*
 * Counts words in individual memos that have text. DetermineWords gets the paragraphs, grouped by
 * source, from Helper and sums them to size the progress client. It then segments each source and
 * calls ProcessWords once per source.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Common.TextAnalysis;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  public class MemoWordCountAction : WordCountAction
  {
    private IEnumerable<Memo> Memos;

    public override string EntityTypeName
    {
      get
      {
        return UiStrings.Global__Memos.UiString();
      }
    }

    public override WordCountActionEntityType EntityType
    {
      get
      {
        return WordCountActionEntityType.Memo;
      }
    }

    public override Entity AnyEntity
    {
      get
      {
        return Memos.FirstOrDefault();
      }
    }

    /// <summary>
    /// Null or empty gives "Memo", one memo gives "Memo: name", and N memos give "N Memos: names".
    /// </summary>
    public override string CreateWordCloudTitle()
    {
      if (Memos == null)
      {
        return "Memo".NlsNeutral();
      }

      if (!Memos.Any())
      {
        return "Memo".NlsNeutral();
      }

      if (Memos.Count() == 1)
      {
        return "{0}: {1}".NlsNeutral("Memo".NlsNeutral(), Memos.First().Name);
      }
      var names = CreateWordCloudTitle(Memos);

      return "{0} {1}: {2}".NlsNeutral(Memos.Count(), "Memos".NlsNeutral(), names);
    }

    public MemoWordCountAction(IEnumerable<Memo> memos, ProjectSession projectSession, WordCountSettings settings)
      : base(memos, projectSession, settings)
    {
      // The base receives every memo passed in, but this class keeps only those with text. The
      // deferred Where runs again on each enumeration.
      Memos = memos.Where(m => m.HasTextualContent);
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // Because Memos is already filtered, this fails when none of the memos passed in had text.
      if (!Memos.Any(memo => memo.HasTextualContent))
      {
        ValidationErrors.Add(new NoTextValidationResultError(Memos.FirstOrDefault()));
      }
    }

    public override bool MemosChanged(List<Memo> availableMemos)
    {
      // Memos is narrowed only when a held memo is no longer available, and the return value
      // reports whether that happened.
      if (Memos.Any(m => !availableMemos.Contains(m)))
      {
        Memos = Memos.Intersect(availableMemos);
        return true;
      }

      return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      var paragraphCache = Helper.GetParagraghs(Memos, Session);

      var paragraphCount = GetParagraphCount(paragraphCache);
      SetupProgressClient(paragraphCount);

      Helper.NumberOfEntitys = Memos != null ? Memos.Count() : 0;
      Helper.TotalNumberOfResults = 0;

      var currentParagraph = 0;

      foreach (var item in paragraphCache)
      {
        if (item.Key.HasTextualContent)
        {
          var textSegments = Helper.GetTextSegments(item.Key, item.Value, ProgressClient, currentParagraph, Session);

          ProcessWords(item.Key, textSegments);
        }

        if (ProgressCanceled)
        {
          Canceled = true;
          return;
        }

        // Advanced after the cancel check, so each source gets its own starting offset. Example:
        // sources with 4 and 2 paragraphs start at 0 and 4, against a total of 6.
        currentParagraph += item.Value.Count;
      }

      OutputTelemetry("Memo".NlsNeutral());
    }

    private int GetParagraphCount(Dictionary<Source, List<ITextContainer>> paragraphs)
    {
      var count = 0;
      foreach (var item in paragraphs.Values)
      {
        count += item.Count;
      }

      return count;
    }
  }
}
