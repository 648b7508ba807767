/*
 * Drives an opinion-mining panel: it takes the entities selected in a scope list, runs an
 * OpinionMiningProcessor over them inside a cancellable UI work unit, and turns each result into
 * an OpinionMiningViewModel for the positive or negative column. Each opinion carries affections
 * (adverbs or adjectives) with their text matches, a significance share and a small bar chart.
 * Selecting an opinion builds match lists through ShowMatches, and picking one of those fills the
 * embedded quotation reader through MatchesSelected. Suggested codings from the reader are offered
 * as menu items whose commands apply or unlink codes. The UpdateInProcess flag and the finally
 * block keep the flag, the empty-state texts and the columns consistent after every run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Properties;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using AppSettings = RENVETIX.ElsaTia.ApplicationModules.Tools.Properties.Settings;
using Affection = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices.Affection;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// View model bound by the opinion-mining control; it implements IQuotationReaderUserInterface
    /// and IMatchesParent so the quotation reader and the match view models can call back into it,
    /// for example through EditComment, ShowMatches and MatchesSelected.
    /// </summary>
    public class OpinionMiningControlViewModel : DependencyObject, INotifyPropertyChanged, IQuotationReaderUserInterface, IMatchesParent
    {
        /// <summary>
        /// Project session and UI service handed in by the constructor; they are reused for the
        /// processor, the quotation reader, comment editing, PDF loading and the model manager.
        /// </summary>
        internal ProjectUiSession Session;
        internal IUiService       UiService;

        /// <summary>
        /// Entities and scope currently analysed; the constructor sets them first and
        /// EntitiesSelectionChanged replaces them, and UpdateOpinionMinings reads them at the start
        /// of every run.
        /// </summary>
        protected IReadOnlyCollection<Entity> ScopeEntities;
        protected ScopeClassification CurrentScopeClassification;

        private List<OpinionMiningViewModel> SelectedOpinionMiningViewModels;
        /// <summary>
        /// Re-entrancy guard for UpdateOpinionMinings; it is set for the whole run and cleared in
        /// the finally block, so a call made while it is true returns at once without touching the
        /// lists.
        /// </summary>
        private bool UpdateInProcess;

        #region Dependency Properties

        /// <summary>
        /// Column widths for the two sentiment columns, stored as the width passed to the SetWidth
        /// methods minus 40 and copied onto each item as it is added.
        /// </summary>
        public static readonly DependencyProperty LeftColumnWidthProperty  = DependencyProperty.Register("LeftColumnWidth", typeof(double), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0.0));
        public static readonly DependencyProperty RightColumnWidthProperty = DependencyProperty.Register("RightColumnWidth", typeof(double), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0.0));

        public double LeftColumnWidth
        {
            get { return (double)GetValue(LeftColumnWidthProperty); }
            set { SetValue(LeftColumnWidthProperty, value); }
        }

        public double RightColumnWidth
        {
            get { return (double)GetValue(RightColumnWidthProperty); }
            set { SetValue(RightColumnWidthProperty, value); }
        }

        /// <summary>
        /// Match lists shown for the opinion picked in a column; ShowMatches builds it and
        /// ClearQuotationReader resets it to an empty list rather than null.
        /// </summary>
        public static readonly DependencyProperty SelectedOpinionProperty =
            DependencyProperty.Register(nameof(MatchesForSelectedOpinion), typeof(List<IMatchesViewModel>), typeof(OpinionMiningControlViewModel), new PropertyMetadata(null));

        public List<IMatchesViewModel> MatchesForSelectedOpinion
        {
            get => (List<IMatchesViewModel>)GetValue(SelectedOpinionProperty);
            set => SetValue(SelectedOpinionProperty, value);
        }

        /// <summary>
        /// True only when the quotation reader holds at least one location context; MatchesSelected
        /// sets it and ClearOpinionMiningLists resets it to false.
        /// </summary>
        public static readonly DependencyProperty ReaderShowsContentProperty =
            DependencyProperty.Register(nameof(ReaderShowsContent), typeof(bool), typeof(OpinionMiningControlViewModel), new PropertyMetadata(false));

        public bool ReaderShowsContent
        {
            get => (bool)GetValue(ReaderShowsContentProperty);
            set => SetValue(ReaderShowsContentProperty, value);
        }

        /// <summary>
        /// Positive column; UpdateOpinionMinings replaces the collection instance when it sorts, so
        /// bindings must follow the property rather than hold the old collection.
        /// </summary>
        public static readonly DependencyProperty PositiveOpinionMiningModelsProperty =
            DependencyProperty.Register(nameof(PositiveOpinionMiningModels), typeof(ObservableCollection<OpinionMiningViewModel>), typeof(OpinionMiningControlViewModel), new PropertyMetadata(null));

        public ObservableCollection<OpinionMiningViewModel> PositiveOpinionMiningModels
        {
            get => (ObservableCollection<OpinionMiningViewModel>)GetValue(PositiveOpinionMiningModelsProperty);
            set => SetValue(PositiveOpinionMiningModelsProperty, value);
        }

        /// <summary>
        /// Starts as true, is set to false by every clear, and is only set back to true when a run
        /// that produced results finds neither positive nor negative opinions.
        /// </summary>
        public static readonly DependencyProperty NoNoMatchesAvailableMatchesAvailableProperty =
            DependencyProperty.Register(nameof(NoMatchesAvailable), typeof(bool), typeof(OpinionMiningControlViewModel), new PropertyMetadata(true));

        public bool NoMatchesAvailable
        {
            get => (bool)GetValue(NoNoMatchesAvailableMatchesAvailableProperty);
            set => SetValue(NoNoMatchesAvailableMatchesAvailableProperty, value);
        }

        /// <summary>
        /// Count of real positive opinions, taken before the shorter column is padded with empty
        /// items, so padding never raises it.
        /// </summary>
        public static readonly DependencyProperty PositiveOpinionsCountProperty =
            DependencyProperty.Register(nameof(PositiveOpinionsCount), typeof(int), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0));

        public int PositiveOpinionsCount
        {
            get => (int)GetValue(PositiveOpinionsCountProperty);
            set => SetValue(PositiveOpinionsCountProperty, value);
        }

        public static readonly DependencyProperty NegativeOpinionMiningModelsProperty =
            DependencyProperty.Register(nameof(NegativeOpinionMiningModels), typeof(ObservableCollection<OpinionMiningViewModel>), typeof(OpinionMiningControlViewModel), new PropertyMetadata(null));

        public ObservableCollection<OpinionMiningViewModel> NegativeOpinionMiningModels
        {
            get => (ObservableCollection<OpinionMiningViewModel>)GetValue(NegativeOpinionMiningModelsProperty);
            set => SetValue(NegativeOpinionMiningModelsProperty, value);
        }

        public static readonly DependencyProperty NegativeOpinionsCountProperty =
            DependencyProperty.Register(nameof(NegativeOpinionsCount), typeof(int), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0));

        public int NegativeOpinionsCount
        {
            get => (int)GetValue(NegativeOpinionsCountProperty);
            set => SetValue(NegativeOpinionsCountProperty, value);
        }

        /// <summary>
        /// Cleared together with the other lists, but this method does not fill it.
        /// </summary>
        public static readonly DependencyProperty OpinionMiningViewModelsProperty =
            DependencyProperty.Register(nameof(OpinionMiningViewModels), typeof(ObservableCollection<OpinionMiningViewModel>), typeof(OpinionMiningControlViewModel), new PropertyMetadata(null));

        public ObservableCollection<OpinionMiningViewModel> OpinionMiningViewModels
        {
            get => (ObservableCollection<OpinionMiningViewModel>)GetValue(OpinionMiningViewModelsProperty);
            set => SetValue(OpinionMiningViewModelsProperty, value);
        }

        public static readonly DependencyProperty OpinionMiningResultsCountProperty =
            DependencyProperty.Register(nameof(OpinionMiningResultsCount), typeof(int), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0));

        public int OpinionMiningResultsCount
        {
            get => (int)GetValue(OpinionMiningResultsCountProperty);
            set => SetValue(OpinionMiningResultsCountProperty, value);
        }

        /// <summary>
        /// Row count of the taller column after a run; both columns are padded to this length so
        /// rows line up side by side.
        /// </summary>
        public static readonly DependencyProperty MaxNumberOfElementsProperty =
            DependencyProperty.Register(nameof(MaxNumberOfElements), typeof(int), typeof(OpinionMiningControlViewModel), new PropertyMetadata(0));

        public int MaxNumberOfElements
        {
            get => (int)GetValue(MaxNumberOfElementsProperty);
            set => SetValue(MaxNumberOfElementsProperty, value);
        }

        #endregion

        /// <summary>
        /// The reader is created and the commands are set up before the three collections exist, so
        /// nothing in these two calls may touch the column lists; ClearOpinionMiningLists needs
        /// both the reader and the collections and is first reached from UpdateOpinionMinings.
        /// </summary>
        public OpinionMiningControlViewModel(ScopeClassification classification, IReadOnlyCollection<Entity> entities, ProjectUiSession session, IUiService service)
        {
            Session = session;
            UiService = service;

            ScopeEntities = entities;
            CurrentScopeClassification = classification;

            InitializeQuotationReader();
            CreateCommands();

            OpinionMiningViewModels = new ObservableCollection<OpinionMiningViewModel>();
            PositiveOpinionMiningModels = new ObservableCollection<OpinionMiningViewModel>();
            NegativeOpinionMiningModels = new ObservableCollection<OpinionMiningViewModel>();

            SelectedOpinionMiningViewModels = new List<OpinionMiningViewModel>();
        }

        /// <summary>
        /// Sets the left column width and pushes it onto every positive item already present; items
        /// added later take LeftColumnWidth at creation. For example, a width of 400 gives 360 on
        /// each item.
        /// </summary>
        public void SetWidthInViewModelsInLeftColumn(double width)
        {
            LeftColumnWidth = width - 40;
            foreach (var opinionMining in PositiveOpinionMiningModels)
            {
                opinionMining.Width = LeftColumnWidth;
            }
        }

        /// <summary>
        /// Same as the left column but for the negative items and RightColumnWidth, again
        /// subtracting 40 from the width passed in.
        /// </summary>
        public void SetWidthInViewModelsInRightColumn(double width)
        {
            RightColumnWidth = width - 40;
            foreach (var opinionMining in NegativeOpinionMiningModels)
            {
                opinionMining.Width = RightColumnWidth;
            }
        }

        /// <summary>
        /// Builds the embedded quotation reader as a result list, with its margin, comment and
        /// item-size settings mapped to the three opinion-mining entries of the application
        /// settings so they persist separately from other readers.
        /// </summary>
        private void InitializeQuotationReader()
        {
            var settingsMapper = new QuotationReaderSettingsMapper(AppSettings.Default, nameof(AppSettings.OpinionMiningQuotationReaderMargin), nameof(AppSettings.OpinionMiningQuotationReaderComment), nameof(AppSettings.OpinionMiningQuotationReaderItemSize));
            OpinionMiningQuotationReaderViewModel = new QuotationReaderViewModel(this, Session, UiService, settingsMapper, true, true, false, false) { IsResultList = true };
            // Unresolved contexts are shown and no acting principal is set on the reader's list.
            OpinionMiningQuotationReaderViewModel.ListViewModel.ShowUnresolvedContext = true;
            OpinionMiningQuotationReaderViewModel.ListViewModel.ActingPrincipal = null;
        }

        /// <summary>
        /// Apply and unlink take a code name as parameter; an empty name has its own meaning in
        /// each handler.
        /// </summary>
        private void CreateCommands()
        {
            ApplyCodesCommand = new GenericCommand<string>(ApplyCodes_Execute);
            UnlinkCodesCommand = new GenericCommand<string>(UnlinkCodes_Execute);
            ManageModelsCommand = new GenericCommand(ManageModels_Execute);
        }

        public void Close()
        {
        }

        /// <summary>
        /// Called back by the quotation reader to open the comment editor for the given entity with
        /// this view model's session and UI service.
        /// </summary>
        public void EditComment(Entity entity)
        {
            CommentaryControl.EditComment(entity, Session, UiService, true);
        }

        /// <summary>
        /// Must be paired with DeRegisterEvents on the same scope list; otherwise the scope list
        /// keeps this view model reachable and selection changes keep triggering analyses.
        /// </summary>
        internal void RegisterEvents(ScopeListControlViewModel scopeControlViewModel)
        {
            scopeControlViewModel.SelectionChanged += EntitiesSelectionChanged;
        }

        internal void DeRegisterEvents(ScopeListControlViewModel scopeControlViewModel)
        {
            scopeControlViewModel.SelectionChanged -= EntitiesSelectionChanged;
        }

        /// <summary>
        /// Stores the new selection and scope before calling UpdateOpinionMinings, because the
        /// update reads both fields rather than taking parameters.
        /// </summary>
        private void EntitiesSelectionChanged(ScopeClassification scope, List<Entity> selectedEntities)
        {
            ScopeEntities = selectedEntities;
            CurrentScopeClassification = scope;

            UpdateOpinionMinings();
        }

        ///////////////////////////////
        /// Opinion mining
        //////////////////////////////

        public void UpdateOpinionMinings()
        {
            // Any call made while a run is in progress is dropped, not queued, so a selection
            // change during a run is not analysed until the next update.
            if (UpdateInProcess) return;

            try
            {
                bool ShowAbsoluteValues = false;

                // The flag is raised inside the try so the finally block always lowers it,
                // including on the early returns below and when an exception propagates.
                UpdateInProcess = true;

                // Clearing first means every early return below leaves empty columns, and the
                // finally block then shows the matching empty state.
                ClearOpinionMiningLists();

                var session = Session;
                var scope = CurrentScopeClassification;

                // With no entity selected there is nothing to analyse; the finally block shows the
                // hint to select an item on the left.
                if (ScopeEntities == null || ScopeEntities.Count == 0)
                {
                    return;
                }

                // Folder entities are resolved to the entities they contain before processing, so
                // the processor only sees the resolved collection.
                IReadOnlyCollection<Entity> resolvedEntities = FolderEntityHelper.ResolveEntities<Entity>(ScopeEntities);
                var processor = new OpinionMiningProcessor(session, scope, resolvedEntities);

                IReadOnlyCollection<OpinionMiningResult> results = null;

                // The processor runs inside a transactionless work unit with cancel and progress
                // enabled; results is assigned only inside the callback, so it stays null if the
                // callback never completes its assignment.
                UiService.ExecuteWorkTransactionless(true, UiStrings.OpinionMiningControlViewModel__Determine_Opinion_Mining.UiString(), wu =>
                {
                    wu.AsyncClient.IsCancelEnabled = true;
                    wu.AsyncClient.IsProgressVisible = true;
                    results = processor.Process(wu);
                    return WorkUnit.WorkOutcome.Committed;
                }
                );

                // A cancelled run discards whatever the processor returned and clears the lists
                // again, so a partial result is never shown.
                if (processor.Canceled)
                {
                    ClearOpinionMiningLists();
                    OpinionMiningResultsCount = 0;
                    return;
                }
                if (results == null)
                {
                    ClearOpinionMiningLists();
                    OpinionMiningResultsCount = 0;
                    return;
                }

                if (results.Any())
                {
                    // Assigns each result's Significance as its share of all matches before any
                    // view model is built, so the sorting below can use it.
                    int sigNumber = CalculateSignificance(results.ToList());

                    var opinions = new ObservableCollection<OpinionMiningViewModel>();

                    // Maps a document Guid to the source, quotation, container range and survey
                    // text for that document; matches are only turned into MatchViewModels through
                    // this map.
                    var quotationDictionary = processor.OpinionMiningParameter;

                    // Without this map no match can be resolved, so the run stops here with
                    // cleared columns and the finally block decides the empty state.
                    if (quotationDictionary == null || quotationDictionary.Count == 0)
                        return;


                    // For each result: build the opinion item, attach its affections with resolved
                    // matches, colour and place it by sentiment, then count its matches and build
                    // its bar chart.
                    foreach (var result in results)
                    {
                        //create the parent opinion element
                        var parentViewModelItem = new OpinionMiningViewModel(result, this)
                        {
                            ShowAbsoluteValues = ShowAbsoluteValues
                        };

                        foreach (var affection in result.Affections)
                        {
                            // The affection takes the brush of its parent opinion's sentiment,
                            // because GetFontColorBasedOnSentiment only reads the parent's
                            // SentimentOfWord.
                            var affectionVM = new AffectionViewModel(affection.Ad)
                            {
                                FontColor = GetFontColorBasedOnSentiment(parentViewModelItem)
                            };

                            //add matches
                            foreach (var match in affection.Matches)
                            {
                                // A match whose document cannot be found, either an empty Guid or
                                // one missing from the map, is skipped silently; its affection is
                                // still added, possibly with zero matches.
                                Guid documentGuid = GetDocumentGuid(match);
                                if (documentGuid != Guid.Empty && quotationDictionary.ContainsKey(documentGuid))
                                {
                                    var quotationObjects = quotationDictionary[documentGuid];

                                    // Each match view model carries the document's source,
                                    // quotation, container range and survey text, so the reader
                                    // and location code can later place the match inside its
                                    // container.
                                    var matchViewModel = new MatchViewModel(quotationObjects.Source, quotationObjects.Quotation, quotationObjects.ContainerRange, match, quotationObjects.SurveyText);
                                    affectionVM.Matches.Add(matchViewModel);
                                }
                            }
                            parentViewModelItem.Affections.Add(affectionVM);
                        }

                        // Affections are reordered by match count descending and then
                        // alphabetically, so an affection with 4 matches comes before ones with 2,
                        // and ties are ordered by word.
                        parentViewModelItem.Affections = new ObservableCollection<AffectionViewModel>(
                            parentViewModelItem.Affections.OrderByDescending(a => a.Matches.Count).ThenBy(a => a.AdverbOrAdjective));

                        parentViewModelItem.FontColor = GetFontColorBasedOnSentiment(parentViewModelItem);

                        // An opinion whose sentiment is neither Positive nor Negative still gets a
                        // chart built below but is added to neither column.
                        if (parentViewModelItem.SentimentOfWord == Sentiment.Positive)
                        {
                            parentViewModelItem.Width = LeftColumnWidth;
                            PositiveOpinionMiningModels.Add(parentViewModelItem);
                        }
                        else if (parentViewModelItem.SentimentOfWord == Sentiment.Negative)
                        {
                            parentViewModelItem.Width = RightColumnWidth;
                            NegativeOpinionMiningModels.Add(parentViewModelItem);
                        }

                        // The count uses only the resolved matches in the affection view models,
                        // not the raw matches of the result.
                        int nrOfMatchesOverall = GetNumberOfMatches(parentViewModelItem.Affections);
                        parentViewModelItem.NumberOfMatches = nrOfMatchesOverall;

                        // Five bars matches the five left offsets in BuildBarChartRepresentation,
                        // which keeps the offset index in range.
                        int NrOfBars = 5;
                        BuildBarChartRepresentation(parentViewModelItem, NrOfBars);
                    }

                    //resort again
                    PositiveOpinionMiningModels = new ObservableCollection<OpinionMiningViewModel>(PositiveOpinionMiningModels.OrderByDescending(x => x.Significance)
                        .ThenBy(x => x.Word));
                    NegativeOpinionMiningModels = new ObservableCollection<OpinionMiningViewModel>(NegativeOpinionMiningModels.OrderByDescending(x => x.Significance)
                        .ThenBy(x => x.Word));

                    // Counts are read after sorting but before padding, so they reflect real
                    // opinions only.
                    PositiveOpinionsCount = PositiveOpinionMiningModels.Count;
                    NegativeOpinionsCount = NegativeOpinionMiningModels.Count;

                    // True only when both columns came out empty, for example when every result
                    // had a sentiment other than Positive or Negative.
                    NoMatchesAvailable = PositiveOpinionsCount == 0 && NegativeOpinionsCount == 0;

                    // Pads the shorter column with empty OpinionMiningViewModels up to the taller
                    // one's length. For example, 3 positive and 1 negative give
                    // MaxNumberOfElements 3 and two empty items added to the negative column.
                    if (PositiveOpinionMiningModels.Count() == NegativeOpinionMiningModels.Count())
                    {
                        MaxNumberOfElements = PositiveOpinionMiningModels.Count();
                    }
                    else if (PositiveOpinionMiningModels.Count() > NegativeOpinionMiningModels.Count())
                    {
                        MaxNumberOfElements = PositiveOpinionMiningModels.Count();
                        for (int i = NegativeOpinionMiningModels.Count(); i < PositiveOpinionMiningModels.Count(); i++)
                        {
                            NegativeOpinionMiningModels.Add(new OpinionMiningViewModel());
                        }
                    }
                    else
                    {
                        MaxNumberOfElements = NegativeOpinionMiningModels.Count();
                        for (int i = PositiveOpinionMiningModels.Count(); i < NegativeOpinionMiningModels.Count(); i++)
                        {
                            PositiveOpinionMiningModels.Add(new OpinionMiningViewModel());
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the empty-state title
                // and description always match the final column contents.
                ShowEmptyState();
                UpdateInProcess = false;
            }
        }

        /// <summary>
        /// The document Guid is read two container levels above the match; a missing container at
        /// either level yields Guid.Empty, which the caller treats as unresolvable.
        /// </summary>
        private Guid GetDocumentGuid(TextMatch match)
        {
            var parentContainer = match.ParentContainer;
            parentContainer = parentContainer?.ParentContainer;
            return parentContainer?.DocumentGuid ?? Guid.Empty;
        }

        /// <summary>
        /// Sums the match counts of all affections of one opinion; an opinion with affections
        /// holding 3, 0 and 2 matches yields 5.
        /// </summary>
        private int GetNumberOfMatches(ObservableCollection<AffectionViewModel> affections)
        {
            int nrOfMatchesOverall = 0;
            foreach (AffectionViewModel affection in affections)
            {
                nrOfMatchesOverall += affection.Matches.Count;
            }
            return nrOfMatchesOverall;
        }

        /// <summary>
        /// First sums every match of every result, then sets each result's Significance to its own
        /// match total divided by that sum, and returns the sum. With two results holding 3 and 1
        /// matches the sum is 4, giving 0.75 and 0.25.
        /// </summary>
        private int CalculateSignificance(List<OpinionMiningResult> results)
        {
            int matches = 0;
            foreach (OpinionMiningResult omResult in results)
            {
                foreach (Affection affection in omResult.Affections)
                {
                    matches += affection.Matches.Count;
                }
            }
            foreach (OpinionMiningResult omResult in results)
            {
                int overallMatches = 0;
                foreach (Affection affection in omResult.Affections)
                {
                    overallMatches += affection.Matches.Count;
                }
                // The division is done in float, so if all results together have zero matches each
                // Significance becomes NaN (0 divided by 0) and no exception is thrown.
                omResult.Significance = Convert.ToSingle(overallMatches) / Convert.ToSingle(matches);
            }

            return matches;
        }

        /// <summary>
        /// Only Positive gets the positive brush; every other sentiment falls to the negative
        /// brush. If the resource is missing or not a SolidColorBrush, the result is null.
        /// </summary>
        private SolidColorBrush GetFontColorBasedOnSentiment(OpinionMiningViewModel opinionMiningViewModel)
        {
            if (opinionMiningViewModel.SentimentOfWord == Sentiment.Positive)
            {
                return Application.Current.TryFindResource("OpinionMiningPositiveBarColor.Foreground") as SolidColorBrush;
            }
            else
            {
                return Application.Current.TryFindResource("OpinionMiningNegativeBarColor.Foreground") as SolidColorBrush;
            }
        }

        private bool GetOrientationBasedOnSentiment(OpinionMiningViewModel opinionMiningViewModel)
        {
            return false;
        }



        /// <summary>
        /// Builds a chart of at most nrOfBars bars, one per distinct affection word, ordered by
        /// percentage share with the largest first, and stores it on the opinion item. Bar heights
        /// and top margins are computed so the bars share a common baseline.
        /// </summary>
        private void BuildBarChartRepresentation(OpinionMiningViewModel opinionMiningViewModel, int nrOfBars)
        {
            var barChartViewModel = new BarChartViewModel();

            // Must run on a non-empty Affections collection, since CalculateMaxNumberOfMatches
            // calls First on the grouped map.
            opinionMiningViewModel.MaxNumberOfMatchesInAffection = CalculateMaxNumberOfMatches(opinionMiningViewModel);

            //calculate percentages
            var map = new Dictionary<string, int>();
            // Fills the map with each affection word's rounded percentage of the opinion's
            // matches; the ordering below is built from these values.
            ComputePercentageValuesOfAffections(map, opinionMiningViewModel);

            //build visual elements and store them in the view model
            int count = 0;
            int topValue = 0;

            //order by largest value first
            var ordered = (from entry in map
                           orderby entry.Value descending
                           select entry)
                          .ToDictionary(x => x.Key, x => x.Value);

            // Left offsets for the bar slots in order; the count guard below never indexes past
            // the fifth entry as long as nrOfBars is at most five.
            var marginToTheLeft = new List<int>() { -181, -93, -5, 83, 159 };

            // In absolute mode a bar's height is 0.9 times its percentage, so 50 percent gives 45
            // and a top margin of 10 + (90 - 45) = 55; topValue tracks the largest percentage, and
            // the axis is labelled 0 to 100 percent.
            if (opinionMiningViewModel.ShowAbsoluteValues)
            {
                foreach (var entry in ordered)
                {
                    if (entry.Value > topValue) topValue = entry.Value;
                    if (count < nrOfBars)
                    {
                        var barModel = new BarViewModel(entry.Value, entry.Key, opinionMiningViewModel.FontColor);
                        barModel.Height = 0.9 * Convert.ToDouble(entry.Value);
                        barModel.Margin = new Thickness(10, 10 + (90 - barModel.Height), 0, 70);
                        barModel.GridMargin = new Thickness(marginToTheLeft[count], 0, 0, 0);

                        barChartViewModel.BarCollection.Add(barModel);
                        count++;
                    }
                }
                barChartViewModel.MaximalValueInPercent = Convert.ToString(100) + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("%");
                barChartViewModel.MinimumValueInPercent = Convert.ToString(0) + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("%");
            }
            else
            {
                // In relative mode the largest percentage fills the full height: with shares 50,
                // 30 and 20, max is 50 and the heights are 0.9*50*2 = 90, 54 and 36, with top
                // margins 10, 46 and 64. The axis label then shows 50 percent rather than 100.
                int max = CalculateMax(ordered);
                foreach (var entry in ordered)
                {
                    if (count < nrOfBars)
                    {
                        var barModel = new BarViewModel(entry.Value, entry.Key, opinionMiningViewModel.FontColor);
                        barModel.Height = 0.9 * Convert.ToDouble(entry.Value) * (100 / Convert.ToDouble(max));
                        barModel.Margin = new Thickness(10, 100 - barModel.Height, 0, 70);
                        barModel.GridMargin = new Thickness(marginToTheLeft[count], 0, 0, 0);

                        barChartViewModel.BarCollection.Add(barModel);
                        count++;
                    }
                }
                barChartViewModel.MaximalValueInPercent = Convert.ToString(max) + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("%");
                barChartViewModel.MinimumValueInPercent = Convert.ToString(0) + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("%");
            }

            barChartViewModel.OrientationInverted = GetOrientationBasedOnSentiment(opinionMiningViewModel);
            barChartViewModel.MaximumNrOfBars = nrOfBars;
            // Axis value text comes from the largest summed match count of any single affection
            // word, not from the percentages.
            barChartViewModel.MaximalValue = Convert.ToString(opinionMiningViewModel.MaxNumberOfMatchesInAffection);
            opinionMiningViewModel.BarChart = barChartViewModel;
        }

        /// <summary>
        /// Largest value in the map, or 0 for an empty map; with 0, the relative height formula
        /// divides by zero in double and gives non-finite heights only if a bar exists, which an
        /// empty map cannot produce.
        /// </summary>
        private int CalculateMax(Dictionary<string, int> ordered)
        {
            int max = 0;
            foreach (var entry in ordered)
            {
                if (entry.Value > max)
                {
                    max = entry.Value;
                }
            }
            return max;
        }

        /// <summary>
        /// Sums matches per distinct affection word, so two affections with the same word and 2 and
        /// 3 matches count as 5, and returns the largest sum. First throws
        /// InvalidOperationException when the opinion has no affections.
        /// </summary>
        private int CalculateMaxNumberOfMatches(OpinionMiningViewModel opinionMiningViewModel)
        {
            var map = new Dictionary<string, int>();

            foreach (var affection in opinionMiningViewModel.Affections)
            {
                if (map.ContainsKey(affection.AdverbOrAdjective))
                {
                    int value = map[affection.AdverbOrAdjective];
                    map[affection.AdverbOrAdjective] = value + affection.Matches.Count;
                }
                else
                {
                    map.Add(affection.AdverbOrAdjective, affection.Matches.Count);
                }
            }

            var maximalValue = map.OrderByDescending(item => item.Value).First().Value;
            return maximalValue;
        }

        /// <summary>
        /// Adds each affection's share of the opinion's total matches, as a percentage, into the
        /// caller's map keyed by word. With 3 and 1 matches the total is 4 and the values are 75
        /// and 25; with no matches at all every share is 0.
        /// </summary>
        private void ComputePercentageValuesOfAffections(Dictionary<string, int> map, OpinionMiningViewModel opinionMiningViewModel)
        {
            double nrOfMatchesInWord = 0;

            foreach (var affection in opinionMiningViewModel.Affections)
            {
                nrOfMatchesInWord += affection.Matches.Count();
            }

            foreach (var affection in opinionMiningViewModel.Affections)
            {
                // The zero check keeps an opinion without resolved matches from dividing 0 by 0;
                // such opinions get 0 percent for each word.
                double percent = nrOfMatchesInWord == 0 ? 0 : (affection.Matches.Count() / nrOfMatchesInWord) * 100;
                if (map.ContainsKey(affection.AdverbOrAdjective))
                {
                    double value = Convert.ToDouble(map[affection.AdverbOrAdjective]) + percent;
                    // Shares for a repeated word are added and rounded with Convert.ToInt32, which
                    // rounds halves to even, so 2 and 1 matches give 66.67 to 67 and 33.33 to 33,
                    // and the stored percentages need not sum to exactly 100.
                    map[affection.AdverbOrAdjective] = Convert.ToInt32(value);
                }
                else
                {
                    map.Add(affection.AdverbOrAdjective, Convert.ToInt32(percent));
                }
            }
        }

        /// <summary>
        /// Resets flags, counts, the three collections and the quotation reader, then raises a
        /// change for ProposedCodingMenuItems because that property is computed from the reader and
        /// has no backing value to notify.
        /// </summary>
        private void ClearOpinionMiningLists()
        {
            NoMatchesAvailable = false;
            PositiveOpinionsCount = 0;
            NegativeOpinionsCount = 0;
            OpinionMiningViewModels.Clear();
            PositiveOpinionMiningModels.Clear();
            NegativeOpinionMiningModels.Clear();
            // Depends on the reader created in the constructor; calling this before
            // InitializeQuotationReader would fail on a null reader.
            ClearQuotationReader();
            ReaderShowsContent = false;
            OnPropertyChanged(nameof(ProposedCodingMenuItems));
        }

        ///////////////////////////////
        /// Quotation Reader
        //////////////////////////////

        public static readonly DependencyProperty OpinionMiningQuotationReaderViewModelProperty =
            DependencyProperty.Register(nameof(OpinionMiningQuotationReaderViewModel), typeof(QuotationReaderViewModel), typeof(OpinionMiningControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Reader that shows the location contexts for the matches picked in the match lists; the
        /// constructor assigns it once.
        /// </summary>
        public QuotationReaderViewModel OpinionMiningQuotationReaderViewModel
        {
            get => (QuotationReaderViewModel)GetValue(OpinionMiningQuotationReaderViewModelProperty);
            set => SetValue(OpinionMiningQuotationReaderViewModelProperty, value);
        }

        /// <summary>
        /// Empties both the reader's context list and the match lists shown for the selected
        /// opinion.
        /// </summary>
        public void ClearQuotationReader()
        {
            OpinionMiningQuotationReaderViewModel.ContextList = null;

            MatchesForSelectedOpinion = new List<IMatchesViewModel>();
        }

        /// <summary>
        /// Turns the chosen match list into location contexts and hands them to the reader. A null
        /// selection is ignored, and a null context list leaves the reader showing its previous
        /// content.
        /// </summary>
        public void MatchesSelected(IMatchesViewModel selected)
        {
            if (selected == null)
                return;

            Dictionary<Guid, RENVETIX.ElsaTia.Common.Text.Analytics.Document> docDictionary = new Dictionary<Guid, RENVETIX.ElsaTia.Common.Text.Analytics.Document>();
            Dictionary<Guid, CompactPdfDocument> pdfDictionary = new Dictionary<Guid, CompactPdfDocument>();

            // Fresh, empty text and PDF dictionaries are passed to CreateMatches on each
            // selection.
            List<LocationContext> contextList = selected.CreateMatches(Session!, docDictionary, pdfDictionary);

            if (contextList != null)
            {
                OpinionMiningQuotationReaderViewModel.ContextList = contextList;
                // The caption shows the number of contexts, for example "Results: 12" for twelve
                // contexts.
                OpinionMiningQuotationReaderViewModel.Caption = string.Format(UiStrings.Global__Results〳Colon〵_〳0〵, contextList.Count).UiString();

                // The menu items are recomputed after the reader's contexts change, because
                // suggested codings come from what the reader now holds.
                ReaderShowsContent = contextList.Any();
                OnPropertyChanged(nameof(ProposedCodingMenuItems));
            }
        }

        /// <summary>
        /// Builds the match lists for one opinion: a summary entry over one list per affection,
        /// followed by a second list per affection that proposes the opinion word as a code name. A
        /// null selection is ignored.
        /// </summary>
        public void ShowMatches(OpinionMiningViewModel selectedVM)
        {
            if (selectedVM == null)
                return;

            var viewModels = new List<IMatchesViewModel>();
            var sortedViewModels = new List<IMatchesViewModel>();
            string sentiment = UiStrings.OpinionMiningControlViewModel__Sentiment〳Colon〵_〳0〵.UiString(selectedVM.SentimentOfWord.ToString());
            string word = string.Empty;

            foreach (var affection in selectedVM.Affections)
            {
                word = UiStrings.OpinionMiningControlViewModel__Opinion_Mining〳Colon〵_〳0〵.UiString(selectedVM.Word);
                var matchesViewModel = new MatchesViewModel(word, sentiment, affection.AdverbOrAdjective, affection.Matches);
                viewModels.Add(matchesViewModel);
            }

            // The summary entry wraps the first set of per-affection lists, which exist only to
            // feed it and are not added to the result on their own.
            var summaryVm = new SummaryMatchesViewModel(viewModels);
            sortedViewModels.Add(summaryVm);

            // The second set is what the user picks from; each list is titled with its adverb or
            // adjective and carries the opinion label as its proposed code name.
            foreach (var affection in selectedVM.Affections)
            {
                word = UiStrings.OpinionMiningControlViewModel__Opinion_Mining〳Colon〵_〳0〵.UiString(selectedVM.Word);
                var matchesViewModel = new MatchesViewModel(UiStrings.OpinionMiningControlViewModel__Opinion_Mining〳Colon〵_〳0〵.UiString(affection.AdverbOrAdjective), sentiment, affection.AdverbOrAdjective, affection.Matches);
                matchesViewModel.ProposedCodeNames.Add(word);
                sortedViewModels.Add(matchesViewModel);
            }

            // Lists with more matches come first, ties ordered by display name, so the summary is
            // placed by its own match count rather than being pinned to the top.
            MatchesForSelectedOpinion = sortedViewModels.OrderByDescending(m => m.MatchCount).ThenBy(m => m.DisplayName).ToList();
        }

        /// <summary>
        /// Builds one menu entry per distinct suggested coding title from the reader, ordered
        /// alphabetically, and returns null rather than an empty list when there is no suggestion.
        /// </summary>
        public List<object> ProposedCodingMenuItems
        {
            get
            {
                var resultingMenuItems = new List<object>();

                IEnumerable<IGrouping<string, Managers.QuotationReader.ViewModels.CodingItem>> groupedSuggestions = OpinionMiningQuotationReaderViewModel.FindSuggestedCodingItems().GroupBy(each => each.Title);
                if (!groupedSuggestions.Any())
                {
                    return null;
                }

                groupedSuggestions = groupedSuggestions.OrderBy(g => g.Key);

                var mnuItem = new MenuItem();
                foreach (IGrouping<string, Managers.QuotationReader.ViewModels.CodingItem> coding in groupedSuggestions)
                {
                    var codingName = coding.Key;
                    // A title whose suggestions are all already linked appears checked and unlinks
                    // on click; a title with at least one unlinked suggestion applies the code
                    // instead.
                    if (coding.All(each => each.IsLinked))
                    {
                        mnuItem = new MenuItem { Header = codingName, IsChecked = true, Command = UnlinkCodesCommand, CommandParameter = codingName };
                        resultingMenuItems.Add(mnuItem);
                    }
                    else
                    {
                        mnuItem = new MenuItem { Header = codingName, Command = ApplyCodesCommand, CommandParameter = codingName };
                        resultingMenuItems.Add(mnuItem);
                    }
                }

                return resultingMenuItems;
            }
        }

        /// <summary>
        /// Loads the compact PDF model of a document's medium through a load action run against the
        /// ambient transaction's work unit.
        /// </summary>
        protected CompactPdfDocument CreatePDFModel(RENVETIX.ElsaTia.Model.CoreModel.Document document)
        {
            var mediaAccessor = new MediaAccessor(Session, document.Medium);
            var action = new LoadPDFDocumentModelAction(mediaAccessor, Session);

            return action.Execute(WorkUnit.FromAmbientTransaction());
        }

        /// <summary>
        /// Locates a container range: a text document takes precedence, a PDF model is used only
        /// when it carries locations, and otherwise the result is null.
        /// </summary>
        private ILocation CreateContextLocation(RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument, CompactPdfDocument model, RENVETIX.ElsaTia.Common.Range containerRange)
        {
            if (textDocument != null)
            {
                return textDocument.TextLocationCodeUnitRange(containerRange);
            }

            if (model is CompactPdfDocumentWithLocations pdfModelWithLocations)
            {
                return pdfModelWithLocations.ToLocation(containerRange);
            }

            return null;
        }

        /// <summary>
        /// Locates one match. Match ranges are relative to their container, so for text the
        /// absolute start is the container start plus the match start; a container at 120 and a
        /// match at 5 with length 7 gives the range 125 to 132.
        /// </summary>
        private ILocation CreateMatchLocation(RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument, CompactPdfDocument model, MatchViewModel match)
        {
            if (textDocument != null)
            {
                RENVETIX.ElsaTia.Common.Range matchRange = RENVETIX.ElsaTia.Common.Range.StartLength(match.ContainerRange.Start + match.MatchRange.Start, match.MatchRange.Length);
                return textDocument.TextLocationCodeUnitRange(matchRange);
            }

            if (model is CompactPdfDocumentWithLocations modelWithLocations)
            {
                // PDF models take the container range and the relative match range separately and
                // resolve them together.
                RENVETIX.ElsaTia.Common.Range matchRange = match.ContainerRange;
                return modelWithLocations.GetLocationForRetrievalResult(matchRange, match.MatchRange);
            }

            return null;
        }

        #region Commands

        /// <summary>
        /// Commands are stored as dependency properties so the control can bind to them;
        /// CreateCommands assigns them once.
        /// </summary>
        public static readonly DependencyProperty ApplyCodesCommandProperty   = DependencyProperty.Register(nameof(ApplyCodesCommand), typeof(GenericCommand<string>), typeof(OpinionMiningControlViewModel));
        public static readonly DependencyProperty UnlinkCodesCommandProperty  = DependencyProperty.Register(nameof(UnlinkCodesCommand), typeof(GenericCommand<string>), typeof(OpinionMiningControlViewModel));
        public static readonly DependencyProperty ManageModelsCommandProperty = DependencyProperty.Register(nameof(ManageModelsCommand), typeof(GenericCommand),       typeof(OpinionMiningControlViewModel));


        public GenericCommand<string> ApplyCodesCommand   { get => (GenericCommand<string>)GetValue(ApplyCodesCommandProperty);   set=>SetValue(ApplyCodesCommandProperty,value); }
        public GenericCommand<string> UnlinkCodesCommand  { get => (GenericCommand<string>)GetValue(UnlinkCodesCommandProperty);  set=>SetValue(UnlinkCodesCommandProperty,value); }
        public GenericCommand         ManageModelsCommand { get => (GenericCommand)GetValue(ManageModelsCommandProperty); set=>SetValue(ManageModelsCommandProperty,value); }

        /// <summary>
        /// An empty or null code name applies every distinct suggested title at once; a name
        /// applies only that coding.
        /// </summary>
        private void ApplyCodes_Execute(string codeName)
        {
            if (string.IsNullOrEmpty(codeName))
            {
                // Select all.
                string[] codesToRealize = OpinionMiningQuotationReaderViewModel.FindSuggestedCodingItems().GroupBy(each => each.Title).Select(each => each.Key).ToArray();
                OpinionMiningQuotationReaderViewModel.ListViewModel.RealizeSuggestedCodings(codesToRealize);
            }
            else
            {
                OpinionMiningQuotationReaderViewModel.ListViewModel.RealizeSuggestedCoding(codeName);
            }
        }

        /// <summary>
        /// Unlinks one suggested code by name; an empty or null name does nothing, unlike the apply
        /// handler.
        /// </summary>
        private void UnlinkCodes_Execute(string codeName)
        {
            if (!string.IsNullOrEmpty(codeName))
            {
                OpinionMiningQuotationReaderViewModel.ListViewModel.UnlinkSuggestedCode(codeName);
            }
        }

        /// <summary>
        /// Opens the model manager with the session's application UI session, passing null when
        /// there is no session.
        /// </summary>
        private void ManageModels_Execute()
        {
            ModelDownloadManagerService.OpenModelManager(Session?.ApplicationUiSession, UiService);
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used only for the computed ProposedCodingMenuItems; the other bound values are
        /// dependency properties and notify on their own.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Empty state

        /// <summary>
        /// Title, description and visibility of the empty state, set only by ShowEmptyState.
        /// </summary>
        public static readonly DependencyProperty NoConceptTitleProperty =
            DependencyProperty.Register(nameof(NoConceptTitle), typeof(string), typeof(OpinionMiningControlViewModel), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty NoContentDescriptionProperty =
            DependencyProperty.Register(nameof(NoContentDescription), typeof(string), typeof(OpinionMiningControlViewModel), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty OpinionMiningEmptyStateVisibleProperty =
            DependencyProperty.Register(nameof(OpinionMiningEmptyStateVisible), typeof(bool), typeof(OpinionMiningControlViewModel), new PropertyMetadata(false));

        public string NoConceptTitle
        {
            get => (string)GetValue(NoConceptTitleProperty);
            set => SetValue(NoConceptTitleProperty, value);
        }

        public string NoContentDescription
        {
            get => (string)GetValue(NoContentDescriptionProperty);
            set => SetValue(NoContentDescriptionProperty, value);
        }

        public bool OpinionMiningEmptyStateVisible
        {
            get => (bool)GetValue(OpinionMiningEmptyStateVisibleProperty);
            set => SetValue(OpinionMiningEmptyStateVisibleProperty, value);
        }

        /// <summary>
        /// Hides the empty state when either column has an item, since padding only occurs when the
        /// other column holds real items. Otherwise it tells apart an empty selection from a
        /// selection that produced no positive or negative aspects.
        /// </summary>
        private void ShowEmptyState()
        {
            bool hasPositiveConcepts = PositiveOpinionMiningModels.Any();
            bool hasNegativeConcepts = NegativeOpinionMiningModels.Any();

            if (hasPositiveConcepts || hasNegativeConcepts)
            {
                OpinionMiningEmptyStateVisible = false;
                return;
            }

            OpinionMiningEmptyStateVisible = true;

            // No selected entity: the title reports no matches and the description asks to select
            // an item on the left.
            if (ScopeEntities == null || !ScopeEntities.Any())
            {
                NoConceptTitle = UiStrings.ConceptsControl__No_matches_found;
                NoContentDescription = UiStrings.Global__Select_an_item_on_the_left〳Period〵;
                return;
            }

            // Entities were selected but yielded nothing, including cancelled runs and runs whose
            // results had no resolvable documents.
            NoConceptTitle = UiStrings.PDFDocumentToolbarTemplates__Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵;
            NoContentDescription = UiStrings.OpinionMiningItemListControl__No_positive_or_negative_aspects_could_be_identified〳Period〵;
        }

        #endregion

    }
}
