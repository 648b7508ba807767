using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Base word-count action; subclasses fill AllWords with one filtered word list per entity in
  /// DetermineWords.
  /// </summary>
  public class WordCountAction : ProjectBusinessAction<Dictionary<Entity, List<WordLocation>>, NoExecuteParameters>
  {
    protected Dictionary<string, Word> Words;
    protected bool _UseLemma;
    protected List<PartOfSpeech> _selectedPartsOfSpeech;

    public Dictionary<Entity, List<Word>> WordsPerEntity;
    protected WordCountSettings Settings;

    protected WordCountHelper Helper = new WordCountHelper();

    public bool UseLemma
    {
      get
      {
        return _UseLemma;
      }
      set
      {
        _UseLemma = value;
        // Mirrored onto Helper so tokenizing and telemetry use the same setting as the filtering
        // in ProcessWords.
        Helper.UseLemma = value;
      }
    }

    public List<PartOfSpeech> SelectedPartsOfSpeech
    {
      get
      {
        return _selectedPartsOfSpeech;
      }
      set
      {
        _selectedPartsOfSpeech = value;
        Helper.SelectedPartsOfSpeech = value;
      }
    }

    public Dictionary<Entity, List<WordLocation>> AllWords { get; private set; }
    public virtual Entity AnyEntity => null;
    public IWorkClient ProgressClient { get; set; }
    public bool Canceled { get; protected set; }
    public string StopwordList { get; set; }

    public WordCountAction(IEnumerable<Entity> entities,
                           Core.ProjectSession projectSession,
                           WordCountSettings settings) :
      base(projectSession)
    {
      Settings = settings;
      // The object-replacement character is always appended to the special characters, so
      // embedded-object placeholders are stripped with them.
      Settings.SpecialCharacters = Settings.SpecialCharacters + "￼";
      UseLemma = settings.UseLemma;

      AllWords = new Dictionary<Entity, List<WordLocation>>();
      Words = new Dictionary<string, Word>();
      WordsPerEntity = new Dictionary<Entity, List<Word>>();
    }

    public void StripSpecialCharacters(bool strip)
    {
      if (Settings is not null)
        Settings.StripSpecialCharacters = strip;
    }

    public void SpecialCharacters(string characters)
    {
      if (Settings is not null)
        Settings.SpecialCharacters = characters + "￼";
    }

    public void TrimWords(bool trim)
    {
      if (Settings is not null)
        Settings.TrimWords = trim;
    }

    public virtual string CreateWordCloudTitle()
    {
      return string.Empty;
    }

    public virtual string EntityTypeName => I18N.UiStrings.Global__Documents.UiString();
    public virtual WordCountActionEntityType EntityType => WordCountActionEntityType.Unknown;

    public virtual bool DocumentsChanged(List<Document> availableDocuments)
    {
      return false;
    }

    public virtual bool DocumentGroupsChanged(List<DocumentGroup> availableGroups)
    {
      return false;
    }

    public virtual bool QuotationsChanged(List<Quotation> availableQuotations)
    {
      return false;
    }

    public virtual bool TagsChanged(List<Tag> availableTags)
    {
      return false;
    }

    public virtual bool TagGroupsChanged(List<TagGroup> availableGroups)
    {
      return false;
    }

    public virtual bool MemosChanged(List<Memo> availableMemos)
    {
      return false;
    }

    public virtual bool MemoGroupsChanged(List<MemoGroup> availableGroups)
    {
      return false;
    }

    protected string CreateWordCloudTitle(IEnumerable<Entity> entities, int maxLength = 150)
    {
      int onTitleLength = 0;
      string title = string.Empty;
      foreach (Entity entity in entities)
      {
        string nextFragment = TitleFragmnent(entity);
        // The 2 allows for the "; " separator. Example: with a limit of 150 and a 140-character
        // title, an 8-character name still fits (150), but a 9-character one gives "title; ...".
        if (onTitleLength + nextFragment.Length + 2 > maxLength)
        {
          // The ellipsis is added after the limit check, so the result can run slightly past
          // maxLength.
          return title + "; ...".NlsNeutral();
        }
        else
        {
          // If the first fragment alone is too long, the title is just "; ...".
          if (onTitleLength == 0)
            title = nextFragment;
          else
            title = title + "; ".NlsNeutral() + nextFragment;
          onTitleLength = title.Length;
        }
      }
      return title;
    }

    protected virtual string TitleFragmnent(Entity entity)
    {
      return entity.Name;
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

    protected override Dictionary<Entity, List<WordLocation>> InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      Canceled = false;
      DetermineWords();
      return AllWords;
    }

    protected virtual void DetermineWords()
    {
      // Clears earlier results so a repeated run does not merge with the previous one; subclasses
      // must call this first.
      WordsPerEntity = new Dictionary<Entity, List<Word>>();
      Words = new Dictionary<string, Word>();
      AllWords = new Dictionary<Entity, List<WordLocation>>();
    }

    protected string StripCharacters(string term)
    {
      // Trim removes the characters only at the ends of the term; otherwise they are removed
      // wherever they occur.
      if (Settings.TrimWords)
        return term.Trim(Settings.SpecialCharacters.ToArray());
      else
        return new string(term.Where(c => !Settings.SpecialCharacters.Contains(c)).ToArray());
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();
    }

    protected void ProcessWords(Entity entity, IEnumerable<WordLocation> wordList)
    {
      // Stripping changes the WordLocation objects themselves, so the text held by the caller also
      // changes.
      if (Settings.StripSpecialCharacters)
      {
        foreach (WordLocation w in wordList)
          w.StripText(Settings.TrimWords, Settings.SpecialCharacters.ToArray());
      }

      IEnumerable<WordLocation> tmpList = null;
      // Empty entries are dropped after stripping, so a token made only of special characters
      // disappears.
      if (UseLemma)
        tmpList = wordList.Where(word => !string.IsNullOrEmpty(word.Lemma));
      else
        tmpList = wordList.Where(word => !string.IsNullOrEmpty(word.Text));

      // A null selection means no part-of-speech filter; an empty list filters out every word.
      if (SelectedPartsOfSpeech != null)
        tmpList = tmpList.Where(word => SelectedPartsOfSpeech.Contains(word.PartOfSpeech));

      // Replaces any earlier list for this entity.
      AllWords[entity] = tmpList.ToList();
    }

    public void Reset()
    {
      Words = new Dictionary<string, Word>();
      WordsPerEntity = new Dictionary<Entity, List<Word>>();
      AllWords = new Dictionary<Entity, List<WordLocation>>();
    }

    protected IEnumerable<Word> SortedResult()
    {
      // Ascending weight, so the lightest words come first.
      return Words.Values.Where(item => item != null)
             .OrderBy(item => item.Weight)
             .ToList();
    }

    protected bool ProgressCanceled
    {
      get
      {
        if (ProgressClient is null)
          return false;
        return ProgressClient.IsCanceled;
      }
    }

    protected void SetupProgressClient(int maxCount)
    {
      if (ProgressClient is not null)
      {
        // The progress range is 1 to maxCount; the quotation count is used as the maximum.
        ProgressClient.SetProgress(1, maxCount, 1);
        ProgressClient.IsProgressVisible = true;
      }
    }

    protected void OutputTelemetry(string entityType)
    {
      // Telemetry failures are reported and swallowed so they never abort a word count.
      try
      {
        ITelemetry.TrackEvent("Feature.Analysis.WordFrequenciesCalculation",
                              ("EntityType".NlsNeutral(), entityType),
                              ("NumberOfEntities".NlsNeutral(), Helper.NumberOfEntitys.ToString().NlsNeutral()),
                              ("ResultWordCount".NlsNeutral(), Helper.TotalNumberOfResults.ToString().NlsNeutral()),
                              ("UseLexemes".NlsNeutral(), Helper.UseLemma.ToString().NlsNeutral()),
                              ("UsePartOfSpeech".NlsNeutral(), (Helper.SelectedPartsOfSpeech is not null).ToString().NlsNeutral()));
      }
      catch (Exception exc)
      {
        ExceptionReporter.ReportException(exc);
      }
    }
  }
}
