using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static RENVETIX.ElsaTia.AsposeExtensions.Helper;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using WordCountSettings = RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.WordCountSettings;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using PartOfSpeech = RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Derives from DependencyObject so that bound state lives in dependency properties, and also
    /// implements INotifyPropertyChanged for the computed CLR properties (weight bounds, tick
    /// frequency) that have no backing store of their own.
    /// </summary>
    public  class WordCruncherControlViewModel : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Application-wide setting that remembers which sub view was last shown, stored as the
        /// integer value of SubControlType; the constructor reads it and SubControlType_Changed
        /// writes it.
        /// </summary>
        public static readonly ApplicationSetting<int> CurrentSubTypeSetting = 
            new(new IntegerSettingDefinition(Guid.Parse("{4FA07F29-9A67-404B-A375-2C7E39AB94BC}")));

        /// <summary>
        /// One sub view model per SubControlType, filled in the constructor before
        /// CurrentSubControlType is first set, because the change callback indexes this dictionary.
        /// </summary>
        private Dictionary<SubControlType, IWordCruncherSubControl> ViewModels;
        /// <summary>
        /// Gives access to the project (word lists, main window) and to the application session
        /// that holds persisted settings.
        /// </summary>
        private ProjectUiSession Session;
        /// <summary>
        /// While true, the Reload, Case and Filter steps are skipped and the queue is released;
        /// Execute still runs.
        /// </summary>
        public bool IsInitializing { get; set; }

        /// <summary>
        /// Patterns from CreateWordListAction. Any word-list entry whose text equals one of them is
        /// disabled when the lists are set up, so these patterns come into play only through the
        /// exclude toggles.
        /// </summary>
        private readonly string[] DefaultRegularExpressions = new string[]
        {
            CreateWordListAction.SingleCharacterExpression, 
            CreateWordListAction.NumberExpression,
            CreateWordListAction.HyphensExpression,
            CreateWordListAction.UnderScoreExpression
        };

        #region Title
        /// <summary>
        /// Caption such as "Documents - Word Cloud", built by DetermineTitle and also passed to the
        /// sub view as the save name.
        /// </summary>
        public UiString Title
        {
            get { return (UiString)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(UiString), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region Words
        /// <summary>
        /// The sorted visible words of the last update. It is handed to the current sub view, and
        /// its count and weights drive the status bar and the slider bounds.
        /// </summary>
        public IEnumerable<CloudItem> Words
        {
            get { return (IEnumerable<CloudItem>)GetValue(WordsProperty); }
            set { SetValue(WordsProperty, value); }
        }

        /// <summary>
        /// Starts as an empty list so that Words.Any() and the sub view hand-off in
        /// SubControlType_Changed work before any processing has run.
        /// </summary>
        public static readonly DependencyProperty WordsProperty =
            DependencyProperty.Register(nameof(Words), typeof(IEnumerable<CloudItem>), typeof(WordCruncherControlViewModel), new PropertyMetadata(new List<CloudItem>()));
        #endregion

        #region CurrentSubControl
        /// <summary>
        /// The sub view currently shown, taken from ViewModels whenever CurrentSubControlType
        /// changes.
        /// </summary>
        public IWordCruncherSubControl CurrentSubControl
        {
            get { return (IWordCruncherSubControl)GetValue(CurrentSubControlProperty); }
            set { SetValue(CurrentSubControlProperty, value); }
        }
        public static readonly DependencyProperty CurrentSubControlProperty =
            DependencyProperty.Register(nameof(CurrentSubControl), typeof(IWordCruncherSubControl), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region CurrentSubControlType
        /// <summary>
        /// Setting this property is what switches views. WPF calls SubControlType_Changed only when
        /// the new value differs from the old one, so choosing the view already shown does nothing.
        /// </summary>
        public SubControlType CurrentSubControlType
        {
            get { return (SubControlType)GetValue(CurrentSubControlTypeProperty); }
            set { SetValue(CurrentSubControlTypeProperty, value); }
        }
        /// <summary>
        /// The property-changed callback is registered here; the constructor's first assignment can
        /// trigger it, which is why ViewModels must already be filled at that point.
        /// </summary>
        public static readonly DependencyProperty CurrentSubControlTypeProperty =
            DependencyProperty.Register(nameof(CurrentSubControlType), typeof(SubControlType), typeof(WordCruncherControlViewModel), new PropertyMetadata(SubControlType.Default, SubControlType_Changed));

        /// <summary>
        /// Static WPF callback that forwards to the instance method of the object whose property
        /// changed.
        /// </summary>
        private static void SubControlType_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WordCruncherControlViewModel)d).SubControlType_Changed();
        }
        
        /// <summary>
        /// Persists the choice, lets the outgoing view release its content, then points the
        /// incoming view at the existing Words, so switching views reuses the current results
        /// without recounting.
        /// </summary>
        private void SubControlType_Changed()
        {
            // The application session can be null; in that case the choice is simply not
            // persisted.
            var appSession = Session.ApplicationUiSession;
            if (appSession != null)
            {
                // Stored as an int so the constructor can cast it back to SubControlType on the
                // next start.
                appSession.SetSetting(CurrentSubTypeSetting, (int) CurrentSubControlType);
            }
            
            // On the very first switch there is no current sub view yet, so there is nothing to
            // flush.
            if(CurrentSubControl != null)
                CurrentSubControl.FlushWordCruncherControl();
            // Throws KeyNotFoundException if the type has no entry; only WordCloud, WordList and
            // TreeMap are registered in the constructor.
            CurrentSubControl = ViewModels[CurrentSubControlType];
            // Words must be assigned before UpdateWordCruncherControl so the incoming view renders
            // the current result rather than its own stale list.
            CurrentSubControl.Words = Words;
            CurrentSubControl.UpdateWordCruncherControl();
        }
        #endregion

        #region WordCount
        /// <summary>
        /// Sum of the weights of the visible words, computed in UpdateStatusBar.
        /// </summary>
        public int WordCount
        {
            get { return (int)GetValue(WordCountProperty); }
            set { SetValue(WordCountProperty, value); }
        }

        public static readonly DependencyProperty WordCountProperty =
            DependencyProperty.Register(nameof(WordCount), typeof(int), typeof(WordCruncherControlViewModel), new PropertyMetadata(0));
        #endregion

        #region DistinctWordCount
        public int DistinctWordCount
        {
            get { return (int)GetValue(DistinctWordCountProperty); }
            set { SetValue(DistinctWordCountProperty, value); }
        }

        public static readonly DependencyProperty DistinctWordCountProperty =
            DependencyProperty.Register(nameof(DistinctWordCount), typeof(int), typeof(WordCruncherControlViewModel), new PropertyMetadata(0));
        #endregion

        #region WordRatio
        /// <summary>
        /// DistinctWordCount divided by WordCount, shown in the status bar.
        /// </summary>
        public double WordRatio
        {
            get { return (double)GetValue(WordRatioProperty); }
            set { SetValue(WordRatioProperty, value); }
        }

        public static readonly DependencyProperty WordRatioProperty =
            DependencyProperty.Register(nameof(WordRatio), typeof(double), typeof(WordCruncherControlViewModel), new PropertyMetadata(0.0));
        #endregion

        #region IsWordDataAvailable
        /// <summary>
        /// True when the last update produced at least one visible word.
        /// </summary>
        public bool IsWordDataAvailable
        {
            get { return (bool)GetValue(IsWordDataAvailableProperty); }
            set { SetValue(IsWordDataAvailableProperty, value); }
        }

        public static readonly DependencyProperty IsWordDataAvailableProperty =
            DependencyProperty.Register(nameof(IsWordDataAvailable), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsWordCloudDataAvailable  (Word Cruncher ZoomPan)
        /// <summary>
        /// Shared by the cloud and treemap views: it is true only when there are words and one of
        /// those two views is current.
        /// </summary>
        public bool IsWordCloudDataAvailable
        {
            get { return (bool)GetValue(IsWordCloudDataAvailableProperty); }
            set { SetValue(IsWordCloudDataAvailableProperty, value); }
        }

        public static readonly DependencyProperty IsWordCloudDataAvailableProperty =
            DependencyProperty.Register(nameof(IsWordCloudDataAvailable), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(true));
        #endregion

        #region IWordListDataAvailable
        /// <summary>
        /// True only when there are words and the list view is current.
        /// </summary>
        public bool IsWordListDataAvailable
        {
            get { return (bool)GetValue(IsWordListDataAvailableProperty); }
            set { SetValue(IsWordListDataAvailableProperty, value); }
        }

        public static readonly DependencyProperty IsWordListDataAvailableProperty =
            DependencyProperty.Register(nameof(IsWordListDataAvailable), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(true));
        #endregion

        #region SaveToolTipTitle
        public string SaveToolTipTitle
        {
            get { return (string)GetValue(SaveToolTipTitleProperty); }
            set { SetValue(SaveToolTipTitleProperty, value); }
        }

        public static readonly DependencyProperty SaveToolTipTitleProperty =
            DependencyProperty.Register(nameof(SaveToolTipTitle), typeof(string), typeof(WordCruncherControlViewModel), 
                new PropertyMetadata(string.Empty));
        #endregion

        #region SaveToolTipText
        public string SaveToolTipText
        {
            get { return (string)GetValue(SaveToolTipTextProperty); }
            set { SetValue(SaveToolTipTextProperty, value); }
        }

        public static readonly DependencyProperty SaveToolTipTextProperty =
            DependencyProperty.Register(nameof(SaveToolTipText), typeof(string), typeof(WordCruncherControlViewModel), 
                new PropertyMetadata(string.Empty));
        #endregion

        #region StatusbarTerm
        /// <summary>
        /// Status-bar summary of the active part-of-speech filter, built in FilterPartOfSpeech;
        /// empty when every part of speech is shown.
        /// </summary>
        public UiString StatusbarPOSTerm
        {
            get { return (UiString)GetValue(StatusbarPOSTermProperty); }
            set { SetValue(StatusbarPOSTermProperty, value); }
        }

        public static readonly DependencyProperty StatusbarPOSTermProperty =
            DependencyProperty.Register(nameof(StatusbarPOSTerm), typeof(UiString),
                typeof(WordCruncherControlViewModel), new PropertyMetadata(UiString.Empty));
        #endregion


        #region ShowScopeLists
        /// <summary>
        /// Whether the scope list pane is visible; ShowHideScope_Excecute toggles it and
        /// Size_Changed reads it to split the width.
        /// </summary>
        public bool ShowScopeLists
        {
            get { return (bool)GetValue(ShowScopeListsProperty); }
            set { SetValue(ShowScopeListsProperty, value); }
        }

        public static readonly DependencyProperty ShowScopeListsProperty =
            DependencyProperty.Register(nameof(ShowScopeLists), typeof(bool), typeof(WordCruncherControlViewModel), 
                new PropertyMetadata(true));
        #endregion

        #region NoWordDataDescription
        /// <summary>
        /// Two-paragraph explanation shown when there are no words, written by UpdateEmptyState.
        /// </summary>
        public UiString NoWordDataDescription
        {
            get { return (UiString)GetValue(NoWordDataDescriptionProperty); }
            set { SetValue(NoWordDataDescriptionProperty, value); }
        }

        public static readonly DependencyProperty NoWordDataDescriptionProperty =
            DependencyProperty.Register(nameof(NoWordDataDescription), typeof(UiString), typeof(WordCruncherControlViewModel), 
                new PropertyMetadata(UiString.Empty));
        #endregion

        #region IsProcessingData
        /// <summary>
        /// Bindable busy flag. The queue itself is guarded by the IsProcessing field below, not by
        /// this property.
        /// </summary>
        public bool IsProcessingData
        {
            get { return (bool)GetValue(IsProcessingDataProperty); }
            set { SetValue(IsProcessingDataProperty, value); }
        }

        public static readonly DependencyProperty IsProcessingDataProperty =
            DependencyProperty.Register(nameof(IsProcessingData), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));

        #region Process State Machine

        /// <summary>
        /// Queue guard: true from the moment Process starts a step until CheckProcessFinished finds
        /// nothing pending, or until an initializing skip releases it.
        /// </summary>
        public bool IsProcessing = false;
        /// <summary>
        /// The single pending request. A newer request may replace it according to
        /// SetNextProcessing; it is cleared each time a step starts.
        /// </summary>
        private ProcessingType NextProcessingType = ProcessingType.None;

        /// <summary>
        /// Entry point for every recomputation. A request that arrives while a step is running is
        /// queued rather than run on top of it, and CheckProcessFinished picks it up when the
        /// running step ends.
        /// </summary>
        public void Process(ProcessingType processing)
        {
            // For example, a word edit that arrives through the dispatcher during a Reload is
            // queued here as Filter and runs once the Reload has finished.
            if (IsProcessing)
            {
                SetNextProcessing(processing);
                return;
            }

            // Set before the step runs so that any request raised during the step is queued.
            IsProcessing = true;
            // A pending request takes precedence over the incoming one. Every path that releases
            // IsProcessing first clears NextProcessingType, so on this path the incoming request
            // normally wins.
            ProcessingType next = NextProcessingType == ProcessingType.None ? processing : NextProcessingType;

            // Starts the chain: each step ends in CheckProcessFinished, which either starts the
            // next pending step or releases the queue.
            ProcessNextSetting(next);
        }

        /// <summary>
        /// Dispatches one step. Execute recounts the scope, Reload recomputes through the
        /// processor, Case rebuilds the word list, and Filter only refilters.
        /// </summary>
        private void ProcessNextSetting(ProcessingType processing)
        {
            // Cleared first so that requests raised while this step runs are recorded afresh. When
            // an initializing skip returns early, this also drops whatever was pending.
            NextProcessingType = ProcessingType.None;
            switch (processing)
            {
                case ProcessingType.Execute:
                    {
                        ProcessWordCount();
                        break;
                    }
                case ProcessingType.Reload:
                    {
                        // During initialization the step is skipped and the queue is released
                        // without calling CheckProcessFinished.
                        if (IsInitializing)
                        {
                            IsProcessing = false;
                            return;
                        }

                        Reload();
                        break;
                    }
                case ProcessingType.Case:
                    {
                        if (IsInitializing)
                        {
                            IsProcessing = false;
                            return;
                        }

                        ProcessCaseSetting();
                        break;
                    }
                case ProcessingType.Filter:
                    {
                        if (IsInitializing)
                        {
                            IsProcessing = false;
                            return;
                        }    

                        ProcessSetting();
                        break;
                    }

            }
        }

        /// <summary>
        /// Cheapest step: it refilters the existing word list without rebuilding it and runs
        /// synchronously on the calling thread.
        /// </summary>
        private void ProcessSetting()
        {
            // Tells ComputeVisibleWords in UpdateWordCruncherControl to reuse the current list;
            // Case sets this flag to true instead.
            Settings.SetRecreateWordList(false);
            UpdateWordCruncherControl();
            CheckProcessFinished();
        }

        /// <summary>
        /// Used after the ignore-case toggle. The word list must be rebuilt because case folding
        /// changes which words merge, so the update runs inside a work unit that shows a caption.
        /// </summary>
        private void ProcessCaseSetting()
        {
            var title = GetExecuteCaption();

            // Must be set before the work unit runs, because UpdateWordCruncherControl reads it.
            Settings.SetRecreateWordList(true);
            // The work delegate marshals back through Dispatcher.Invoke, because the word-cloud
            // state lives on the UI thread that owns this DependencyObject.
            UiService.ExecuteWorkTransactionless(true, title, workUnit =>
            {
                Dispatcher.Invoke(() => { UpdateWordCruncherControl(); });
                return WorkUnit.WorkOutcome.Succeeded;
            });

            // Runs after ExecuteWorkTransactionless returns, so any request queued meanwhile is
            // picked up.
            CheckProcessFinished();
        }

        /// <summary>
        /// Either runs the pending request, recursing through ProcessNextSetting, or releases the
        /// queue. Every step must end here, or IsProcessing stays true and every later request is
        /// only queued.
        /// </summary>
        private void CheckProcessFinished()
        {
            if (NextProcessingType != ProcessingType.None)
            {
                ProcessNextSetting(NextProcessingType);
                return;
            }

            IsProcessing = false;
        }

        #endregion

        #endregion

        #region StopList

        #region StopOrGoLists
        /// <summary>
        /// Items of the list picker: the StopLists collection in exclude mode, GoLists in "only"
        /// mode, or an empty collection when all words are shown.
        /// </summary>
        public ObservableCollection<WordList> StopOrGoLists
        {
            get { return (ObservableCollection<WordList>)GetValue(StopOrGoListsProperty); }
            set { SetValue(StopOrGoListsProperty, value); }
        }

        public static readonly DependencyProperty StopOrGoListsProperty =
            DependencyProperty.Register(nameof(StopOrGoLists), typeof(ObservableCollection<WordList>), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region SelectedStopOrGoListOption
        /// <summary>
        /// Label of the filter-mode picker: the localized "Exclude", "Only" or "All Words" text.
        /// </summary>
        public string SelectedStopOrGoListOption
        {
            get { return (string)GetValue(SelectedStopOrGoListOptionProperty); }
            set { SetValue(SelectedStopOrGoListOptionProperty, value); }
        }

        public static readonly DependencyProperty SelectedStopOrGoListOptionProperty =
            DependencyProperty.Register(nameof(SelectedStopOrGoListOption), typeof(string), typeof(WordCruncherControlViewModel), new PropertyMetadata(string.Empty));


        #endregion

        #region StopOrGoListOptionWidth
        /// <summary>
        /// Width of the mode picker, set per display language in SetupStopAndGoLists.
        /// </summary>
        public double StopOrGoListOptionWidth
        {
            get { return (double)GetValue(StopOrGoListOptionWidthProperty); }
            set { SetValue(StopOrGoListOptionWidthProperty, value); }
        }

        public static readonly DependencyProperty StopOrGoListOptionWidthProperty =
            DependencyProperty.Register(nameof(StopOrGoListOptionWidth), typeof(double), typeof(WordCruncherControlViewModel), new PropertyMetadata(120.0));


        #endregion

        #region SelectedStopList/SelectedGoList
        /// <summary>
        /// List chosen in the picker. The command bound to StopOrGolListSelectionChangedCommand
        /// reacts when it changes.
        /// </summary>
        public WordList SelectedStopOrGoList
        {
            get { return (WordList)GetValue(SelectedStopOrGoListProperty); }
            set { SetValue(SelectedStopOrGoListProperty, value); }
        }

        public static readonly DependencyProperty SelectedStopOrGoListProperty =
            DependencyProperty.Register(nameof(SelectedStopOrGoList), typeof(WordList), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region ShowAllWordsChecked
        /// <summary>
        /// The three Show...Checked flags act as a radio group: exactly one of them is set by each
        /// mode method.
        /// </summary>
        public bool ShowAllWordsChecked
        {
            get { return (bool)GetValue(ShowAllWordsCheckedProperty); }
            set { SetValue(ShowAllWordsCheckedProperty, value); }
        }

        public static readonly DependencyProperty ShowAllWordsCheckedProperty =
            DependencyProperty.Register(nameof(ShowAllWordsChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region ShowStopOrGoList
        /// <summary>
        /// Whether the list picker is visible; it is false in all-words mode.
        /// </summary>
        public bool ShowStopOrGoList
        {
            get { return (bool)GetValue(ShowStopOrGoListProperty); }
            set { SetValue(ShowStopOrGoListProperty, value); }
        }

        public static readonly DependencyProperty ShowStopOrGoListProperty =
            DependencyProperty.Register(nameof(ShowStopOrGoList), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region ShowStopListWordsChecked
        public bool ShowStopListWordsChecked
        {
            get { return (bool)GetValue(ShowStopListWordsCheckedProperty); }
            set { SetValue(ShowStopListWordsCheckedProperty, value); }
        }

        public static readonly DependencyProperty ShowStopListWordsCheckedProperty =
            DependencyProperty.Register(nameof(ShowStopListWordsChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region ShowGoListWordsChecked
        public bool ShowGoListWordsChecked
        {
            get { return (bool)GetValue(ShowGoListWordsCheckedProperty); }
            set { SetValue(ShowGoListWordsCheckedProperty, value); }
        }

        public static readonly DependencyProperty ShowGoListWordsCheckedProperty =
            DependencyProperty.Register(nameof(ShowGoListWordsChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsIgnoreCaseChecked
        public bool IsIgnoreCaseChecked
        {
            get { return (bool)GetValue(IsIgnoreCaseCheckedProperty); }
            set { SetValue(IsIgnoreCaseCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsIgnoreCaseCheckedProperty =
            DependencyProperty.Register(nameof(IsIgnoreCaseChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsLemmaChecked
        public bool IsLemmaChecked
        {
            get { return (bool)GetValue(IsLemmaCheckedProperty); }
            set { SetValue(IsLemmaCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsLemmaCheckedProperty =
            DependencyProperty.Register(nameof(IsLemmaChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsDropSpecialCharacters
        public bool IsDropSpecialCharacters
        {
            get => (bool)GetValue(IsDropSpecialCharactersProperty);
            set => SetValue(IsDropSpecialCharactersProperty, value);
        }

        public static readonly DependencyProperty IsDropSpecialCharactersProperty =
            DependencyProperty.Register(nameof(IsDropSpecialCharacters), typeof(bool), typeof(WordCruncherControlViewModel),
                new PropertyMetadata(false));
        #endregion

        #region IsTrimWordEnds
        public bool IsTrimWordEnds
        {
            get => (bool)GetValue(IsTrimWordEndsProperty);
            set => SetValue(IsTrimWordEndsProperty, value);
        }

        public static readonly DependencyProperty IsTrimWordEndsProperty =
            DependencyProperty.Register(nameof(IsTrimWordEnds), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));

        #endregion

        #region SpecialCharacters SpecialCharactersName

        /// <summary>
        /// Characters dropped from words when dropping is on. SpecialCharactersChanged stores new
        /// text; the value reaches the processor only on the next Reload.
        /// </summary>
        private string SpecialCharacters
        {
            get => (string)GetValue(SpecialCharactersProperty);
            set => SetValue(SpecialCharactersProperty, value);
        }

        public static readonly DependencyProperty SpecialCharactersProperty =
            DependencyProperty.Register(nameof(SpecialCharacters), typeof(string), typeof(WordCruncherControlViewModel), new PropertyMetadata(string.Empty));

        #endregion

        #region IsReloadRequired
        /// <summary>
        /// Bindable flag; none of the methods shown set it.
        /// </summary>
        public bool IsReloadRequired
        {
            get { return (bool)GetValue(IsReloadRequiredProperty); }
            set { SetValue(IsReloadRequiredProperty, value); }
        }

        public static readonly DependencyProperty IsReloadRequiredProperty =
            DependencyProperty.Register(nameof(IsReloadRequired), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));

        #endregion

        #region IsExcludeSingleCharacterWordsChecked
        public bool IsExcludeSingleCharacterWordsChecked
        {
            get { return (bool)GetValue(IsExcludeSingleCharacterWordsCheckedProperty); }
            set { SetValue(IsExcludeSingleCharacterWordsCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsExcludeSingleCharacterWordsCheckedProperty =
            DependencyProperty.Register(nameof(IsExcludeSingleCharacterWordsChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));

        #endregion

        #region IsExcludeNumbersChecked
        public bool IsExcludeNumbersChecked
        {
            get { return (bool)GetValue(IsExcludeNumbersCheckedProperty); }
            set { SetValue(IsExcludeNumbersCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsExcludeNumbersCheckedProperty =
            DependencyProperty.Register(nameof(IsExcludeNumbersChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsExcludeHyphensChecked
        public bool IsExcludeHyphensChecked
        {
            get { return (bool)GetValue(IsExcludeHyphensCheckedProperty); }
            set { SetValue(IsExcludeHyphensCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsExcludeHyphensCheckedProperty =
            DependencyProperty.Register(nameof(IsExcludeHyphensChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));

        #endregion

        #region IsExcludeUnderscoresChecked
        public bool IsExcludeUnderscoresChecked
        {
            get { return (bool)GetValue(IsExcludeUnderscoresCheckedProperty); }
            set { SetValue(IsExcludeUnderscoresCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsExcludeUnderscoresCheckedProperty =
            DependencyProperty.Register(nameof(IsExcludeUnderscoresChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion

        #region IsShowDetailsChecked
        public bool IsShowDetailsChecked
        {
            get { return (bool)GetValue(IsShowDetailsCheckedProperty); }
            set { SetValue(IsShowDetailsCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsShowDetailsCheckedProperty =
            DependencyProperty.Register(nameof(IsShowDetailsChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(true));
        #endregion

        #region IsShowPercentChecked
        public bool IsShowPercentChecked
        {
            get { return (bool)GetValue(IsShowPercentCheckedProperty); }
            set { SetValue(IsShowPercentCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsShowPercentCheckedProperty =
            DependencyProperty.Register(nameof(IsShowPercentChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(true));
        #endregion
        
        /// <summary>
        /// The stop or go list that currently filters the words, or null. Its entries are watched
        /// for changes while it is current.
        /// </summary>
        public WordList CurrentWordList;
        /// <summary>
        /// Project word lists whose type is Stop, kept in step with the project by UpdateStopLists
        /// and WordListsType_Changed.
        /// </summary>
        private ObservableCollection<WordList> StopLists;
        private ObservableCollection<WordList> GoLists;
        /// <summary>
        /// Remembered stop-list choice, kept while another mode is active so it can be restored
        /// when the user returns to exclude mode.
        /// </summary>
        private WordList SelectedStopList;
        private WordList SelectedGoList;

        /// <summary>
        /// Builds both list collections from the project, chooses the list for the preferred
        /// language and restores the saved filter mode. It needs Settings and ViewModels, so the
        /// constructor calls it after SetProperties.
        /// </summary>
        private void SetupStopAndGoLists()
        {
            List<WordList> stopLists = new List<WordList>();
            List<WordList> goLists = new List<WordList>();
            // Each project list is split by type and subscribed for type and name changes.
            foreach (var wordList in Session.Project.WordLists)
            {
                // Changes the project's word lists in place: the built-in pattern entries are
                // disabled in each list before it is used.
                DisableDefaultGrepStatements(wordList);

                // Any list whose type is not Stop goes to the go lists.
                if (wordList.ListType == WordListType.Stop)
                {
                    stopLists.Add(wordList);
                }
                else
                {
                    goLists.Add(wordList);
                }

                // Lets a list that is renamed or changes type be moved between the collections.
                wordList.PropertyChanged += WordList_PropertyChanged;
            }

            // Sorted by name for the initial display; lists added later by UpdateStopLists are
            // appended, not inserted in order.
            StopLists = new ObservableCollection<WordList>(stopLists.OrderBy(l => l.Name));
            GoLists = new ObservableCollection<WordList>(goLists.OrderBy(l => l.Name));

            // The saved list name doubles as a language name, for example "German", because the
            // default lists are looked up by the English name of the UI language.
            string language = Settings.WordListName;
            if (string.IsNullOrEmpty(language))
            {
                // With no saved name, the English name of the UI language is used; see
                // MapUILanguage.
                language = MapUILanguage();
            }

            // Imports "<language>.xlsx" from the user word-list folder when no list has that name
            // yet.
            if (Settings.UseStopWordList)
            {
                LoadWordList(language);
            }

            // An exact, case-sensitive name match; when nothing matches, the stop selection stays
            // null.
            var stopList = StopLists.FirstOrDefault(wl => wl.Name == language);
            if (stopList == null)
            {
                SelectedStopList = null;
            }
            else
            {
                SelectedStopList = stopList;
            }

            var goList = GoLists.FirstOrDefault(wl => wl.Name == language);
            if (goList == null)
            {
                SelectedGoList = null;
            }
            else
            {
                SelectedGoList = goList;
            }

            // Fixed picker widths per display language code; any code without its own case gets
            // the default width.
            switch (RegistryHelper.EffectiveDisplayLanguageCode)
            {
                case "de":
                    StopOrGoListOptionWidth = 95;
                    break;
                case "es":
                    StopOrGoListOptionWidth = 140;
                    break;
                case "fr":
                    StopOrGoListOptionWidth = 110;
                    break;
                case "pt":
                    StopOrGoListOptionWidth = 140;
                    break;
                case "zh":
                    StopOrGoListOptionWidth = 70;
                    break;
                default:
                    StopOrGoListOptionWidth = 85; 
                    break;
            }

            // Restores the saved mode. ExcludeStopWords is checked before AcceptGoLists, so if
            // both were saved, exclude mode wins.
            if (Settings.ExcludeStopWords)
            {
                SelectedStopOrGoListOption = (string)UiStrings.Global__Exclude.UiString();
                ShowStopListWordsChecked = true;
                ShowStopOrGoList = true;
                StopOrGoLists = StopLists;
                SelectedStopOrGoList = SelectedStopList;
                CurrentWordList = SelectedStopList;
                Settings.CurrentWordList = CurrentWordList;
                RegisterStopListEvents();

            }
            else if (Settings.AcceptGoLists)
            {
                // "Only" mode: only words from the go list are shown.
                SelectedStopOrGoListOption = (string)UiStrings.WordCruncherControl__Only.UiString();
                ShowGoListWordsChecked = true;
                ShowStopOrGoList = true;
                StopOrGoLists = GoLists;
                SelectedStopOrGoList = SelectedGoList;
                CurrentWordList = SelectedGoList;
                Settings.CurrentWordList = CurrentWordList;
                RegisterStopListEvents();
            }
            else
            {
                // Neither flag is saved, so all words are shown and no list is watched.
                StopOrGoLists = new ObservableCollection<WordList>();
                ShowStopOrGoList = false;
                SelectedStopOrGoList = null;
                SelectedStopOrGoListOption = (string)UiStrings.WordCruncherControl__All_Words.UiString();
                ShowAllWordsChecked = true;
            }

            // Each sub view gets the go lists and the active list, which is null in all-words
            // mode.
            foreach (IWordCruncherSubControl control in ViewModels.Values)
            {
                control.SetStopGoList(GoLists, CurrentWordList);
            }
        }

        /// <summary>
        /// Reconciles StopLists with the project's current lists by removing the ones that are gone
        /// and adding new ones, then falls back to the first stop list if the active one was
        /// removed while exclude mode is on.
        /// </summary>
        private void UpdateStopLists(List<WordList> all)
        {
            var stopLists = all.Where(wl => wl.ListType == WordListType.Stop).ToList();
            
            // Iterates over a snapshot, because removing items from an ObservableCollection while
            // enumerating it throws InvalidOperationException.
            foreach (var stopList in StopLists.ToList().Where(wl => !stopLists.Any(sl => sl == wl)))
            {
                if (stopList == SelectedStopList)
                    SelectedStopList = null;

                if (stopList == CurrentWordList)
                    CurrentWordList = null;

                stopList.PropertyChanged -= WordList_PropertyChanged;
                StopLists.Remove(stopList);
            }

            // The membership tests use reference equality, so a list object that was replaced
            // counts as removed and added.
            foreach (var newStopList in stopLists.ToList().Where(wl => !StopLists.Any(sl => sl == wl)))
            {
                newStopList.PropertyChanged += WordList_PropertyChanged;
                StopLists.Add(newStopList);
            }

            // Example: the active stop list is deleted in exclude mode, so CurrentWordList becomes
            // null above, the first remaining stop list takes its place, and each sub view is
            // told.
            if (CurrentWordList == null && ShowStopListWordsChecked)
            {
                CurrentWordList = StopLists.FirstOrDefault();
                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateStopLists for go lists; the fallback applies only in "only" mode.
        /// </summary>
        private void UpdateGoLists(List<WordList> all)
        {
            var goLists = all.Where(wl => wl.ListType == WordListType.Go).ToList();

            foreach (var goList in GoLists.ToList().Where(wl => !goLists.Any(sl => sl == wl)))
            {
                if (goList == SelectedGoList)
                    SelectedGoList = null;

                if (goList == CurrentWordList)
                    CurrentWordList = null;

                goList.PropertyChanged -= WordList_PropertyChanged;
                GoLists.Remove(goList);
            }

            foreach (var newGoList in goLists.ToList().Where(wl => !GoLists.Any(sl => sl == wl)))
            {
                newGoList.PropertyChanged += WordList_PropertyChanged;
                GoLists.Add(newGoList);
            }

            // When there are no go lists left, FirstOrDefault yields null and the sub views get
            // null.
            if (CurrentWordList == null && ShowGoListWordsChecked)
            {
                CurrentWordList = GoLists.FirstOrDefault();
                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }
            }
        }

        /// <summary>
        /// Disables the default grep statements (single characters, numbers, hyphens, underscores) contained in the list.
        /// </summary>
        private void DisableDefaultGrepStatements(WordList list)
        {
            // Compares the full entry text by ordinal string equality, so an entry that merely
            // contains a pattern stays enabled.
            foreach (var word in list.Contents)
            {
                if (DefaultRegularExpressions.Contains(word.Text))
                {
                    word.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Imports the default list file only when neither collection already has a list with this
        /// name, so repeated starts do not import duplicates.
        /// </summary>
        private void LoadWordList(string language)
        {
            // The stop list check comes first, but either kind of list with this name prevents the
            // import.
            if (StopLists.Any(wl => wl.Name == language))
            {
                return;
            }

            if (GoLists.Any(wl => wl.Name == language))
            {
                return;
            }

            // Per-user folder for word-list workbooks; nothing happens if it or the file is
            // missing.
            var localUserPath = FolderManager.Current.SpecialFolderATLASUserWordLists();
            if (Directory.Exists(localUserPath))
            {
                // The file name is the language name plus ".xlsx", for example "German.xlsx".
                var wordListDirectory = Path.Combine(localUserPath, language + ".xlsx");
                if (File.Exists(wordListDirectory))
                {
                    ImportStopGoList(wordListDirectory);
                }
            }
        }

        /// <summary>
        /// Reads the list descriptions from the workbook, then runs the import action inside a work
        /// unit without captions.
        /// </summary>
        private void ImportStopGoList(string filePathName)
        {
            var filePathNames = new[] { filePathName };
            // Takes an array because the reader accepts several files; here it gets exactly one.
            var list = ReadStopGoListsHelper.ReadWordListDescriptions(filePathNames);

            // The list added by the import reaches the local collections through the project's
            // WordLists change event, not through this method.
            UiService.ExecuteWork(false, UiString.Null, UiString.Null, UiString.Null, workUnit =>
            {
                // Passes no existing list data to merge and the default MergeWordListResolveType.
                var action = new StopGoListImportAction(Session, list, Array.Empty<WordListData>(), default(MergeWordListResolveType));
                action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Succeeded;
            });
        }

        /// <summary>
        /// The words a cloud item stands for: a lemma yields all of its inflected forms, and any
        /// other item yields its own text.
        /// </summary>
        private string[] GetStopGoWords(CloudItem item)
        {
            // Example: a lemma item whose forms are "runs" and "ran" yields both texts; a plain
            // item "tree" yields only "tree".
            var lemmaWord = item as LemmaWord;
            if (lemmaWord == null)
            {
                return new[] { item.Text };
            }
            else
            {
                return lemmaWord.Words.Select(w => w.Text).ToArray();
            }
        }

        /// <summary>
        /// React when WordList properties change.
        /// </summary>
        private void WordList_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Ignores events from anything other than a WordList.
            if (sender is not WordList changed)
            {
                return;
            }

            // Changing existing properties
            if (e.PropertyName == nameof(WordList.ListType))
            {
                // InvokeAsync defers the update onto the UI thread, so the collections bound to
                // the picker are changed on their owning thread and not during the sender's own
                // notification.
                this.Dispatcher.InvokeAsync(() => WordListsType_Changed(changed));
            }

            if (e.PropertyName == nameof(WordList.Name))
            {
                this.Dispatcher.InvokeAsync(() => WordListsName_Changed(changed));
            }
        }

        /// <summary>
        /// Moves a list whose type changed into the matching collection and drops its remembered
        /// selection from the old mode.
        /// </summary>
        private void WordListsType_Changed(WordList changed)
        {
            // Each step is guarded, so a repeated event leaves the collections unchanged.
            if (changed.ListType == WordListType.Stop)
            {
                if (SelectedGoList == changed)
                    SelectedGoList = null;

                if (GoLists.Contains(changed))
                    GoLists.Remove(changed);

                if (!StopLists.Contains(changed)) 
                    StopLists.Add(changed);

                return;
            }

            // Mirror of the Stop case for a list that became a Go list.
            if (changed.ListType == WordListType.Go)
            {
                if (SelectedStopList == changed)
                    SelectedStopList = null;

                if(StopLists.Contains(changed))
                    StopLists.Remove(changed);

                if (!GoLists.Contains(changed))
                    GoLists.Add(changed);
            }
        }

        /// <summary>
        /// Reacts only to renames of the remembered stop list; lists of other types and other stop
        /// lists are ignored.
        /// </summary>
        private void WordListsName_Changed(WordList changed)
        {
            WordList selectedWordList = null;
            if (changed.ListType == WordListType.Stop && changed == SelectedStopList)
            {
                selectedWordList = SelectedStopList;
                SelectedStopList = null;
                SelectedStopList = selectedWordList;
            }
        }


        /// <summary>
        /// Watches the active list for added or removed entries and for edits to each entry, so
        /// that filtering reruns. Does nothing when there is no active list.
        /// </summary>
        private void RegisterStopListEvents()
        {
            if (CurrentWordList == null)
            {
                return;
            }

            // Entries added later are subscribed in WordListCollectionChanged.
            CurrentWordList.Contents.CollectionChanged += WordList_CollectionChanged;
            foreach (var word in CurrentWordList.Contents)
            {
                word.PropertyChanged += Word_PropertyChanged;
            }
        }

        /// <summary>
        /// Undoes RegisterStopListEvents for the active list and also removes the per-list type and
        /// name handlers from every list in both collections.
        /// </summary>
        private void DeRegisterStopListEvents()
        {
            if (CurrentWordList != null)
            {
                CurrentWordList.Contents.CollectionChanged -= WordList_CollectionChanged;
                foreach (var word in CurrentWordList.Contents)
                {
                    word.PropertyChanged -= Word_PropertyChanged;
                }
            }

            // The handlers are removed even when CurrentWordList is null.
            foreach (var wordList in GoLists)
            {
                wordList.PropertyChanged -= WordList_PropertyChanged;
            }

            foreach (var wordList in StopLists)
            {
                wordList.PropertyChanged -= WordList_PropertyChanged;
            }
        }

        /// <summary>
        /// Switches to all-words mode: stores the picker's current choice as the remembered
        /// selection of the mode being left, clears the picker and the Settings list, then
        /// refilters.
        /// </summary>
        private void ShowAllWords_Excecute()
        {
            // Only the mode being left keeps the picker choice; its list is what the picker
            // currently shows.
            if (ShowStopListWordsChecked)
            {
                SelectedStopList = SelectedStopOrGoList;
            }
            else if(ShowGoListWordsChecked)
            {
                SelectedGoList = SelectedStopOrGoList;
            }

            // A fresh empty collection, so the picker shows nothing while the stored stop and go
            // collections stay untouched.
            StopOrGoLists = new ObservableCollection<WordList>();
            SelectedStopOrGoList = null;
            SelectedStopOrGoListOption = (string)UiStrings.WordCruncherControl__All_Words.UiString();
            DeRegisterStopListEvents();

            ShowStopOrGoList = false;
            ShowAllWordsChecked = true;
            ShowStopListWordsChecked = false;
            ShowGoListWordsChecked = false;

            // Exactly one of ShowAll, ExcludeStopWords and AcceptGoLists is set to true, matching
            // the checked flags above.
            Settings.CurrentWordList = null;
            Settings.ShowAll = true;
            Settings.ExcludeStopWords = false;
            Settings.AcceptGoLists = false;
            Process(ProcessingType.Filter);
        }

        /// <summary>
        /// Switches to exclude mode: saves the go choice if coming from "only" mode, shows the stop
        /// lists and reactivates the remembered stop list.
        /// </summary>
        private void ShowStopListWords_Excecute()
        {
            SelectedStopOrGoListOption = (string)UiStrings.Global__Exclude.UiString();
            // Coming from all-words mode nothing is saved, because the picker is empty there.
            if (ShowGoListWordsChecked)
            {
                SelectedGoList = SelectedStopOrGoList;
            }

            ShowStopOrGoList = true;
            ShowAllWordsChecked = false;
            ShowGoListWordsChecked = false;
            ShowStopListWordsChecked = true;

            // Detaches from the previous list before CurrentWordList is replaced; otherwise its
            // handlers would keep triggering refilters.
            DeRegisterStopListEvents();
            StopOrGoLists = StopLists;
            CurrentWordList = null;

            // With no remembered stop list, CurrentWordList stays null: exclude mode is on but
            // nothing is excluded until a list is chosen.
            if (SelectedStopList != null)
            {
                SelectedStopOrGoList = SelectedStopList;
                CurrentWordList = SelectedStopList;
                Settings.WordListName = SelectedStopList.Name;
                RegisterStopListEvents();

                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }
            }

            Settings.CurrentWordList = CurrentWordList;
            Settings.ShowAll = false;
            Settings.ExcludeStopWords = true;
            Settings.AcceptGoLists = false;
            Process(ProcessingType.Filter);
        }

        /// <summary>
        /// Mirror of ShowStopListWords_Excecute for "only" mode with go lists.
        /// </summary>
        private void ShowGoWords_Excecute()
        {
            SelectedStopOrGoListOption = (string)UiStrings.WordCruncherControl__Only.UiString();
            if (ShowStopListWordsChecked)
            {
                SelectedStopList = SelectedStopOrGoList;
            }

            ShowStopOrGoList = true;
            ShowAllWordsChecked = false;
            ShowStopListWordsChecked = false;
            ShowGoListWordsChecked = true;

            DeRegisterStopListEvents();
            StopOrGoLists = GoLists;
            CurrentWordList = null;

            if (SelectedGoList != null)
            {
                SelectedStopOrGoList = SelectedGoList;
                CurrentWordList = SelectedGoList;
                Settings.WordListName = SelectedGoList.Name;
                RegisterStopListEvents();

                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }
            }

            Settings.CurrentWordList = CurrentWordList;
            Settings.ShowAll = false;
            Settings.ExcludeStopWords = false;
            Settings.AcceptGoLists = true;
            Process(ProcessingType.Filter);
        }

        /// <summary>
        /// Handles a new choice in the list picker. A null choice is the "none" entry, which clears
        /// filtering; choosing the list that is already active does nothing.
        /// </summary>
        private void SelectedStopOrGoListChanged()
        {
            // Select the none entry
            if (SelectedStopOrGoList == null)
            {
                // Detaches before clearing, so no stale entry handlers stay attached.
                DeRegisterStopListEvents();
                CurrentWordList = null;
                Settings.CurrentWordList = null;
                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }

                Process(ProcessingType.Filter);
            }
            else if (SelectedStopOrGoList != CurrentWordList)
            {
                // Order matters: the old list is detached before CurrentWordList changes and the
                // new one attached after, so each list gets exactly one set of handlers.
                DeRegisterStopListEvents();
                CurrentWordList = SelectedStopOrGoList;
                RegisterStopListEvents();
                Settings.CurrentWordList = CurrentWordList;
                Settings.WordListName = SelectedStopOrGoList.Name;
                foreach (IWordCruncherSubControl control in ViewModels.Values)
                {
                    control.SetCurrentWordList(CurrentWordList);
                }
                Process(ProcessingType.Filter);
            }
        }

        #endregion

        #region Part of speech filter

        #region PartOfSpeechModels

        /// <summary>
        /// Menu contents for the part-of-speech filter: MenuItem objects plus one Separator, hence
        /// the element type object.
        /// </summary>
        public List<object> PartOfSpeechMenuItems
        {
            get { return (List<object>)this.GetValue(PartOfSpeechModelsProperty); }
            set { this.SetValue(PartOfSpeechModelsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PartOfSpeechModels.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PartOfSpeechModelsProperty =
            DependencyProperty.Register("PartOfSpeechMenuItems", typeof(List<object>), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));


        #endregion

        #region SetupPOS methods

        /// <summary>
        /// One entry per menu row, in the same order as the menu: the "Show All" entry at index 0
        /// and the parts of speech after it.
        /// </summary>
        private List<PartsOfSpeechViewModel> _PartOfSpeechModels;
        /// <summary>
        /// All when every part of speech is shown, POS when at least one specific part is checked.
        /// FilterPartOfSpeech reads it.
        /// </summary>
        private SelectionType PartOfSpeechSelectionType = SelectionType.All;

        /// <summary>
        /// Builds the models and the menu. Every row uses FilterPartOfSpeechCommand, so
        /// CreateCommands must run first or the menu items get a null command.
        /// </summary>
        private void SetupPOS()
        {
            _PartOfSpeechModels = new List<PartsOfSpeechViewModel>();
            // Starts checked: with nothing else chosen, every part of speech is shown.
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(SelectionType.All, UiStrings.Global__Show_All.UiString(), true));

            // Each of the 17 part-of-speech entries is created checked, although its menu row is
            // created unchecked below; FilterPartOfSpeech_Execute copies each row's check state
            // into its model.
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Adjective, UiStrings.WordCruncherViewModel__Adjective.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Adposition, UiStrings.WordCruncherViewModel__Adposition.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Adverb, UiStrings.WordCruncherViewModel__Adverb.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Auxiliary, UiStrings.WordCruncherViewModel__Auxiliary.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.CoordinatingConjunction, UiStrings.WordCruncherViewModel__Coordinating_Conjunction.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Determiner, UiStrings.WordCruncherViewModel__Determiner.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Interjection, UiStrings.WordCruncherViewModel__Interjection.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Noun, UiStrings.WordCruncherViewModel__Noun.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Numeral, UiStrings.WordCruncherViewModel__Numeral.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Particle, UiStrings.WordCruncherViewModel__Particle.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Pronoun, UiStrings.WordCruncherViewModel__Pronoun.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.ProperNoun, UiStrings.WordCruncherViewModel__Proper_Noun.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Punctuation, UiStrings.WordCruncherViewModel__Punctuation.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.SubordinatingConjunction, UiStrings.WordCruncherViewModel__Subordinating_Conjunction.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Symbol, UiStrings.Global__Symbol.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Verb, UiStrings.WordCruncherViewModel__Verb.UiString(), true));
            _PartOfSpeechModels.Add(new PartsOfSpeechViewModel(PartOfSpeech.Other, UiStrings.Global__Other.UiString(), true));

            // Layout: "Show All", a separator, then one row per part of speech.
            List<object> filterMenu = new List<object>();
            var menuItem = _PartOfSpeechModels[0];
            var menu = new MenuItem();
            menu.Header = menuItem.Title;
            menu.IsChecked = menuItem.IsChecked;
            // Disabled while checked, so "Show All" cannot be unchecked directly; it is unchecked
            // only by choosing a specific part.
            menu.IsEnabled = false;
            menu.Command = FilterPartOfSpeechCommand;
            menu.CommandParameter = menuItem;
            filterMenu.Add(menu);
            filterMenu.Add(new Separator());

            // Starts at 1 because index 0, "Show All", was added above.
            for (int i = 1; i < _PartOfSpeechModels.Count; i++)
            {
                menuItem = _PartOfSpeechModels[i];
                menu = new MenuItem();
                menu.Header = menuItem.Title;
                menu.Command = FilterPartOfSpeechCommand;
                menu.CommandParameter = menuItem;
                // Keeps the menu open so several parts can be toggled in one visit.
                menu.StaysOpenOnClick = true;
                filterMenu.Add(menu);
            }

            // A single assignment, so bindings see one change with the complete menu.
            PartOfSpeechMenuItems = filterMenu;

        }
        #endregion

        #region FilterPartOfSpeech
        /// <summary>
        /// Updates the check marks and PartOfSpeechSelectionType only. Applying the filter is left
        /// to FilterPartOfSpeech.
        /// </summary>
        private void FilterPartOfSpeech_Execute(object menuItem)
        {
            if (menuItem == null)
            {
                return;
            }

            PartsOfSpeechViewModel menuItemModel = menuItem as PartsOfSpeechViewModel;
            if (menuItemModel == null)
            {
                return;
            }

            // "Show All" can only be clicked while it is enabled, that is while unchecked, so the
            // toggle below always checks it.
            if (menuItemModel.SelectionType == SelectionType.All) //All was selected. must be checked
            {
                PartOfSpeechSelectionType = SelectionType.All;
                var filterOptions = PartOfSpeechMenuItems.OfType<MenuItem>().ToList();
                foreach (MenuItem item in filterOptions)
                {
                    PartsOfSpeechViewModel model = item.CommandParameter as PartsOfSpeechViewModel;
                    if (model != null)
                    {
                        // Every specific part is unchecked and "Show All" is disabled again.
                        if (model.SelectionType != SelectionType.All)
                        {
                            item.IsChecked = false;
                        }
                        else
                        {
                            item.IsEnabled = false;
                        }
                        // The toggle comes after the loop's reset, so the clicked "Show All" row
                        // ends up checked.
                        if (model == menuItemModel)
                        {
                            item.IsChecked = !item.IsChecked;
                        }
                        // Keeps the model in step with the menu row; FilterPartOfSpeech reads only
                        // the models.
                        model.IsChecked = item.IsChecked;
                    }
                    else
                    {
                        // Rows without a model are unchecked; SetupPOS gives every row a model.
                        item.IsChecked = false;
                    }
                }
            }
            else //POS option was selected and All may be checked or unchecked
            {
                // Provisional: it is switched back to All below if this click leaves no specific
                // part checked.
                PartOfSpeechSelectionType = SelectionType.POS;
                var filterOptions = PartOfSpeechMenuItems.OfType<MenuItem>().ToList();
                bool hasCheckedOption = false;
                MenuItem allItem = null;
                foreach (MenuItem item in filterOptions)
                {
                    PartsOfSpeechViewModel model = item.CommandParameter as PartsOfSpeechViewModel;
                    if (model != null)
                    {
                        // The "Show All" row is remembered and set after the loop, once it is
                        // known whether any part is checked.
                        if (model.SelectionType == SelectionType.All)
                        {
                            allItem = item;
                        }
                        if (model == menuItemModel)
                        {
                            item.IsChecked = !item.IsChecked;
                        }
                        model.IsChecked = item.IsChecked;
                        // Only specific parts count; the "Show All" row's own state is ignored.
                        if (model.IsChecked == true && model.SelectionType != SelectionType.All)
                        {
                            hasCheckedOption = true;
                        }
                    }
                    else
                    {
                        item.IsChecked = false;
                    }
                }

                // Example: Noun is checked and the user unchecks it, so hasCheckedOption is false
                // and "Show All" becomes checked and disabled again. Checking Verb instead leaves
                // "Show All" unchecked and enabled.
                if (allItem != null)
                {
                    PartsOfSpeechViewModel allModel = allItem.CommandParameter as PartsOfSpeechViewModel;
                    if (allModel != null)
                    {
                        // Assigns the row and its model in one chained assignment.
                        allItem.IsChecked = allModel.IsChecked = !hasCheckedOption;
                        allItem.IsEnabled = hasCheckedOption;
                        if (allModel.IsChecked == true)
                        {
                            PartOfSpeechSelectionType = SelectionType.All;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the menu state: it writes the chosen parts, or null for all, to Settings, builds
        /// the status-bar text, then pushes the NLP settings to the processor and queues a Reload.
        /// </summary>
        internal void FilterPartOfSpeech()
        {
            // Null in Settings means no part-of-speech restriction.
            if (PartOfSpeechSelectionType == SelectionType.All)
            {
                StatusbarPOSTerm = UiString.Empty;
                Settings.SelectedPartsOfSpeech = null;
            }
            else
            {
                // Titles are collected for display only; the settings get the enum values.
                List<string> filtered = new List<string>();
                List<PartOfSpeech> posList = new List<PartOfSpeech>();
                foreach (PartsOfSpeechViewModel model in _PartOfSpeechModels.OfType<PartsOfSpeechViewModel>().ToList())
                {
                    if (model.SelectionType == SelectionType.POS && model.IsChecked)
                    {
                        posList.Add(model.PartOfSpeech);
                        filtered.Add((string)model.Title);
                    }
                }
                Settings.SelectedPartsOfSpeech = posList;
                // Sorted so the status bar lists the parts alphabetically by their localized
                // titles, not in menu order.
                filtered.Sort();
                if (filtered.Any())
                {
                    StringWriter writer = new StringWriter();
                    writer.Write((string)UiStrings.WordCruncherViewModel__Parts_of_Speech〳Colon〵.UiString());
                    writer.Write(filtered.First());
                    // Example: five titles A to E give "A, B, C, D…", the first four and an
                    // ellipsis; exactly four titles are all shown with no ellipsis.
                    if (filtered.Count > 1)
                    {
                        // At most four titles are written; the loop from 1 to 3 adds the second to
                        // fourth.
                        if (filtered.Count > 4)
                        {
                            for (int i = 1; i < 4; i++)
                            {
                                writer.Write(", ");
                                writer.Write(filtered[i]);
                            }
                            writer.Write("…");
                        }
                        else
                        {
                            for (int i = 1; i < filtered.Count; i++)
                            {
                                writer.Write(", ");
                                writer.Write(filtered[i]);
                            }
                        }
                    }
                    StatusbarPOSTerm = (UiString)writer.ToString();
                }
                else
                {
                    StatusbarPOSTerm = UiString.Empty;
                }
            }
            // Pushes the changed settings to the processor before the Reload that uses them.
            Processor.SetNLPProperties();
            Process(ProcessingType.Reload);
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Subscribes to the scope list's selection and to the project's word-list collection. Both
        /// are removed in DeRegisterEvents, which must receive the same scope model.
        /// </summary>
        public void RegisterEvents(ScopeListControlViewModel model)
        {
            model.SelectionChanged += this.EntitiesSelectionChanged;
            Session.Project.WordLists.CollectionChanged += this.WordLists_CollectionChanged;
        }

        /// <summary>
        /// Virtual, so a derived class can detach more handlers.
        /// </summary>
        public virtual void DeRegisterEvents(ScopeListControlViewModel model)
        {
            model.SelectionChanged -= this.EntitiesSelectionChanged;
            Session.Project.WordLists.CollectionChanged -= this.WordLists_CollectionChanged;
        }

        /// <summary>
        /// Called by the weight slider: it stores the minimum weight and refilters without
        /// rebuilding the list.
        /// </summary>
        public void WordWeightChanged(int value)
        {
            WeightFilterValue = value;
            Settings.MinWordWeight = value;
            // Raised by hand because CurrentWordWeight is a plain CLR property over
            // WeightFilterValue.
            OnPropertyChanged(nameof(CurrentWordWeight));
            Process(ProcessingType.Filter);
        }

        /// <summary>
        /// Only records the width. TotalWidth has no change callback, so the split between the
        /// panes is recomputed when ScopeListWidth changes or SetupControlWidth runs.
        /// </summary>
        public void SizeChanged(double actualWidth)
        {
            TotalWidth = actualWidth;
        }

        /// <summary>
        /// Fires when entries are added to or removed from the active list; the update is deferred
        /// onto the UI thread.
        /// </summary>
        private void WordList_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // InvokeAsync lets the collection change complete before its entries are enumerated.
            this.Dispatcher.InvokeAsync(() => WordListCollectionChanged());
        }

        private void WordLists_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => WordLists_CollectionChanged());
        }

        /// <summary>
        /// Reconciles both collections with a snapshot of the project's lists after a list is added
        /// or removed.
        /// </summary>
        private void WordLists_CollectionChanged()
        {
            var all = Session.Project.WordLists.ToList();

            UpdateStopLists(all);
            UpdateGoLists(all);

            // With no remembered list in either mode, no list remains active.
            if (SelectedStopList == null && SelectedGoList == null)
            {
                CurrentWordList = null;
            }
        }

        /// <summary>
        /// Resubscribes each entry of the active list, then refilters.
        /// </summary>
        private void WordListCollectionChanged()
        {
            // Removing the handler before adding it keeps each entry at one subscription: removing
            // a handler that was never added does nothing, and entries already subscribed are not
            // doubled.
            foreach (var word in CurrentWordList.Contents)
            {
                word.PropertyChanged -= Word_PropertyChanged;
                word.PropertyChanged += Word_PropertyChanged;
            }

            Process(ProcessingType.Filter);
        }

        /// <summary>
        /// Any property change on an entry, for example enabling or disabling a word, queues a
        /// refilter on the UI thread.
        /// </summary>
        private void Word_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => Process(ProcessingType.Filter));
        }

        /// <summary>
        /// Handles a new selection in the scope list. An unchanged selection is ignored; otherwise
        /// the scope and title are updated and the words are either recounted or cleared.
        /// </summary>
        private void EntitiesSelectionChanged(ScopeClassification scope, List<Entity> selectedEntities)
        {
            // SequenceEqual compares element by element, so the same entities in another order
            // count as a change.
            if (ScopeEntities.SequenceEqual(selectedEntities))
            {
                if (selectedEntities == null || !selectedEntities.Any())
                {
                    if (Words != null && Words.Any())
                    {
                        FlushWordCruncherControl();
                    }
                }
                return;
            }

            // The classification is set and passed to the sub views before the title is built,
            // because DetermineTitle uses it.
            CurrentScopeClassification = scope;
            SetClassificationToSubControls();
            ScopeEntities = new List<Entity>(selectedEntities);
            Title = DetermineTitle();
            // An empty selection clears the display instead of running a count.
            if (ScopeEntities.Any())
            {
                Process(ProcessingType.Execute);
                return;
            }

            FlushWordCruncherControl();
        }

        #endregion

        #region ShowCloudCommand
        public GenericCommand ShowCloudCommand
        {
            get { return (GenericCommand)GetValue(ShowCloudCommandProperty); }
            set { SetValue(ShowCloudCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowCloudCommandProperty =
            DependencyProperty.Register(nameof(ShowCloudCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        #region Show_Execute
        /// <summary>
        /// Switches to the cloud view. The radio flags are set first, then CurrentSubControlType,
        /// whose callback swaps the sub view.
        /// </summary>
        private void ShowCloud_Execute()
        {
            IsListChecked = false;
            IsCloudChecked = true;
            IsTreemapChecked = false;
            IsWordCloudDataAvailable = IsWordDataAvailable;
            IsWordListDataAvailable = false;
            // Has an effect only if a different view was current, because the callback fires only
            // on a real change.
            CurrentSubControlType = SubControlType.WordCloud;
        }
        #endregion

        #region IsCloudChecked
        public bool IsCloudChecked
        {
            get { return (bool)GetValue(IsCloudCheckedProperty); }
            set { SetValue(IsCloudCheckedProperty, value); }
        }
        public static readonly DependencyProperty IsCloudCheckedProperty =
            DependencyProperty.Register(nameof(IsCloudChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(true));
        #endregion
        #endregion

        #region ShowListCommand
        public GenericCommand ShowListCommand
        {
            get { return (GenericCommand)GetValue(ShowListCommandProperty); }
            set { SetValue(ShowListCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowListCommandProperty =
            DependencyProperty.Register(nameof(ShowListCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #region Show_Execute
        /// <summary>
        /// Switches to the list view; the list-data flag takes the current data state and the
        /// cloud-data flag is cleared.
        /// </summary>
        private void ShowList_Execute()
        {
            IsWordListDataAvailable = IsWordDataAvailable;
            IsWordCloudDataAvailable = false;
            IsListChecked = true;
            IsCloudChecked = false;
            IsTreemapChecked = false;
            CurrentSubControlType = SubControlType.WordList;
        }
        #endregion
        #region IsListChecked
        public bool IsListChecked
        {
            get { return (bool)GetValue(IsListCheckedProperty); }
            set { SetValue(IsListCheckedProperty, value); }
        }
        public static readonly DependencyProperty IsListCheckedProperty =
            DependencyProperty.Register(nameof(IsListChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion
        #endregion

        #region ShowTreemapCommand  (Word Cruncher ZoomPan)
        public GenericCommand ShowTreemapCommand
        {
            get { return (GenericCommand)GetValue(ShowTreemapCommandProperty); }
            set { SetValue(ShowTreemapCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowTreemapCommandProperty =
            DependencyProperty.Register(nameof(ShowTreemapCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #region Show_Execute
        /// <summary>
        /// The treemap shares IsWordCloudDataAvailable with the cloud view, so that is the flag set
        /// here.
        /// </summary>
        private void ShowTreemap_Execute()
        {
            // Copies the current data state so the empty-state overlay matches at once, before any
            // update runs.
            IsWordCloudDataAvailable = IsWordDataAvailable;
            IsWordListDataAvailable = false;
            IsListChecked = false;
            IsCloudChecked = false;
            IsTreemapChecked = true;
            CurrentSubControlType = SubControlType.TreeMap;
        }
        #endregion
        #region IsTreemapChecked
        public bool IsTreemapChecked
        {
            get { return (bool)GetValue(IsTreemapCheckedProperty); }
            set { SetValue(IsTreemapCheckedProperty, value); }
        }
        public static readonly DependencyProperty IsTreemapCheckedProperty =
            DependencyProperty.Register(nameof(IsTreemapChecked), typeof(bool), typeof(WordCruncherControlViewModel), new PropertyMetadata(false));
        #endregion
        #endregion
        #region SaveContent (Save the content to image, text or excel)
        public GenericCommand SaveContentCommand
        {
            get { return (GenericCommand)GetValue(SaveContentCommandProperty); }
            set { SetValue(SaveContentCommandProperty, value); }
        }
        public static readonly DependencyProperty SaveContentCommandProperty =
            DependencyProperty.Register(nameof(SaveContentCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        #region Save_Execute
        /// <summary>
        /// The title string is passed to the current sub view, which handles the saving.
        /// </summary>
        private void SaveContent_Execute()
        {
            CurrentSubControl.Save((string)Title);
        }
        #endregion 
        #endregion // SaveDataCommands


        #region ShowHideScopeCommand
        /// <summary>
        /// Toggles the scope list pane; see ShowHideScope_Excecute.
        /// </summary>
        public GenericCommand ShowHideScopeCommand
        {
            get { return (GenericCommand)GetValue(ShowHideScopeCommandProperty); }
            set { SetValue(ShowHideScopeCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowHideScopeCommandProperty =
            DependencyProperty.Register(nameof(ShowHideScopeCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region ShowDetailsCommand
        public GenericCommand ShowDetailsCommand
        {
            get { return (GenericCommand)GetValue(ShowDetailsCommandProperty); }
            set { SetValue(ShowDetailsCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowDetailsCommandProperty =
            DependencyProperty.Register(nameof(ShowDetailsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Toggles the detail columns. Only the list view has them; the flag is kept for the other
        /// views but not applied to them.
        /// </summary>
        private void ShowDetails_Execute()
        {
            // Toggles the flag; Settings.ShowDetails is not written here.
            IsShowDetailsChecked = IsShowDetailsChecked == false;
            WordListViewModel model = CurrentSubControl as WordListViewModel;
            if (model != null)
            {
                model.ShowDetails(IsShowDetailsChecked);
            }
        }
        #endregion

        #region ShowPercentCommand
        public GenericCommand ShowPercentCommand
        {
            get { return (GenericCommand)GetValue(ShowPercentCommandProperty); }
            set { SetValue(ShowPercentCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowPercentCommandProperty =
            DependencyProperty.Register(nameof(ShowPercentCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Same pattern as ShowDetails_Execute, for the percent column.
        /// </summary>
        private void ShowPercent_Execute()
        {
            IsShowPercentChecked = IsShowPercentChecked == false;
            WordListViewModel model = CurrentSubControl as WordListViewModel;
            if (model != null)
            {
                model.ShowPercent(IsShowPercentChecked);
            }
        }
        #endregion

        #region ShowAllWordsCommand
        public GenericCommand ShowAllWordsCommand
        {
            get { return (GenericCommand)GetValue(ShowAllWordsCommandProperty); }
            set { SetValue(ShowAllWordsCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowAllWordsCommandProperty =
            DependencyProperty.Register(nameof(ShowAllWordsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region ShowStopListWordsCommand
        public GenericCommand ShowStopListWordsCommand
        {
            get { return (GenericCommand)GetValue(ShowStopListWordsCommandProperty); }
            set { SetValue(ShowStopListWordsCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowStopListWordsCommandProperty =
            DependencyProperty.Register(nameof(ShowStopListWordsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region ShowGoListWordsCommand
        public GenericCommand ShowGoListWordsCommand
        {
            get { return (GenericCommand)GetValue(ShowGoListWordsCommandProperty); }
            set { SetValue(ShowGoListWordsCommandProperty, value); }
        }
        public static readonly DependencyProperty ShowGoListWordsCommandProperty =
            DependencyProperty.Register(nameof(ShowGoListWordsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region StopListSelectionChangedCommand
        /// <summary>
        /// Bound to the list picker's selection change and runs SelectedStopOrGoListChanged.
        /// </summary>
        public GenericCommand StopOrGolListSelectionChangedCommand
        {
            get { return (GenericCommand)GetValue(StopListSelectionChangedCommandProperty); }
            set { SetValue(StopListSelectionChangedCommandProperty, value); }
        }
        // Using a DependencyProperty as the backing store for StopListSelectionChangedCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty StopListSelectionChangedCommandProperty =
            DependencyProperty.Register(nameof(StopOrGolListSelectionChangedCommand), typeof(GenericCommand),
                typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        #endregion

        #region GoListSelectionChangedCommand
        public GenericCommand GoListSelectionChangedCommand
        {
            get { return (GenericCommand)GetValue(GoListSelectionChangedCommandProperty); }
            set { SetValue(GoListSelectionChangedCommandProperty, value); }
        }
        public static readonly DependencyProperty GoListSelectionChangedCommandProperty =
            DependencyProperty.Register(nameof(GoListSelectionChangedCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));
        #endregion

        #region EditWordListCommand
        public GenericCommand EditWordListCommand
        {
            get { return (GenericCommand)GetValue(EditWordListCommandProperty); }
            set { SetValue(EditWordListCommandProperty, value); }
        }
        public static readonly DependencyProperty EditWordListCommandProperty =
            DependencyProperty.Register(nameof(EditWordListCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Opens the stop/go list editor in the main window's active region for the active list,
        /// which can be null.
        /// </summary>
        private void EditWordList_Execute()
        {
            {
                var region = Session.MainWindow.PrimaryContent.ActiveRegion;

                // Edits made there reach this view through the list's collection and entry events.
                StopwordListCoordinator.OpenStopGoWordEditor(Session, UiService, region, CurrentWordList);
            }
        }
        #endregion

        #region IgnoreCaseCommand
        public GenericCommand IgnoreCaseCommand
        {
            get { return (GenericCommand)GetValue(IgnoreCaseCommandProperty); }
            set { SetValue(IgnoreCaseCommandProperty, value); }
        }
        // Using a DependencyProperty as the backing store for IgnoreCaseCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IgnoreCaseCommandProperty =
            DependencyProperty.Register(nameof(IgnoreCaseCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Case folding changes which words merge, so this uses the Case step, which rebuilds the
        /// word list.
        /// </summary>
        private void IgnoreCase_Excecute()
        {
            IsIgnoreCaseChecked = IsIgnoreCaseChecked == false;
            Settings.IgnoreCase = IsIgnoreCaseChecked;
            // During initialization the Case step is skipped and the queue released; see
            // ProcessNextSetting.
            Process(ProcessingType.Case);
        }
        #endregion

        #region ShowLemmaCommand
        public GenericCommand ShowLemmaCommand
        {
            get { return (GenericCommand)GetValue(ShowLemmaCommandProperty); }
            set { SetValue(ShowLemmaCommandProperty, value); }
        }
        // Using a DependencyProperty as the backing store for ShowLemmaCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShowLemmaCommandProperty =
            DependencyProperty.Register(nameof(ShowLemmaCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Lemma grouping changes the words themselves, so the NLP settings are pushed to the
        /// processor and a full Reload follows.
        /// </summary>
        private void ShowLemma_Excecute()
        {
            IsLemmaChecked = IsLemmaChecked == false;
            Settings.UseLemma = IsLemmaChecked;
            // Must run before the Reload so that Processor.Reload sees the new lemma setting.
            Processor.SetNLPProperties();
            Process(ProcessingType.Reload);
        }
        #endregion

        #region FilterPartOfSpeechCommand
        public GenericCommand<object> FilterPartOfSpeechCommand
        {
            get { return (GenericCommand<object>)GetValue(FilterPartOfSpeechCommandProperty); }
            set { SetValue(FilterPartOfSpeechCommandProperty, value); }
        }
        // Using a DependencyProperty as the backing store for FilterPartOfSpeechCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterPartOfSpeechCommandProperty =
            DependencyProperty.Register(nameof(FilterPartOfSpeechCommand), typeof(GenericCommand<object>),
                typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        #endregion

        #region ExcludeSingleCharacterWordsCommand
        public GenericCommand ExcludeSingleCharacterWordsCommand
        {
            get { return (GenericCommand)GetValue(ExcludeSingleCharacterWordsCommandProperty); }
            set { SetValue(ExcludeSingleCharacterWordsCommandProperty, value); }
        }
        public static readonly DependencyProperty ExcludeSingleCharacterWordsCommandProperty =
            DependencyProperty.Register(nameof(ExcludeSingleCharacterWordsCommand), typeof(GenericCommand),
                typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// The four exclude toggles update their setting and request only a Filter, since the
        /// counted words are still valid.
        /// </summary>
        private void ExcludeSingleCharacterWords_Execute()
        {
            IsExcludeSingleCharacterWordsChecked = IsExcludeSingleCharacterWordsChecked == false;
            Settings.ExcludeSingleCharacterWords = IsExcludeSingleCharacterWordsChecked;
            Process(ProcessingType.Filter);
        }
        #endregion

        #region ExcludeNumbersCommand
        public GenericCommand ExcludeNumbersCommand
        {
            get { return (GenericCommand)GetValue(ExcludeNumbersCommandProperty); }
            set { SetValue(ExcludeNumbersCommandProperty, value); }
        }
        // Using a DependencyProperty as the backing store for ExcludeNumbersCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ExcludeNumbersCommandProperty =
            DependencyProperty.Register(nameof(ExcludeNumbersCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata((object)null));

        /// <summary>
        /// Toggles number exclusion, then refilters.
        /// </summary>
        private void ExcludeNumbers_Execute()
        {
            IsExcludeNumbersChecked = IsExcludeNumbersChecked == false;
            Settings.ExcludeNumbers = IsExcludeNumbersChecked;
            Process(ProcessingType.Filter);
        }
        #endregion

        #region ExcludeHyphensCommand
        public GenericCommand ExcludeHyphensCommand
        {
            get { return (GenericCommand)GetValue(ExcludeHyphensCommandProperty); }
            set { SetValue(ExcludeHyphensCommandProperty, value); }
        }
        public static readonly DependencyProperty ExcludeHyphensCommandProperty =
            DependencyProperty.Register(nameof(ExcludeHyphensCommand), typeof(GenericCommand),
                typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Toggles hyphen exclusion, then refilters.
        /// </summary>
        private void ExcludeHyphens_Execute()
        {
            IsExcludeHyphensChecked = IsExcludeHyphensChecked == false;
            Settings.ExcludeHyphens = IsExcludeHyphensChecked;
            Process(ProcessingType.Filter);
        }
        #endregion

        #region ExcludeUnderscoresCommand
        public GenericCommand ExcludeUnderscoresCommand
        {
            get { return (GenericCommand)GetValue(ExcludeUnderscoresCommandProperty); }
            set { SetValue(ExcludeUnderscoresCommandProperty, value); }
        }
        public static readonly DependencyProperty ExcludeUnderscoresCommandProperty =
            DependencyProperty.Register(nameof(ExcludeUnderscoresCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Toggles underscore exclusion, then refilters.
        /// </summary>
        private void ExcludeUnderscores_Execute()
        {
            IsExcludeUnderscoresChecked = IsExcludeUnderscoresChecked == false;
            Settings.ExcludeUnderscores = IsExcludeUnderscoresChecked;
            Process(ProcessingType.Filter);
        }
        #endregion

        #region DropSpecialCharactersCommand
        public GenericCommand DropSpecialCharactersCommand
        {
            get { return (GenericCommand)GetValue(DropSpecialCharactersCommandProperty); }
            set { SetValue(DropSpecialCharactersCommandProperty, value); }
        }
        public static readonly DependencyProperty DropSpecialCharactersCommandProperty =
            DependencyProperty.Register(nameof(DropSpecialCharactersCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Does not flip IsDropSpecialCharacters itself; the toggle's binding is expected to have
        /// changed it. Reload then passes it to the processor through SetWordCountActionProperties.
        /// </summary>
        private void DropSpecialCharacters_Execute()
        {
            Process(ProcessingType.Reload);
        }

        #endregion

        #region ReloadWordsCommand
        public GenericCommand ReloadWordsCommand
        {
            get { return (GenericCommand)GetValue(ReloadWordsCommandProperty); }
            set { SetValue(ReloadWordsCommandProperty, value); }
        }
        public static readonly DependencyProperty ReloadWordsCommandProperty =
            DependencyProperty.Register(nameof(ReloadWordsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata((object)null));

        /// <summary>
        /// Recomputes the words through the processor from the current settings.
        /// </summary>
        private void ReloadWords_Execute()
        {
            Process(ProcessingType.Reload);
        }
        #endregion

        #region TrimWordEndsCommand

        public GenericCommand TrimWordEndsCommand
        {
            get { return (GenericCommand)GetValue(TrimWordEndsCommandProperty); }
            set { SetValue(TrimWordEndsCommandProperty, value); }
        }
        public static readonly DependencyProperty TrimWordEndsCommandProperty =
            DependencyProperty.Register(nameof(TrimWordEndsCommand), typeof(GenericCommand), typeof(WordCruncherControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Like DropSpecialCharacters_Execute, this reads IsTrimWordEnds in Reload rather than
        /// changing it.
        /// </summary>
        private void TrimWordEnds_Execute()
        {
            Process(ProcessingType.Reload);
        }

        #endregion

        #region MinWordWeight
        /// <summary>
        /// The slider minimum is fixed at 1.
        /// </summary>
        public int MinWordWeight
        {
            get { return 1; }
        }
        #endregion

        #region MaxWordWeight
        /// <summary>
        /// The largest distinct weight. Weights is sorted in UpdateWeights, so its last element is
        /// the maximum.
        /// </summary>
        public int MaxWordWeight
        {
            get
            {
                // Weights starts empty, so before the first update the maximum falls back to 1.
                if (Weights.Count() == 0)
                {
                    return 1;
                }
                return Weights.Last();
            }
        }

        #endregion

        #region CurrentWordWeight
        /// <summary>
        /// Read-only mirror of WeightFilterValue for binding; WordWeightChanged raises its
        /// notification.
        /// </summary>
        public int CurrentWordWeight
        {
            get { return WeightFilterValue; }
        }
        #endregion

        #region TickFrequency
        /// <summary>
        /// Aims at about 20 ticks on the slider, with at least 1 between ticks.
        /// </summary>
        public int TickFrequency
        {
            // Examples: a maximum of 50 gives round(2.5), which is 2 under Math.Round's default
            // to-even rounding; 30 gives round(1.5) = 2; 10 gives round(0.5) = 0, raised to 1 by
            // Math.Max.
            get { return (int)Math.Max(1, Math.Round(MaxWordWeight / 20.0d)); }
        }
        #endregion

        /// <summary>
        /// Sorted distinct weights of the visible words, rebuilt by UpdateWeights; MaxWordWeight
        /// reads the last one.
        /// </summary>
        private List<int> Weights = new List<int>();


        #region private Fields

        #region #271 list filter values
        /// <summary>
        /// Minimum word weight chosen on the slider, mirrored into Settings.MinWordWeight.
        /// </summary>
        int WeightFilterValue = 1;
        #endregion

        /// <summary>
        /// Kind of entity in the current scope; DetermineWordCountAction and the title depend on
        /// it.
        /// </summary>
        private RENVETIX.ElsaTia.UI.Services.ScopeClassification CurrentScopeClassification;
        /// <summary>
        /// A private copy of the selected entities. It is replaced, never changed in place, when
        /// the selection changes, so comparing it with a new selection in EntitiesSelectionChanged
        /// stays meaningful.
        /// </summary>
        private List<Entity> ScopeEntities;

        /// <summary>
        /// The processor's settings object, taken from the processor in SetProperties; changes
        /// written here reach the processor directly.
        /// </summary>
        private WordCruncherSettings Settings;
        private RENVETIX.ElsaTia.UI.IUiService UiService;

        /// <summary>
        /// Shared with all three sub views; it holds the counted words and computes the visible
        /// ones.
        /// </summary>
        private WordCrunchingProcessor Processor;

        /// <summary>
        /// Width to restore when the scope list is shown again.
        /// </summary>
        private double LastScopeListWidth;

        /// <summary>
        /// Hides the scope pane and remembers its width, or shows it again at the remembered width,
        /// with a fallback of 120 when none was remembered.
        /// </summary>
        private void ShowHideScope_Excecute()
        {
            ShowScopeLists = ShowScopeLists == false;

            if (ShowScopeLists)
            {
                // A width below 0.1 counts as unset, for example after SetupControlWidth ran with
                // a zero total width.
                if (LastScopeListWidth < 0.1)
                {
                    LastScopeListWidth = 120;
                }

                ScopeListWidth = LastScopeListWidth;
            }
            else
            {
                // Saved before ScopeListWidth is zeroed, so it can be restored later.
                LastScopeListWidth = ScopeListWidth;
                ScopeListWidth = 0;
                // Size_Changed, triggered by the zero width just above, already set this; the
                // assignment repeats it.
                WordCruncherWidth = this.TotalWidth;
            }
        }

        #endregion

        #region TotalWidth
        /// <summary>
        /// Full width of the control, set from the view through SizeChanged.
        /// </summary>
        public double TotalWidth
        {
            get { return (double)GetValue(TotalWidthProperty); }
            set { SetValue(TotalWidthProperty, value); }
        }
        public static readonly DependencyProperty TotalWidthProperty =
            DependencyProperty.Register(nameof(TotalWidth), typeof(double), typeof(WordCruncherControlViewModel), new PropertyMetadata((double)0));
        #endregion

        #region ScopeListWidth
        /// <summary>
        /// Setting this runs Size_Changed, which recomputes WordCruncherWidth.
        /// </summary>
        public double ScopeListWidth
        {
            get { return (double)GetValue(ScopeListWidthProperty); }
            set { SetValue(ScopeListWidthProperty, value); }
        }
        /// <summary>
        /// The change callback keeps the two pane widths adding up to TotalWidth.
        /// </summary>
        public static readonly DependencyProperty ScopeListWidthProperty =
            DependencyProperty.Register(nameof(ScopeListWidth), typeof(double), typeof(WordCruncherControlViewModel), new PropertyMetadata((double)0, Size_Changed));
        #endregion

        #region WordCruncherWidth
        /// <summary>
        /// Width left for the word view.
        /// </summary>
        public double WordCruncherWidth
        {
            get { return (double)GetValue(WordCruncherWidthProperty); }
            set { SetValue(WordCruncherWidthProperty, value); }
        }

        public static readonly DependencyProperty WordCruncherWidthProperty =
            DependencyProperty.Register(nameof(WordCruncherWidth), typeof(double), typeof(WordCruncherControlViewModel), new PropertyMetadata((double)0));
        #endregion

        /// <summary>
        /// Static WPF callback that forwards to the instance method.
        /// </summary>
        private static void Size_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WordCruncherControlViewModel)d).Size_Changed();
        }

        /// <summary>
        /// Splits TotalWidth between the panes. Example: total 1000 with scope width 200 gives 800
        /// for the word view; with the scope list hidden, the word view gets all 1000.
        /// </summary>
        private void Size_Changed()
        {
            if (this.ShowScopeLists)
            {
                // A visible pane narrower than 1 is widened to 120. That assignment re-enters this
                // callback, which computes the same split.
                if (this.ScopeListWidth < 1)
                {
                    this.ScopeListWidth = 120;
                }
                // Can become negative if the scope width is larger than the total; nothing here
                // clamps it.
                this.WordCruncherWidth = this.TotalWidth - this.ScopeListWidth;
            }
            else
            {
                this.WordCruncherWidth = this.TotalWidth;
            }
        }

        #region Private methods

        /// <summary>
        /// Runs a word count over the current scope. Without a usable action it clears the display
        /// and still finishes the step, so the queue is always released.
        /// </summary>
        public void ProcessWordCount()
        {
            var action = DetermineWordCountAction();
            // Null means no supported entities of the current classification are selected; IsValid
            // lets the action refuse too.
            if (action == null || !action.IsValid())
            {
                FlushWordCruncherControl();
                CheckProcessFinished();
                return;
            }

            // Folders in the selection are resolved to the entities they contain before they are
            // handed to the processor.
            Processor.SetEntities(FolderEntityHelper.ResolveEntities<Entity>(ScopeEntities));
            // The counting runs inside a work unit, and the UI update is marshalled back with
            // Dispatcher.Invoke.
            UiService.ExecuteWorkTransactionless(true, this.GetExecuteCaption(), workUnit =>
            {
                var success = Processor.Execute(action, workUnit);
                // Invoke blocks until the UI update has run, so it has happened by the time the
                // work unit returns its outcome.
                this.Dispatcher.Invoke(() => { UpdateWordCruncherControl(); });

                // A failed count is reported as succeeded with a warning, not as a failure.
                return success ? WorkUnit.WorkOutcome.Succeeded : WorkUnit.WorkOutcome.SucceededWithWarning;

            });

            // Finishes the step once ExecuteWorkTransactionless has returned.
            CheckProcessFinished();
        }

          /// <summary>
          /// Chooses the word-count action class for the scope kind. Group kinds filter the
          /// selection by type; the other kinds resolve folders into their entities. Returns null
          /// when nothing of the expected kind is selected.
          /// </summary>
          private RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.WordCountAction DetermineWordCountAction()
        {
            RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.WordCountAction action = null;
            WordCountSettings settings = Settings.AsWordCountSettings();
            // The settings snapshot above is shared by whichever action is chosen.
            switch (CurrentScopeClassification)
            {
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Documents:
                    // Example: a selection of one folder holding three documents resolves to those
                    // three documents, so an action is created.
                    var documents = FolderEntityHelper.ResolveEntities<Document>(ScopeEntities);
                    if (documents.Count > 0)
                    {
                        action = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.DocumentWordCountAction(documents, Session, settings);
                    }

                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.DocumentGroups:
                    // Group kinds are taken by type alone, so folders in the selection are ignored
                    // here.
                    var documentGroups = ScopeEntities.OfType<DocumentGroup>().ToList();
                    if (documentGroups.Count > 0)
                    {
                        action = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.DocumentGroupWordCountAction(documentGroups, Session, settings);
                    }

                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Codes:
                    var tags = FolderEntityHelper.ResolveEntities<Tag>(ScopeEntities);
                    if (tags.Count > 0)
                    {
                        // Code-based actions start with an empty FilteredSources list.
                        action = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.TagWordCountAction(tags, Session, settings)
                        { FilteredSources = new List<Source>() };
                    }
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.CodeGroups:
                    var tagGroups = ScopeEntities.OfType<TagGroup>().ToList();
                    if (tagGroups.Count > 0)
                    {
                        action = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.TagGroupWordCountAction(tagGroups, Session, settings)
                        { FilteredSources = new List<Source>() };
                    }
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Quotations:
                    var quotations = ScopeEntities.OfType<Quotation>().ToList();
                    if (quotations.Count > 0)
                    {
                        action = new QuotationWordCountAction(quotations, Session, settings);
                    }
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Memos:
                    var memos = FolderEntityHelper.ResolveEntities<Memo>(ScopeEntities);
                    if (memos.Count > 0)
                    {
                        action = new MemoWordCountAction(memos, Session, settings);
                    }
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.MemoGroups:
                    var memoGroups = ScopeEntities.OfType<MemoGroup>().ToList();
                    if (memoGroups.Count > 0)
                    {
                        action = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.MemoGroupWordCountAction(memoGroups, Session, settings);
                    }
                    break;
                // Folders as a scope kind get no action, so the display is cleared.
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Folders:
                    break;
                default:
                    break;
            }

            return action;
        }

        /// <summary>
        /// Pushes the current drop and trim options and the special characters to the processor,
        /// then recomputes in a work unit.
        /// </summary>
        private void Reload()
        {
            var success = false;
            // Must come before Processor.Reload so that the options are in effect for it.
            Processor.SetWordCountActionProperties(IsDropSpecialCharacters, IsTrimWordEnds, SpecialCharacters);
            UiService.ExecuteWorkTransactionless(true, this.GetExecuteCaption(), workUnit =>
            {
                // The local is set inside the delegate; it is read only within that delegate.
                success = Processor.Reload(workUnit);
                this.Dispatcher.Invoke(() => { UpdateWordCruncherControl(); });

                return success ? WorkUnit.WorkOutcome.Succeeded : WorkUnit.WorkOutcome.SucceededWithWarning;

            });

            // Finishes the step after the work unit has returned.
            CheckProcessFinished();
        }

        /// <summary>
        /// Common end of each step: it computes the visible words, sorts them, updates the flags,
        /// the current sub view, the empty-state text and the status bar.
        /// </summary>
        private void UpdateWordCruncherControl()
        {
            // RecreateWordList is true after a Case step and false after a Filter step. The other
            // steps read whatever value was last set.
            var visibleWords = Processor.ComputeVisibleWords(Settings.RecreateWordList);
            UpdateWeights(visibleWords);

            // Heaviest first, with ties broken alphabetically. Example: a:3, b:3, c:5 becomes c,
            // a, b. This is a deferred LINQ query, so each enumeration below sorts again.
            Words = visibleWords.OrderByDescending(w => w.Weight)
                                  .ThenBy(w => w.Text);
            IsWordDataAvailable = Words.Any();
            // The cloud flag covers the treemap as well, matching ShowTreemap_Execute.
            IsWordCloudDataAvailable = Words.Any() && (CurrentSubControlType == SubControlType.WordCloud ||
                                                       CurrentSubControlType == SubControlType.TreeMap);
            IsWordListDataAvailable = Words.Any() && CurrentSubControlType == SubControlType.WordList;
            // Only the current sub view is updated; the others get Words when the user switches to
            // them.
            CurrentSubControl.Words = Words;
            CurrentSubControl.UpdateWordCruncherControl();
            // UpdateEmptyState runs after IsWordDataAvailable is set, because it returns early
            // when words exist.
            UpdateEmptyState();
            UpdateStatusBar(Words);
        }

        /// <summary>
        /// Clears every sub view, resets the counts and flags, and drops the processor's entities,
        /// so a later Filter or Reload has nothing to work on until the next Execute.
        /// </summary>
        private void FlushWordCruncherControl()
        {
            // A new empty list; every sub view receives this same instance.
            Words = new List<CloudItem>();
            foreach (IWordCruncherSubControl control in ViewModels.Values)
            {
                control.Words = Words;

            }
            IsWordDataAvailable = false;
            IsWordCloudDataAvailable = false;
            IsWordListDataAvailable = false;
            UpdateStatusBar(Words);
            UpdateEmptyState();
            // Each sub view releases its own content, not only the current one.
            FlushSubControls();
            // Clears the entities given to the processor in ProcessWordCount.
            Processor.SetEntities(new List<Entity>());
        }

        /// <summary>
        /// Counts distinct items and sums their weights. Example: weights 3, 2 and 1 give
        /// DistinctWordCount 3, WordCount 6 and WordRatio 0.5.
        /// </summary>
        private void UpdateStatusBar(IEnumerable<CloudItem> words)
        {
            DistinctWordCount = words.Count();
            WordCount = 0;
            foreach (var item in words)
            {
                WordCount += item.Weight;
            }
            // With no words both counts are 0, and the double division 0/0 gives NaN.
            WordRatio = (double)DistinctWordCount / (double)WordCount;
        }

        /// <summary>
        /// Chooses the empty-state explanation: nothing selected, or a selection that produced no
        /// words.
        /// </summary>
        private void UpdateEmptyState()
        {
            if (IsWordDataAvailable)
                return;

            // ScopeEntities is null only before the constructor assigns it.
            if (ScopeEntities == null || !ScopeEntities.Any())
            {
                var writer = new StringWriter();
                writer.WriteLine(string.Empty);
                writer.WriteLine((string)UiStrings.Global__There_are_no_entities_selected_in_the_entities_list.UiString());
                writer.WriteLine(string.Empty);
                writer.WriteLine((string)UiStrings.WordCruncherViewModel__Please_select_some_entities_to_determine_word_data_for.UiString());
                NoWordDataDescription = (UiString)writer.ToString();
            }
            else
            {
                var writer = new StringWriter();
                writer.WriteLine(string.Empty);
                writer.WriteLine((string)UiStrings.WordCruncherControlViewModel__This_can_happen_when_documents_do_not_have_a.UiString());
                writer.WriteLine(string.Empty);
                writer.WriteLine((string)UiStrings.WordCruncherViewModel__Please_select_text_documents_or_PDF_documents_which_contain.UiString());
                NoWordDataDescription = (UiString)writer.ToString();
            }
        }

        /// <summary>
        /// Progress caption of the work unit, chosen by the current view; any unlisted view type
        /// gets the word-cloud caption.
        /// </summary>
        private UiString GetExecuteCaption()
        {
            string subcontrolType = (string)UiString.Empty;
            switch (CurrentSubControlType)
            {
                case SubControlType.WordCloud:
                    subcontrolType = UiStrings.WordCloudProcessor__Determine_Word_Cloud;
                    break;
                case SubControlType.WordList:
                    subcontrolType = UiStrings.WordListProcessor__Determine_Word_List;
                    break;
                case SubControlType.TreeMap:
                    subcontrolType = (string)UiStrings.WordCruncherControlViewModel__Generate_Word_Treemap.UiString();
                    break;
                default:
                    subcontrolType = UiStrings.WordCloudProcessor__Determine_Word_Cloud;
                    break;
            }
            return (UiString)subcontrolType;

        }

        /// <summary>
        /// Title for the current view type, with the scope kind put in front by
        /// CreateScopeClassificationTerm.
        /// </summary>
        private UiString DetermineTitle()
        {
            UiString title = UiString.Empty;
            switch (CurrentSubControlType)
            {
                case SubControlType.WordCloud:
                    title = CreateScopeClassificationTerm(UiStrings.Global__Word_Cloud.UiString());
                    break;
                case SubControlType.WordList:
                    title = CreateScopeClassificationTerm(UiStrings.Global__Word_List.UiString());
                    break;
                case SubControlType.TreeMap:
                    title = CreateScopeClassificationTerm(UiStrings.WordCruncherControlViewModel__Word_Treemap.UiString());
                    break;
                default:
                    title = CreateScopeClassificationTerm(UiStrings.Global__Word_Cloud.UiString());
                    break;
            }
            return title;
        }

        /// <summary>
        /// Example: scope Documents and type "Word Cloud" give "Documents - Word Cloud". Memos,
        /// memo groups and folders have no case here, so the type text is returned alone.
        /// </summary>
        private UiString CreateScopeClassificationTerm(UiString type)
        {
            string scope = (string)UiString.Empty;
            switch (this.CurrentScopeClassification)
            {
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Documents:
                    scope = (string)UiStrings.Global__Documents.UiString();
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.DocumentGroups:
                    scope = (string)UiStrings.Global__Document_Groups.UiString();
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Codes:
                    scope = (string)UiStrings.Global__Codes.UiString();
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.CodeGroups:
                    scope = (string)UiStrings.Global__Code_Groups.UiString();
                    break;
                case RENVETIX.ElsaTia.UI.Services.ScopeClassification.Quotations:
                    scope = (string)UiStrings.Global__Quotations.UiString();
                    break;
            }
            // An empty scope name means the scope kind has no case in the switch above.
            if (string.IsNullOrEmpty(scope))
            {
                return type;
            }
            else
            {
                // The scope name and type are joined with " - ".
                return (UiString)(scope + " - " + (string)type);
            }
        }

        /// <summary>
        /// Default list name when none is saved: the English name of the UI language, limited to
        /// six supported languages, with English as the fallback.
        /// </summary>
        private string MapUILanguage()
        {
            CultureInfo englishCulture = CultureInfo.GetCultureInfo("en");
            // DefaultThreadCurrentUICulture is null unless the application has set it; then
            // English is used.
            CultureInfo desiredLanguage = CultureInfo.DefaultThreadCurrentUICulture ?? englishCulture;

            // Example: a UI culture of "it-IT" has the two-letter name "it", which is not listed,
            // so English is used.
            if (!new[] { "en", "de", "es", "pt", "zh", "fr" }.Contains(desiredLanguage.TwoLetterISOLanguageName))
            {
                desiredLanguage = englishCulture;
            }

            return GetEnglishName(desiredLanguage);
        }

        /// <summary>
        /// Climbs at most one level, from a specific culture to its neutral parent. Example:
        /// "pt-BR" becomes "pt", whose EnglishName is "Portuguese"; a neutral culture such as "de",
        /// whose parent is the invariant culture, stays as it is and gives "German".
        /// </summary>
        private string GetEnglishName(CultureInfo desiredLanguage)
        {
            // Stops at a neutral culture, so the name never becomes the invariant culture's name.
            if (desiredLanguage.Parent != null && desiredLanguage.Parent != CultureInfo.InvariantCulture)
            {
                desiredLanguage = desiredLanguage.Parent;
            }

            return desiredLanguage.EnglishName;
        }

        /// <summary>
        /// Rebuilds the slider scale from the visible weights and notifies the computed properties
        /// that depend on it.
        /// </summary>
        private void UpdateWeights(IEnumerable<CloudItem> filtered)
        {
            // With no words the list {1, 1} keeps the slider's minimum and maximum defined, both
            // at 1.
            List<int> weights = new List<int> { 1, 1 }; // so that the silder has a min and max
            if (filtered.Any())
            {
                // Example: weights 5, 3, 5 and 1 give the distinct values [5, 3, 1], sorted below
                // to [1, 3, 5], so MaxWordWeight is 5.
                weights = filtered.Select(w => w.Weight).Distinct().ToList();
            }

            Weights = weights;
            if (Weights == null)
            {
                Weights = new List<int>();
            }

            // Sorting is required, because MaxWordWeight takes the last element.
            Weights.Sort();

            // MinWordWeight, MaxWordWeight and TickFrequency are computed CLR properties, so
            // bindings learn of changes only through these explicit notifications.
            OnPropertyChanged(nameof(Words));
            OnPropertyChanged(nameof(MinWordWeight));
            OnPropertyChanged(nameof(MaxWordWeight));
            OnPropertyChanged(nameof(TickFrequency));
        }

        /// <summary>
        /// Each of the three sub views releases its content.
        /// </summary>
        private void FlushSubControls()
        {
            foreach (IWordCruncherSubControl control in ViewModels.Values)
            {
                control.FlushWordCruncherControl();
            }
        }

        #region Process State Machine
        /// <summary>
        /// Priority of queued steps. A queued Reload is never replaced. A queued Case gives way
        /// only to Reload. A queued Execute is not replaced by Filter or Case. Otherwise the
        /// newest request wins.
        /// </summary>
        private void SetNextProcessing(ProcessingType processing)
        {
            // Examples: pending Execute with a new Filter keeps Execute; pending Case with a new
            // Reload becomes Reload; pending Filter with a new Case becomes Case; pending Filter
            // with a new Filter stays Filter.
            if (NextProcessingType == ProcessingType.Execute &&
                (processing == ProcessingType.Filter || processing == ProcessingType.Case))
            {
                return;
            }
            // Reload recomputes through the processor, so nothing queued after it replaces it.
            if(NextProcessingType == ProcessingType.Reload)
            {
                return;
            }

            // A pending Case is kept against a new Filter, Case or Execute.
            if (NextProcessingType == ProcessingType.Case)
            {
                if (processing == ProcessingType.Reload)
                {
                    NextProcessingType = processing;
                    return;
                }

                return;
            }

            // Reached when nothing is pending, when a Filter is pending, or when an Execute is
            // pending and the new request is Execute or Reload.
            NextProcessingType = processing;
        }
        #endregion

        /// <summary>
        /// Only the list view uses the scope kind, so only that view is told.
        /// </summary>
        private void SetClassificationToSubControls()
        {
            if (ViewModels.ContainsKey(SubControlType.WordList))
            {
                WordListViewModel model = ViewModels[SubControlType.WordList] as WordListViewModel;
                if (model != null)
                {
                    model.CurrentScopeClassification = CurrentScopeClassification;
                }
            }
        }
        #endregion

        #region HelpFile
        /// <summary>
        /// Help topic of the current sub view.
        /// </summary>
        public string GetHelpTopic()
        {
            return CurrentSubControl.GetHelpTopic();
        }

        #endregion

        #region ...ctors
        /// <summary>
        /// Builds the three sub views, restores the last view type, applies the saved settings and
        /// sets up the commands, the word lists and the part-of-speech menu. The steps depend on
        /// each other, so their order is significant.
        /// </summary>
        public WordCruncherControlViewModel(ScopeClassification classification, List<Entity> entities, ProjectUiSession session, IUiService service, ScopeListControlViewModel scope)
        {
            Session = session;
            UiService = service;
            ScopeEntities = new List<Entity>(entities);
            this.Title = DetermineTitle();
            CurrentScopeClassification = classification;
            // One processor, shared with each sub view created below.
            Processor = new WordCrunchingProcessor(Session.ApplicationSession);
            // Must be filled before CurrentSubControlType is first set, because its change
            // callback reads from this dictionary.
            ViewModels = new Dictionary<SubControlType, IWordCruncherSubControl>();
            IWordCruncherSubControl model = new WordCloudViewModel(session, service, Processor);
            ViewModels[SubControlType.WordCloud] = model;
            model = new WordListViewModel(session, service, Processor);
            ViewModels[SubControlType.WordList] = model;
            ViewModels[SubControlType.TreeMap] = new WordTreemapViewModel(session, service, Processor);
            // The saved view type is used only when an application session exists and holds the
            // setting; otherwise the cloud view is used.
            var appSession = Session.ApplicationUiSession;
            if (appSession == null)
            {
                CurrentSubControlType = SubControlType.WordCloud;
            }
            else if (appSession.HasSetting(CurrentSubTypeSetting))
            {
                // The stored int is cast back to the enum. Setting it triggers
                // SubControlType_Changed, which writes the same value back.
                int subTypeId = appSession.GetSetting(CurrentSubTypeSetting);
                CurrentSubControlType = (SubControlType)subTypeId;
            }
            else
            {
                CurrentSubControlType = SubControlType.WordCloud;
            }

            // The three radio flags follow from the restored type, so exactly one is true.
            IsCloudChecked = CurrentSubControlType == SubControlType.WordCloud;
            IsListChecked = CurrentSubControlType == SubControlType.WordList;
            IsTreemapChecked = CurrentSubControlType == SubControlType.TreeMap;

            // At this point model holds the list view, so the details and percent flags are
            // applied to it. This also sets Settings, which SetupStopAndGoLists needs.
            SetProperties(model);
            // Must come before SetupPOS, whose menu items use FilterPartOfSpeechCommand.
            CreateCommands();
            // Reads Settings for the saved list name and filter mode, and passes the lists to the
            // sub views created above.
            SetupStopAndGoLists();
            // Builds the part-of-speech menu after the commands exist.
            SetupPOS();

            // Both data flags start false until the first count, overriding their default of true.
            IsWordCloudDataAvailable = false;
            IsWordListDataAvailable = false;

            UpdateEmptyState();
        }

        /// <summary>
        /// Connects each bindable command to its handler. It runs once, from the constructor.
        /// </summary>
        private void CreateCommands()
        {
            ShowCloudCommand = new GenericCommand(ShowCloud_Execute);
            ShowListCommand = new GenericCommand(ShowList_Execute);
            ShowTreemapCommand = new GenericCommand(ShowTreemap_Execute);
            SaveContentCommand = new GenericCommand(SaveContent_Execute);
            ReloadWordsCommand = new GenericCommand(ReloadWords_Execute);
            EditWordListCommand = new GenericCommand(EditWordList_Execute);
            ShowHideScopeCommand = new GenericCommand(ShowHideScope_Excecute);
            ShowDetailsCommand = new GenericCommand(ShowDetails_Execute);
            ShowPercentCommand = new GenericCommand(ShowPercent_Execute);
            IgnoreCaseCommand = new GenericCommand(IgnoreCase_Excecute);
            ShowLemmaCommand = new GenericCommand(ShowLemma_Excecute);
            ShowAllWordsCommand = new GenericCommand(ShowAllWords_Excecute);
            ShowStopListWordsCommand = new GenericCommand(ShowStopListWords_Excecute);
            ShowGoListWordsCommand = new GenericCommand(ShowGoWords_Excecute);
            StopOrGolListSelectionChangedCommand = new GenericCommand(SelectedStopOrGoListChanged);
            ExcludeSingleCharacterWordsCommand = new GenericCommand(ExcludeSingleCharacterWords_Execute);
            ExcludeNumbersCommand = new GenericCommand(ExcludeNumbers_Execute);
            ExcludeHyphensCommand = new GenericCommand(ExcludeHyphens_Execute);
            ExcludeUnderscoresCommand = new GenericCommand(ExcludeUnderscores_Execute);
            DropSpecialCharactersCommand = new GenericCommand(DropSpecialCharacters_Execute);
            TrimWordEndsCommand = new GenericCommand(TrimWordEnds_Execute);
            // The only command with a parameter: the PartsOfSpeechViewModel of the clicked menu
            // row.
            FilterPartOfSpeechCommand = new GenericCommand<object>(FilterPartOfSpeech_Execute);
        }

        /// <summary>
        /// Takes the processor's settings object and copies the saved options into the bindable
        /// flags, so the toggles show the stored state.
        /// </summary>
        private void SetProperties(IWordCruncherSubControl viewModel)
        {
            // The same object is used by the processor, so later changes through Settings reach it
            // directly.
            Settings = Processor.WordCruncherSettings;
            IsIgnoreCaseChecked = Settings.IgnoreCase;
            IsLemmaChecked = Settings.UseLemma;
            IsExcludeNumbersChecked = Settings.ExcludeNumbers;
            IsExcludeSingleCharacterWordsChecked = Settings.ExcludeSingleCharacterWords;
            IsExcludeHyphensChecked = Settings.ExcludeHyphens;
            IsExcludeUnderscoresChecked = Settings.ExcludeUnderscores;
            IsDropSpecialCharacters = Settings.DropSpecialCharacters;
            IsTrimWordEnds = Settings.TrimWordEnds;
            SpecialCharacters = Settings.SpecialCharacters;

            IsShowDetailsChecked = Settings.ShowDetails;
            IsShowPercentChecked = Settings.ShowPercent;

            // Only the list view has details and percent columns.
            if (viewModel is WordListViewModel listviewModel)
            {
                listviewModel.ShowDetails(IsShowDetailsChecked);
                listviewModel.ShowPercent(IsShowPercentChecked);
            }
        }

        /// <summary>
        /// Sets the initial pane widths once TotalWidth is known. A stored scope width below 1
        /// counts as unset and is replaced by 20% of the total.
        /// </summary>
        internal void SetupControlWidth()
        {
            ShowScopeLists = Settings.ShowScopeList;

            // relative width
            if (Settings.ScopeListWidth < 1.0) // make sure it is a valid value
            {
                // set the width to the default value of 20 %
                if (ShowScopeLists)
                {
                    // Example: total 1000 gives a scope pane of 200 and a word view of 800, and
                    // 200 is remembered for restoring.
                    ScopeListWidth = TotalWidth * 0.2;
                    WordCruncherWidth = TotalWidth - ScopeListWidth;
                    this.LastScopeListWidth = ScopeListWidth;
                }
                else
                {
                    ScopeListWidth = 0;
                    WordCruncherWidth = TotalWidth;
                    this.LastScopeListWidth = TotalWidth * 0.2;
                }
            }
            else
            {
                // A stored width of at least 1 is used as an absolute width.
                this.LastScopeListWidth = Settings.ScopeListWidth;
                if (ShowScopeLists)
                {
                    ScopeListWidth = LastScopeListWidth;
                    WordCruncherWidth = TotalWidth - ScopeListWidth;
                }
                else
                {
                    ScopeListWidth = 0;
                    WordCruncherWidth = TotalWidth;
                }
            }
        }

        #endregion

        #region SpecialCharactersChanged
        /// <summary>
        /// Stores the characters in the property and in Settings without starting any step; they
        /// take effect on the next Reload.
        /// </summary>
        public void SpecialCharactersChanged(string text)
        {
            SpecialCharacters = text;
            // Keeps Settings in step so that the value persists with the other options.
            Settings.SpecialCharacters = SpecialCharacters;
        }
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Used only for the computed CLR properties; the dependency properties notify through
        /// WPF's own mechanism.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        virtual internal void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
