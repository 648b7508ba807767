using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Word-count action over the text of quotations coded with the codes of code groups; each group
  /// becomes one entity in the result.
  /// </summary>
  public class TagGroupWordCountAction : WordCountAction
  {
    private IEnumerable<TagGroup> Groups;

    /// <summary>
    /// When not empty, only quotations of these sources are counted.
    /// </summary>
    public List<Source> FilteredSources { get; set; } = new List<Source>();

    public override string EntityTypeName => UiStrings.Global__Code_Groups;

    public override WordCountActionEntityType EntityType => WordCountActionEntityType.TagGroup;

    public override Entity AnyEntity => Groups.FirstOrDefault();

    public TagGroupWordCountAction(IEnumerable<TagGroup> groups, Core.ProjectSession projectSession, WordCountSettings settings)
      : base(groups, projectSession, settings)
    {
      Groups = groups;
    }

    public override string CreateWordCloudTitle()
    {
      if (Groups == null || !Groups.Any())
        return UiStrings.Global__Code_Group;

      if (Groups.Count() == 1)
        return string.Format(UiStrings.Global__Code_Group〳Colon〵_〳0〵, Groups.First().Name);

      string groupNames = CreateWordCloudTitle(Groups, 150);
      return string.Format(UiStrings.TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵, Groups.Count(), groupNames);
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // With no groups there is nothing to check, so no "no text" error is raised for an empty
      // selection.
      if (Groups.Any() && !Helper.ContainsCodesWithTextQuotations(Groups))
        ValidationErrors.Add(new NoTextValidationResultError(Groups.FirstOrDefault()));
    }

    public override bool TagGroupsChanged(List<TagGroup> availableGroups)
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

      var filteredSources = FilteredSources ?? new List<Source>();

      // Quotations are collected once for all groups, so a quotation coded by codes of several
      // groups is tokenized only once.
      List<Quotation> quotations = Helper.GetQuotations(Groups, filteredSources);
      SetupProgressClient(quotations.Count);

      Helper.NumberOfEntitys = Groups != null ? Groups.Count() : 0;
      Helper.TotalNumberOfResults = 0;

      Dictionary<Quotation, List<WordLocation>> quotationWords = Helper.GetWords(quotations, Session, ProgressClient);
      if (quotationWords.Any())
      {
        foreach (TagGroup group in Groups)
        {
          if (ProgressCanceled)
          {
            Canceled = true;
            return;
          }

          var wordList = new List<WordLocation>();
          foreach (Quotation quotation in Helper.GetQuotations(new[] { group }, filteredSources))
          {
            if (quotationWords.TryGetValue(quotation, out var words))
              wordList.AddRange(words);
          }

          // Each distinct key is counted once per group, as for single codes.
          var distinctWords = wordList.GroupBy(w => w.Key).Select(g => g.First());
          ProcessWords(group, distinctWords);
        }
      }

      OutputTelemetry("TagGroup".NlsNeutral());
    }
  }
}
