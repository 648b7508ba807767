/*
 * Builds per-tag word lists for a word cloud. DetermineWords collects the tags' quotations within
 * FilteredSources and remembers their sources and quotations. It then has the helper extract words
 * per quotation and merges each tag's words into one deduplicated list for ProcessWords. The
 * *Changed overrides compare new project state with those remembered sets and narrow Tags,
 * returning true when the result must be recalculated. DocumentsChanged and QuotationsChanged read
 * CodedSources and CodedQuotations, which only DetermineWords fills, so a run must happen before
 * them.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  public class TagWordCountAction : WordCountAction
  {
    /// <summary>
    /// Null until DetermineWords runs; holds every source that contributed a quotation to the last
    /// run.
    /// </summary>
    private HashSet<Source> CodedSources;
    private HashSet<Quotation> CodedQuotations;
    protected Dictionary<Tag, List<Quotation>> Quotations;

    /// <summary>
    /// Replaced by the *Changed methods, so the tag set can shrink between runs while the
    /// constructor argument stays unchanged.
    /// </summary>
    protected IEnumerable<Tag> Tags { get; private set; }
    public List<Source> FilteredSources { get; set; }

    public override string EntityTypeName
    {
      get
      {
        return global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Codes.UiString();
      }
    }

    public override WordCountActionEntityType EntityType => WordCountActionEntityType.Tag;
    public override Entity AnyEntity => Tags.FirstOrDefault();

    public TagWordCountAction(IEnumerable<Tag> tags,
                              Core.ProjectSession projectSession,
                              WordCountSettings settings) :
      base(tags, projectSession, settings)
    {
      this.Tags = tags;
    }

    public override string CreateWordCloudTitle()
    {
      if (Tags is null)
        return global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Code.UiString();
      if (!Tags.Any())
        return global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Code.UiString();

      // One tag shows its name; several show the count plus the names joined and capped at 150
      // characters by the base helper.
      if (Tags.Count() == 1)
        return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Code〳Colon〵_〳0〵, Tags.First().Name);
      else
      {
        string codeNames = CreateWordCloudTitle(Tags, 150);
        return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵,
                             Tags.Count(),
                             codeNames);
      }
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // An empty tag set adds no error here; otherwise at least one tag must have a text
      // quotation.
      if (Tags.Any())
      {
        if (!Helper.ContainsCodesWithTextQuotations(Tags, true))
          ValidationErrors.Add(new NoTextValidationResultError(Tags.FirstOrDefault()));
      }
    }

    public override bool DocumentsChanged(List<Document> availableDocuments)
    {
      // Only a coded source that has disappeared triggers a change; in that case tags whose
      // quotation list is now empty are dropped.
      if (CodedSources.Any(d => !availableDocuments.Contains(d)))
      {
        List<Tag> codesInSources = new List<Tag>();
        foreach (Tag tag in Tags)
        {
          if (Helper.GetQuotations(tag).Count > 0)
            codesInSources.Add(tag);
        }
        Tags = codesInSources;
        return true;
      }
      else
        return false;
    }

    public override bool QuotationsChanged(List<Quotation> availableQuotations)
    {
      // codes keeps tags with at least one quotation still in availableQuotations; allQuotations
      // gathers every current quotation of every tag, available or not.
      List<Tag> codes = new();
      HashSet<Quotation> allQuotations = new();
      foreach (Tag tag in Tags)
      {
        List<Quotation> quotations = Helper.GetQuotations(tag);
        allQuotations.AddRange(quotations);
        if (quotations.Count > 0)
        {
          if (quotations.Intersect(availableQuotations).Count() > 0)
            codes.Add(tag);
        }
      }

      // Changed if the current quotations differ from those of the last run in either direction,
      // or if any tag lost all its available quotations. Example: tag T with quotations {q1}, and
      // q1 not available, leaves codes empty, so TagsDiffer is true.
      bool changed = QuotationsDiffer(allQuotations) || TagsDiffer(codes);

      if (changed)
        Tags = codes;
      return changed;
    }

    public override bool TagsChanged(List<Tag> availableTags)
    {
      if (Tags.Any(t => !availableTags.Contains(t)))
      {
        // Intersect is deferred, so Tags is re-evaluated against availableTags each time it is
        // enumerated; it keeps Tags' order and drops duplicates.
        Tags = Tags.Intersect(availableTags);
        return true;
      }
      else
        return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      // Per-tag lookups below are unfiltered, but only words of these filtered quotations exist in
      // quotationWords, so FilteredSources still limits the result.
      List<Quotation> quotations = Helper.GetQuotations(Tags, FilteredSources);
      CodedSources = new HashSet<Source>(quotations.Select(q => q.Source));
      CodedQuotations = new HashSet<Quotation>(quotations);

      SetupProgressClient(quotations.Count);

      // These counters are reported by OutputTelemetry at the end.
      Helper.NumberOfEntitys = Tags is not null ? Tags.Count() : 0;
      Helper.TotalNumberOfResults = 0;
      
      Dictionary<Quotation, List<WordLocation>> quotationWords = Helper.GetWords(quotations, Session, ProgressClient);
      if (quotationWords.Any())
      {
        foreach (Tag tag in Tags)
        {
          // Cancelling returns without telemetry, and AllWords then holds only the tags processed
          // so far.
          if (ProgressCanceled)
            return;

          List<Quotation> quotationsPerCode = Helper.GetQuotations(tag);

          List<WordLocation> wordList = new List<WordLocation>();
          foreach (Quotation q in quotationsPerCode)
          {
            if (quotationWords.ContainsKey(q))
              wordList.AddRange(quotationWords[q]);
          }

          // Keeps the first location per word key, so three occurrences of one key in a tag's
          // quotations become a single entry.
          Dictionary<string, WordLocation> quotationWordsdic = wordList.GroupBy(w => w.Key).ToDictionary(k => k.Key, w => w.FirstOrDefault());
          ProcessWords(tag, quotationWordsdic.Values);
        }
      }

      OutputTelemetry("Tag".NlsNeutral());
    }

    /// <summary>
    /// Whether a quotation in the previous available quotations are missing
    /// </summary>
    /// <param name="quotations">List of quotations before the operation</param>
    private bool QuotationsDiffer(HashSet<Quotation> quotations)
    {
      // New Quotation in AvailableQuotations?
      if (CodedQuotations.Except(quotations).Count() > 0)
        return true;

      //A Quotation is throw out
      if (quotations.Except(CodedQuotations).Count() > 0)
        return true;

      return false;
    }

    /// <summary>
    /// Compares as sets in both directions, so order and duplicates do not count as a change.
    /// </summary>
    private bool TagsDiffer(List<Tag> tags)
    {
      // New Code in AvailableTags?
      if (Tags.Except(tags).Count() > 0)
        return true;

      // Code removed available Tags?
      if (tags.Except(Tags).Count() > 0)
        return true;

      return false;
    }

    private int QuotationCount
    {
      get
      {
        int result = 0;
        foreach (var tagQuotations in Quotations)
          result += tagQuotations.Value.Count;
        return result;
      }
    }
  }
}
