/*
 * Counts words in the memos of one or more memo groups and produces one word set per group.
 * DetermineWords maps each group to its textual sources and their paragraphs, then sums those
 * paragraphs to size the progress client. It then segments each source and hands each group's
 * combined word locations to ProcessWords. MemoGroupsChanged may narrow Groups before that runs.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  public class MemoGroupWordCountAction : WordCountAction
  {
    /// <summary>
    /// Kept as passed, including groups without text. GetParagraphs later leaves those out, so they
    /// produce no words.
    /// </summary>
    private IEnumerable<MemoGroup> Groups;

    public override string EntityTypeName
    {
      get
      {
        return UiStrings.Global__Memo_Groups.UiString();
      }
    }

    public override WordCountActionEntityType EntityType
    {
      get
      {
        return WordCountActionEntityType.MemoGroup;
      }
    }

    public override Entity AnyEntity
    {
      get
      {
        return Groups.FirstOrDefault();
      }
    }

    /// <summary>
    /// Null or empty gives the bare label, one group gives "Memo Group: name", and N groups give "N
    /// Memo Groups: names", with the names built by the inherited overload.
    /// </summary>
    public override string CreateWordCloudTitle()
    {
      if (Groups == null)
      {
      return "Memo Group".NlsNeutral();
      }

      if (!Groups.Any())
      {
        return "Memo Group".NlsNeutral();
      }

      if (Groups.Count() == 1)
      {
        return "{0}: {1}".NlsNeutral("Memo Group".NlsNeutral(), Groups.First().Name);
      }

      var names = CreateWordCloudTitle(Groups);
      return "{0} {1}: {2}".NlsNeutral(Groups.Count(), "Memo Groups".NlsNeutral(), names);
    }

    public MemoGroupWordCountAction(IEnumerable<MemoGroup> groups, ProjectSession projectSession, WordCountSettings settings)
      : base(groups, projectSession, settings)
    {
      Groups = groups;
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // ContainsTextMemo stops at the first memo with text. The error gets the first group, or
      // null when there are no groups.
      if (!ContainsTextMemo(Groups))
      {
        ValidationErrors.Add(new NoTextValidationResultError(Groups.FirstOrDefault()));
      }
    }

    private bool ContainsTextMemo(IEnumerable<MemoGroup> groups)
    {
      if (groups == null)
      {
        return false;
      }

      if (!groups.Any())
      {
        return false;
      }

      foreach (var group in groups)
      {
        foreach (var memo in group.AllQueryElements)
        {
          if (memo.HasTextualContent)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Groups is replaced only when a held group is missing from availableGroups. The intersection
    /// also drops duplicates, and the return value reports whether anything changed.
    /// </summary>
    public override bool MemoGroupsChanged(List<MemoGroup> availableGroups)
    {
      if (Groups.Any(g => !availableGroups.Contains(g)))
      {
        Groups = Groups.Intersect(availableGroups);
        return true;
      }

      return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      // Caches word locations per source, so a source shared by several groups is segmented once.
      // Example: if groups A and B both hold source S with 3 paragraphs, S is segmented at offset
      // 0 and B reuses the result, while the offset still advances to 6.
      var textSegmentStorage = new Dictionary<Source, IEnumerable<WordLocation>>();
      var paragraphs = GetParagraphs(Groups);

      var paragraphCount = GetParagraphCount(paragraphs);
      SetupProgressClient(paragraphCount);

      Helper.NumberOfEntitys = Groups != null ? Groups.Count() : 0;
      Helper.TotalNumberOfResults = 0;

      var currentParagraph = 0;

      foreach (var groupCollection in paragraphs)
      {
        var textSegments = new List<WordLocation>();

        foreach (var memoCollection in groupCollection.Value)
        {
          IEnumerable<WordLocation> wordLocations = new List<WordLocation>();

          if (textSegmentStorage.ContainsKey(memoCollection.Key))
          {
            wordLocations = textSegmentStorage[memoCollection.Key];
          }
          else if (memoCollection.Key.HasTextualContent)
          {
            wordLocations = Helper.GetTextSegments(memoCollection.Key, memoCollection.Value, ProgressClient, currentParagraph, Session);
            textSegmentStorage[memoCollection.Key] = wordLocations;
          }

          textSegments.AddRange(wordLocations);
          // Advanced even for cached sources, so the offset stays in step with the total from
          // GetParagraphCount.
          currentParagraph += memoCollection.Value.Count();

          // Returning here skips ProcessWords for the current group and also skips the telemetry.
          if (ProgressCanceled)
          {
            Canceled = true;
            return;
          }
        }

        ProcessWords(groupCollection.Key, textSegments);
      }

      OutputTelemetry("MemoGroup".NlsNeutral());
    }

    private Dictionary<MemoGroup, Dictionary<Source, List<ITextContainer>>> GetParagraphs(IEnumerable<MemoGroup> groups)
    {
      var paragraphsPerGroup = new Dictionary<MemoGroup, Dictionary<Source, List<ITextContainer>>>();

      foreach (var group in groups)
      {
        // A group with no textual memos gets no entry.
        var memos = group.AllQueryElements.Where(m => m.HasTextualContent).ToList();

        if (memos.Count > 0)
        {
          var paragraphs = Helper.GetParagraghs(memos, Session);
          paragraphsPerGroup[group] = paragraphs;
        }
      }

      return paragraphsPerGroup;
    }

    /// <summary>
    /// A source that sits in two groups is counted twice, just as DetermineWords steps through it
    /// twice.
    /// </summary>
    private int GetParagraphCount(Dictionary<MemoGroup, Dictionary<Source, List<ITextContainer>>> paragraphs)
    {
      var count = 0;
      foreach (var paragraph in paragraphs.Values)
      {
        foreach (var item in paragraph.Values)
        {
          count += item.Count;
        }
      }

      return count;
    }
  }
}
