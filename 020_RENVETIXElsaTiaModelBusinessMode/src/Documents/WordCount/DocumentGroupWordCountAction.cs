using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Counts words per document group, pooling the paragraphs of every document of a group into one
  /// result for that group.
  /// </summary>
  public class DocumentGroupWordCountAction : WordCountAction
  {
    private IEnumerable<DocumentGroup> Groups;

    public override string EntityTypeName => UiStrings.Global__Document_Groups;

    public override WordCountActionEntityType EntityType => WordCountActionEntityType.DocumentGroup;

    public override Entity AnyEntity => Groups.FirstOrDefault();

    public override string CreateWordCloudTitle()
    {
      if (Groups == null || !Groups.Any())
      {
        return UiStrings.Global__Document_Group;
      }

      if (Groups.Count() == 1)
      {
        return string.Format(UiStrings.DocumentGroupWordCountAction__Document_group〳Colon〵_〳0〵, Groups.First().Name);
      }

      var names = CreateWordCloudTitle(Groups, 150);
      return string.Format(UiStrings.DocumentGroupWordCountAction__〳0〵_Document_Groups〳Colon〵_〳1〵, Groups.Count(), names);
    }

    public DocumentGroupWordCountAction(IEnumerable<DocumentGroup> groups, ProjectSession projectSession, WordCountSettings settings)
      : base(groups, projectSession, settings)
    {
      Groups = groups;
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // When no document in any group can provide text, the error names the first group, or null
      // if there are none.
      if (!Helper.ContainsTextDocument(Groups))
      {
        ValidationErrors.Add(new NoTextValidationResultError(Groups?.FirstOrDefault()));
      }
    }

    public override bool DocumentGroupsChanged(List<DocumentGroup> availableGroups)
    {
      if (Groups.Any(g => !availableGroups.Contains(g)))
      {
        Groups = Groups.Intersect(availableGroups).ToList();
        return true;
      }

      return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      // A document can belong to several groups; caching its segments by source means each
      // document's text is segmented once, and later groups reuse the same word locations.
      var textSegmentStorage = new Dictionary<Source, IEnumerable<WordLocation>>();
      var paragraphs = Helper.GetParagraghs(Groups, Session);

      var paragraphCount = paragraphs.Values.Sum(perSource => perSource.Values.Sum(items => items.Count));
      SetupProgressClient(paragraphCount);

      Helper.NumberOfEntitys = Groups != null ? Groups.Count() : 0;
      Helper.TotalNumberOfResults = 0;

      var currentParagraph = 0;

      foreach (var groupCollection in paragraphs)
      {
        var textSegments = new List<WordLocation>();

        foreach (var documentCollection in groupCollection.Value)
        {
          if (!textSegmentStorage.TryGetValue(documentCollection.Key, out var wordLocations))
          {
            wordLocations = Helper.GetTextSegments(documentCollection.Key, documentCollection.Value, ProgressClient, currentParagraph, Session);
            textSegmentStorage[documentCollection.Key] = wordLocations;
          }

          textSegments.AddRange(wordLocations);
          currentParagraph += documentCollection.Value.Count;

          if (ProgressCanceled)
          {
            Canceled = true;
            return;
          }
        }

        ProcessWords(groupCollection.Key, textSegments);
      }

      OutputTelemetry("DocumentGroup".NlsNeutral());
    }
  }
}
