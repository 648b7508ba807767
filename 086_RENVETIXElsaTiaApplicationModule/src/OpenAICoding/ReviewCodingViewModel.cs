/*
 * Builds a reviewable list of AI-suggested codes from the configuration's query matches, lets the
 * user switch codes on and off, and writes the checked codes into the project. SetData must run
 * first: it fills TagModels with category rows, child code rows and standalone code rows, creates
 * the quotation reader, and sets the cluster limits. Each check change flows through
 * TagModel_PropertyChanged into Configuration's disabled codes, the reader's code selection and a
 * stale flag for the graph. ApplyCommand runs ProcessMatches, which builds requests and hands them
 * to AiCodingApplyHelper, while PerformClusteringAsync asks the backend to regroup codes and then
 * rebuilds the list. Failures in either path go to RetryCodingAsync. Selection in the list or
 * graph lands in SelectedTagViewModels, whose callback rebuilds the reader's group filter and the
 * graph highlight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using MdXaml;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Properties;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Controls.Loader;
using Settings = RENVETIX.ElsaTia.ApplicationModules.Tools.Properties.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public class ReviewCodingViewModel : OpenAIBasePageViewModel, IQuotationReaderUserInterface, IItemWithHelp
    {
        /// <summary>
        /// Upper bound for NumberOfClusters. It stays 0 until SetData computes it, and SetData
        /// never sets it below MinNumberOfClusters.
        /// </summary>
        private int _MaxNumberOfClusters;

        /// <summary>
        /// Registered without a default value, so TagModels is null until SetData assigns a list.
        /// Readers such as SetIsApplyButtonEnabled use ?. to cope with that.
        /// </summary>
        public static readonly DependencyProperty TagModelsProperty =
            DependencyProperty.Register("TagModels", typeof(List<ReviewCodeItem>), typeof(ReviewCodingViewModel), new PropertyMetadata());

        /// <summary>
        /// Assigned only by SetData. PerformClusteringAsync reports progress through it, so
        /// clustering needs SetData to have run first.
        /// </summary>
        public IRadialProgress RadialProgress { get; private set; }

        public int MaxNumberOfClusters
        {
            get { return _MaxNumberOfClusters; }
            set
            {
                _MaxNumberOfClusters = value;
                OnPropertyChanged("MaxNumberOfClusters");
            }
        }

        private bool _ShowLoader;

        public bool ShowLoader
        {
            get { return _ShowLoader; }
            set
            {
                _ShowLoader = value;
                OnPropertyChanged("ShowLoader");
                // Recomputing here keeps Apply disabled for as long as the loader is showing, for
                // example during clustering.
                SetIsApplyButtonEnabled();
            }
        }

        private bool _ShowClustering;

        /// <summary>
        /// The constructor sets this to true only for the Default tool mode, so clustering is
        /// offered only there.
        /// </summary>
        public bool ShowClustering
        {
            get { return _ShowClustering; }
            set { _ShowClustering = value; OnPropertyChanged("ShowClustering"); }
        }

        private bool _ShowBackButton = true;

        public bool ShowBackButton
        {
            get { return _ShowBackButton; }
            set { _ShowBackButton = value; OnPropertyChanged(nameof(ShowBackButton)); }
        }



        /// <summary>
        /// Starts true but is recomputed by SetIsApplyButtonEnabled whenever the loader or a check
        /// state changes.
        /// </summary>
        private bool _IsApplyButtonEnabled = true;

        public bool IsApplyButtonEnabled
        {
            get { return _IsApplyButtonEnabled; }
            set { _IsApplyButtonEnabled = value; OnPropertyChanged("IsApplyButtonEnabled"); }
        }

        public List<ReviewCodeItem> TagModels
        {
            get => (List<ReviewCodeItem>)GetValue(TagModelsProperty);
            set => SetValue(TagModelsProperty, value);
        }

        /// <summary>
        /// Defaults to an empty array rather than null. Every change runs
        /// OnSelectedTagViewModelsPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedTagViewModelsProperty =
            DependencyProperty.Register("SelectedTagViewModels", typeof(IReadOnlyList<ReviewCodeItem>), typeof(ReviewCodingViewModel),
                new PropertyMetadata(Array.Empty<ReviewCodeItem>(), OnSelectedTagViewModelsPropertyChanged));

        public IReadOnlyList<ReviewCodeItem> SelectedTagViewModels
        {
            get => (IReadOnlyList<ReviewCodeItem>)GetValue(SelectedTagViewModelsProperty);
            set => SetValue(SelectedTagViewModelsProperty, value);
        }

        /// <summary>
        /// Runs for every new selection, whether it comes from the list binding or from
        /// UpdateSelection for graph clicks. It returns early when HasArrayChanged reports no
        /// difference, so setting an equal selection does not rebuild the filter.
        /// </summary>
        private static void OnSelectedTagViewModelsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ReviewCodingViewModel closedViewModel)
            {
                var oldSelection = (IReadOnlyList<ReviewCodeItem>)e.OldValue;
                var newSelection = (IReadOnlyList<ReviewCodeItem>)e.NewValue;

                if (!ViewModelUtilities.HasArrayChanged(oldSelection, newSelection))
                {
                    return;
                }

                // The order matters: the filter is updated before the graph highlight, and the
                // highlight is skipped later if the graph has not been built yet.
                closedViewModel.SetGroupFilter(newSelection);
                closedViewModel.UpdateForceDirectedGraphSelection();
            }
        }

        /// <summary>
        /// Has no public setter. GroupFilterCriterionPropertyChanged writes it through SetValue,
        /// and GetCriterionForMultipleGroupsFilter reads it, so a newly created multi-group
        /// criterion starts with the last union or intersection choice.
        /// </summary>
        private static readonly DependencyProperty FilterSetOperationProperty =
            DependencyProperty.Register(nameof(FilterSetOperation), typeof(FilterSetOperation),
                typeof(ReviewCodingViewModel));

        public FilterSetOperation FilterSetOperation
        {
            get => (FilterSetOperation)GetValue(FilterSetOperationProperty);
        }

        private int _TagsCount;

        public int TagsCount
        {
            get { return _TagsCount; }
            set
            {
                _TagsCount = value;
                OnPropertyChanged("TagsCount");
            }
        }

        private int _CategoriesCount;

        public int CategoriesCount
        {
            get { return _CategoriesCount; }
            set
            {
                _CategoriesCount = value;
                OnPropertyChanged("CategoriesCount");
            }
        }
        /// <summary>
        /// Lower clamp for NumberOfClusters. SetData also uses it as the floor for
        /// MaxNumberOfClusters.
        /// </summary>
        public readonly int MinNumberOfClusters = 2;
        /// <summary>
        /// Holds the value NumberOfClusters had before its latest assignment. RetryCodingAsync
        /// restores it when the user declines a clustering retry.
        /// </summary>
        private int PreviousNumberOfClusters { get; set; }
        private int _NumberOfClusters;

        /// <summary>
        /// Clamps to the range Min to Max. For example, with Max 5, setting 7 stores 5 and setting
        /// 0 stores 2. Before SetData, Max is 0 and Min takes precedence, so any value below 2
        /// becomes 2.
        /// </summary>
        public int NumberOfClusters
        {
            get { return _NumberOfClusters; }
            set
            {
                var newValue = value;

                if (newValue < this.MinNumberOfClusters)
                {
                    newValue = this.MinNumberOfClusters;
                }
                else if (newValue > this.MaxNumberOfClusters)
                {
                    newValue = this.MaxNumberOfClusters;
                }
                // Recorded on every assignment, even when the clamped value equals the current
                // one.
                this.PreviousNumberOfClusters = _NumberOfClusters;
                bool valueChanged = _NumberOfClusters != newValue;
                _NumberOfClusters = newValue;
                // PropertyChanged is raised only when the clamped value differs from the stored
                // one.
                if (valueChanged)
                {
                    this.OnPropertyChanged(nameof(NumberOfClusters));
                }
            }
        }

        /// <summary>
        /// Created once by InitializeQuotationReader. UpdateSelectionInQuotationReader and
        /// SetGroupFilter dereference it without a null check.
        /// </summary>
        private QuotationReaderViewModel _ResultListViewModel;

        public QuotationReaderViewModel ResultListViewModel
        {
            get { return _ResultListViewModel; }
            set
            {
                _ResultListViewModel = value;
                OnPropertyChanged("ResultListViewModel");
            }
        }

        private int _NumberOfCodedQuotations;

        public int NumberOfCodedQuotations
        {
            get { return _NumberOfCodedQuotations; }
            set
            {
                _NumberOfCodedQuotations = value;
                OnPropertyChanged(nameof(NumberOfCodedQuotations));
            }
        }

        #region ListView

        /// <summary>
        /// The list view is shown first. Graph data is built lazily when the user switches to the
        /// graph view.
        /// </summary>
        private bool _IsListView = true;

        public bool IsListView
        {
            get { return _IsListView; }
            set { _IsListView = value; OnPropertyChanged("IsListView"); }
        }

        #endregion

        #region GraphView

        /// <summary>
        /// Item1 holds all nodes in the order sub nodes, independent nodes, category nodes. Item2
        /// holds the links from GetLinks.
        /// </summary>
        private Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> _ForceDirectedGraphData;

        public Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> ForceDirectedGraphData
        {
            get { return this._ForceDirectedGraphData; }
            set { this._ForceDirectedGraphData = value; OnPropertyChanged("ForceDirectedGraphData"); }
        }

        /// <summary>
        /// IDs of the graph nodes to highlight. It is null when nothing is selected or nothing maps
        /// to a node.
        /// </summary>
        private IReadOnlyList<string> _SelectedGraphNodeItemIDs;

        public IReadOnlyList<string> SelectedGraphNodeItemIDs
        {
            get { return _SelectedGraphNodeItemIDs; }
            set { _SelectedGraphNodeItemIDs = value; OnPropertyChanged("SelectedGraphNodeItemIDs"); }
        }

        /// <summary>
        /// The three node lists are kept apart so UpdateSelection and
        /// UpdateForceDirectedGraphSelection can map between node IDs and TagModels rows by kind.
        /// They are null until SetForceDirectedGraphData first runs.
        /// </summary>
        private List<ForceDirectedGraphNode> ForceDirectedGraphIndependentNodes { get; set; }

        private List<ForceDirectedGraphNode> ForceDirectedGraphSubNodes { get; set; }

        private List<ForceDirectedGraphNode> ForceDirectedGraphCategoryNodes { get; set; }

        /// <summary>
        /// Stale flag for the graph. Check changes and a successful clustering clear it, so the
        /// next graph display rebuilds the nodes and links.
        /// </summary>
        private bool IsForceDirectedGraphDataSet { get; set; }

        #endregion


        #region Commands

        #region Help



        public GenericCommand HelpCommand
        {
            get => (GenericCommand)GetValue(HelpCommandProperty);

            set => SetValue(HelpCommandProperty, value);
        }

        public static readonly DependencyProperty HelpCommandProperty =
            DependencyProperty.Register(nameof(HelpCommand), typeof(GenericCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        private void HelpCommand_Execute()
        {
            // Passes this object as the help item, so the topic comes from
            // IItemWithHelp.GetHelpTopic below.
            ContextHelpHelper.RequestHelp(ProjectUiSession, this, false);
        }

        string IItemWithHelp.GetHelpTopic()
        {
            // The topic is the configured HelpId, not a fixed value.
            return Configuration.HelpId;
        }

        #endregion

        #region Back

        public GenericCommand BackCommand
        {
            get => (GenericCommand)GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        public static readonly DependencyProperty BackCommandProperty =
            DependencyProperty.Register(nameof(BackCommand), typeof(GenericCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        private void BackCommand_Execute()
        {
            BackNavigationTriggered();
        }

        #endregion

        #region Cancel

        public GenericCommand CancelCommand
        {
            get => (GenericCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register(nameof(CancelCommand), typeof(GenericCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        /// <summary>
        /// In the cancel dialog, Yes means Continue and No means Cancel AI coding. A null result
        /// (dismissed) and true (Continue) both leave the page open. Only false sets
        /// CancelInProgress, so OnClosing lets the close go through without asking a second time.
        /// </summary>
        private void CancelCommand_Execute()
        {
            var dialogResult = ShowCancelDialog();
            if (!dialogResult.HasValue)
            {
                return;
            }

            if (dialogResult is false)
            {
                CancelInProgress = true;
                CloseTriggered();
            }
        }

        #endregion

        #region Apply

        public PropertyObserverCommand ApplyCommand
        {
            get => (PropertyObserverCommand)GetValue(ApplyCommandProperty);
            set => SetValue(ApplyCommandProperty, value);
        }

        public static readonly DependencyProperty ApplyCommandProperty =
            DependencyProperty.Register(nameof(ApplyCommand), typeof(PropertyObserverCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Mirrors IsApplyButtonEnabled. CreateCommands hands the same property to the observer
        /// command as the one to watch.
        /// </summary>
        private void ApplyCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = this.IsApplyButtonEnabled;
        }


        private void SetIsApplyButtonEnabled()
        {
            // True only when no loader is visible and at least one row is checked. A null
            // TagModels yields null, which is not equal to true, so the result is false.
            IsApplyButtonEnabled = !ShowLoader && TagModels?.Any(item => item.IsChecked) == true;
        }

        /// <summary>
        /// Only canceled, error and success outcomes are distinguished here. outcome starts as
        /// Canceled, but canceled is set only from a returned outcome, so an exception thrown out
        /// of ProcessMatches leaves canceled false and takes the error path.
        /// </summary>
        private void ApplyCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var outcome = WorkOutcome.Canceled;
            UiString errorDescription = UiStrings.LoaderControlViewModel__An_error_occurred_while_processing_the_AI_coding_results〳Period〵.UiString();
            UiString errorFormat = UiStrings.LoaderControlViewModel__An_error_occurred_during_AI_coding〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString();
            var hasError = false;
            var canceled = false;

            try
            {
                (outcome, string errorMessage) = ProcessMatches(Configuration.AICodingResult);
                canceled = outcome == WorkOutcome.Canceled;

                // ProcessMatches reports an exception raised during the work as a non-empty
                // message with outcome Success, so the message, not the outcome, decides the error
                // path.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    hasError = true;
                    errorDescription = string.Format((string)errorFormat, errorMessage).UiString();
                }
            }
            catch (Exception exception)
            {
                errorDescription = string.Format((string)errorFormat, exception.Message).UiString();
                hasError = true;
            }

            if (canceled)
            {
                this.BringToFrontTriggered();
                return;
            }

            if (hasError)
            {
                // Not awaited. If the user picks Try Again, RetryCodingAsync calls this method
                // again with null arguments, which are never read.
                _ = RetryCodingAsync(errorDescription);
                this.BringToFrontTriggered();
                return;
            }

            // Forward navigation happens only with a Success outcome and new matches in the
            // configuration. Otherwise the page stays and is only brought to front.
            if (Configuration.HasNewMatches && outcome == WorkOutcome.Success)
            {
                // The telemetry event name depends on the tool mode: Default or Intentional.
                ITelemetry.TrackEvent(Configuration.AIToolMode == OpenAIToolMode.Default ? "Feature.Analysis.AICoding.FinishCodingAction" : "Feature.Analysis.IntentionalAICoding.FinishCodingAction", null, null);
                this.AutoCloseCancelDialog();
                ForwardNavigationTriggered();
            }

            this.BringToFrontTriggered();
        }

        /// <summary>
        /// Maps each match to its code names after removing disabled codes, dropping matches left
        /// with none. BuildCodingRequests uses the map as a lookup. A match that is missing from it
        /// gets null code names there.
        /// </summary>
        private Dictionary<ITextContainerWithMatches, List<string>> FilterOutAIResultWithDisabledCodes(TextAnalysisResult result)
        {
            var matchesAndCodes = new Dictionary<ITextContainerWithMatches, List<string>>();

            foreach (var documentResult in result.DocumentsAndMatches)
            {
                // Matches are walked in start order within each document. The map's content
                // depends only on each match's own codes.
                foreach (var matchWithResult in documentResult.Value.OrderBy((m) => { return m.AbsoluteRange.Start; }).ToList())
                {
                    var codes = AIHelper.GetCodeNames(matchWithResult);
                    codes = codes.Where((m) => { return !Configuration.DisabledCodes.Contains(m); }).ToList();
                    if (codes.Count > 0)
                    {
                        matchesAndCodes.Add(matchWithResult, codes);
                    }
                }
            }

            return matchesAndCodes;
        }

        /// <summary>
        /// Runs the whole apply step as one cancelable UI work unit. The lambda writes the captured
        /// outcome and errorMessage, which are returned after ExecuteWork returns. Any exception
        /// inside is turned into errorMessage with outcome Success, and the caller treats the
        /// non-empty message as an error.
        /// </summary>
        private (WorkOutcome outcome, string errorMessage) ProcessMatches(TextAnalysisResult result)
        {
            var outcome = WorkOutcome.Canceled;
            var errorMessage = string.Empty;
            UiService.ExecuteWork(true, UiStrings.MainRibbon__AI_Coding.UiString(), (AsyncWorkUnit workUnit) =>
            {
                try
                {
                    var client = workUnit.AsyncClient;
                    client.IsCancelEnabled = true;
                    client.IsProgressVisible = true;
                    client.StatusText = UiStrings.CreateCodesStep__Creating_Codes〳Ellipsis〵.UiString();

                    // Building requests takes the first part of the progress bar, one step per
                    // document.
                    var matchesAndCodeNamesList = BuildCodingRequests(result, client, out bool canceled);

                    if (canceled)
                    {
                        // A cancel during request building discards any partial requests and
                        // reports Canceled.
                        return (outcome = WorkOutcome.Canceled);
                    }

                    // Intentional mode labels the change "Intentional AI codes". The Default mode
                    // uses "AI codes".
                    var changeTypeLabel = Configuration.AIToolMode == OpenAIToolMode.Intentional ?
                        "Intentional AI codes" :
                        "AI codes";
                    // ApplyAsAi polls client.IsCanceled to stop early. Its progress callback
                    // resets the bar to processed of total, and at the last item (processed equal
                    // to total) switches the status text to the almost-done message.
                    var evaluatedResult = AiCodingApplyHelper.ApplyAsAi(ProjectUiSession, workUnit, matchesAndCodeNamesList, changeTypeLabel, () => client.IsCanceled,
                        (processed, total) =>
                        {
                            client.SetProgress(0, total, processed);
                            if (processed == total)
                                client.StatusText = UiStrings.Global__Almost_done〳Ellipsis〵.UiString();
                        });

                    // Every outcome other than Success, not only a cancel, is reported to the
                    // caller as Canceled.
                    if (evaluatedResult.Outcome != WorkOutcome.Success)
                    {
                        return (outcome = WorkOutcome.Canceled);
                    }

                    // Stores the applied contexts, quotation codes, new code names and all codes
                    // in the configuration, together with the original AI result.
                    Configuration.SetCodingResults(evaluatedResult.Contexts, result, evaluatedResult.QuotationCodes, evaluatedResult.NewCodeNames, evaluatedResult.AllCodes);

                    client.StatusText = UiStrings.ApplicationPreferences__Done.UiString();
                    outcome = WorkOutcome.Success;
                }
                catch (Exception exception)
                {
                    errorMessage = exception.Message;
                    // Success is kept so the work unit itself is not reported as canceled.
                    // ApplyCommand_Execute detects the failure through errorMessage.
                    outcome = WorkOutcome.Success;
                }
                return outcome;
            });

            return (outcome, errorMessage);
        }

        /// <summary>
        /// Turns the AI result into one AiCodingRequest per verified location. Cancel is checked
        /// before the loop, once per document and once per location. A cancel returns the partial
        /// list with canceled set to true. Documents that are no longer in the project are skipped.
        /// </summary>
        private List<AiCodingRequest> BuildCodingRequests(
            TextAnalysisResult result,
            IWorkClient client,
            out bool canceled)
        {
            canceled = false;
            var requests = new List<AiCodingRequest>();
            // With 3 documents the bar goes 0/3 first, then 1/3, 2/3 and 3/3 at the start of each
            // document. currentStep is reported before it is incremented.
            var totalSteps = result.DocumentsAndMatches.Count;
            var currentStep = 1;
            client.SetProgress(0, totalSteps, 0);

            if (client.IsCanceled)
            {
                canceled = true;
                return requests;
            }

            Dictionary<ITextContainerWithMatches, List<string>> filteredCodes = null;
            // The disabled-code map is built only when disabled codes exist. Otherwise the
            // callback below reads code names straight from each match.
            if (Configuration.DisabledCodes?.Count > 0)
            {
                filteredCodes = FilterOutAIResultWithDisabledCodes(result);
            }

            foreach (var documentResult in result.DocumentsAndMatches)
            {
                client.SetProgress(0, totalSteps, currentStep);

                if (client.IsCanceled)
                {
                    canceled = true;
                    return requests;
                }

                currentStep++;

                // Matches are keyed by document id. A document that cannot be found in the project
                // is skipped without counting as an error.
                var documentLO = ProjectUiSession.Project.Documents.FirstOrDefault(m => m.Id == documentResult.Key);
                if (documentLO is null)
                {
                    continue;
                }

                // A text document model is fetched only for text documents and a PDF model only
                // for PDF documents. The other is left null for CreateContextLocations.
                RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument = null;
                if (documentLO.IsTextDocument)
                {
                    textDocument = ProjectUiSession.GetTextDocument(documentLO);
                }

                CompactPdfDocument pdf = null;
                if (documentLO.IsPDFDocument)
                {
                    pdf = Configuration.CreatePDFModel(documentLO);
                }

                // The survey text is requested for every document, whatever its kind.
                SurveyAnalysisText survey = Configuration.SurveyTextFor(documentLO.Id);

                var units = documentResult.Value.OrderBy((m) =>
                {
                    return m.AbsoluteRange.Start;
                });

                // The callback supplies the code names for each match. With filtering active, a
                // match absent from the map (all of its codes disabled) yields null. The list
                // found in the map holds the codes that remain after disabled ones are removed.
                var aiCodingResults = AIHelper.CreateContextLocations(documentLO, units, textDocument, pdf, survey, (unit) =>
                {
                    if (filteredCodes != null)
                    {
                        return filteredCodes.TryGetValue(unit, out List<string> disabledCodes) ? disabledCodes : null;
                    }
                    return AIHelper.GetCodeNames(unit);
                });

                foreach (var aiContextResult in aiCodingResults)
                {
                    if (client.IsCanceled)
                    {
                        canceled = true;
                        return requests;
                    }

                    // Each AI location is wrapped with its document and resolved before its
                    // content is read through the iterator.
                    var resultLocation = new LocationContext(documentLO, aiContextResult.Location);
                    resultLocation.ResolveQuotation(false);

                    var contentBoundsIterator = AIHelper.GetContentIterator(resultLocation, ProjectUiSession);


                    // For text documents the AI unit's text must match the content read from the
                    // location. On a mismatch the location is dropped rather than coded.
                    if (documentLO.IsTextDocument)
                    {
                        // This case is for Text Documents
                        if (!AIHelper.MatchLocationText(aiContextResult.Unit, contentBoundsIterator.UpToEnd()))
                        {
                            continue;
                        }
                    }

                    // Survey documents get the same check against the survey text. Locations in
                    // other document kinds, such as PDFs, are added without a text check.
                    if (documentLO.IsSurveyDocument)
                    {
                        if (!AIHelper.MatchLocationTextInSurvey(survey, aiContextResult.Location, contentBoundsIterator.UpToEnd()))
                        {
                            continue;
                        }
                    }

                    // The request carries the location, its content iterator and the code names
                    // chosen by the callback above.
                    requests.Add(new AiCodingRequest(resultLocation, contentBoundsIterator, aiContextResult.CodeNames));
                }
            }

            return requests;
        }

        /// <summary>
        /// Closes the dialog from ShowCancelDialog if one was created and is still open. The field
        /// keeps its reference afterwards.
        /// </summary>
        private void AutoCloseCancelDialog()
        {
            if (this.CancelDialog is null)
            {
                return;
            }

            if (CancelDialog.IsVisible)
            {
                CancelDialog.Close();
            }
        }

        /// <summary>
        /// Every call builds a new modal Yes/No dialog, where Yes is Continue and No is Cancel AI
        /// coding. It stores the dialog in CancelDialog so a finished apply or clustering can close
        /// it, and returns the nullable result of UiService.ShowDialog.
        /// </summary>
        private bool? ShowCancelDialog()
        {
            var title = UiStrings.LoaderControlViewModel__AI_coding_in_progress.UiString();
            var message = UiStrings.LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI_operation〳Question〵.UiString();
            var buttonsConfig = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.YesNo,
                YesButtonContent = UiStrings.Global__Continue.UiString(),
                NoButtonContent = UiStrings.LoaderControlViewModel__Cancel_AI_coding.UiString()
            };
            var buttonsData = new ButtonsViewModel(buttonsConfig);
            CancelDialog = AtlasDialog.ModalDialog(null, title, (string)message, buttonsData);
            return UiService.ShowDialog(CancelDialog);
        }

        /// <summary>
        /// Shared failure dialog for applying and clustering. It first closes any open cancel
        /// dialog. Try Again re-runs clustering or calls ApplyCommand_Execute again. Declining
        /// restores the previous cluster count after a clustering failure, or marks the cancel and
        /// closes the page after an apply failure.
        /// </summary>
        private async Task RetryCodingAsync(UiString errorDescription, bool clustering = false, bool useMarkdownXAML = false)
        {
            AutoCloseCancelDialog();
            var buttonsConfig = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.YesNo,
                YesButtonContent = UiStrings.Global__Try_Again.UiString(),
                NoButtonContent = clustering ? UiStrings.ReviewCodingViewModel__Cancel_Clustering.UiString() : UiStrings.LoaderControlViewModel__Cancel_AI_coding.UiString()
            };
            var buttonsData = new ButtonsViewModel(buttonsConfig);
            var title = clustering ? UiStrings.ReviewCodingViewModel__Clustering_Failed.UiString() : UiStrings.LoaderControlViewModel__AI_Coding_Failed.UiString();
            AtlasDialog dialog;
            // When the error text is markdown, it is shown in a scrolling MdXaml viewer whose
            // links open in the browser. Otherwise it is plain dialog text.
            if (useMarkdownXAML)
            {
                var scrollViewer = new MarkdownScrollViewer();
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewer.ClickAction = ClickAction.OpenBrowser;
                scrollViewer.Markdown = (string)errorDescription;

                dialog = AtlasDialog.ModalDialog(scrollViewer, title, buttonsData);
            }
            else
            {
                dialog = AtlasDialog.ModalDialog(null, title, (string)errorDescription, buttonsData);
            }

            // Only an explicit true counts as Try Again. false and null both take the decline
            // branch.
            if (UiService.ShowDialog(dialog) is true)
            {
                if (clustering)
                {
                    await PerformClusteringAsync();
                }
                else
                {
                    ApplyCommand_Execute(null, null);
                }

            }
            else
            {
                if (clustering)
                {
                    NumberOfClusters = this.PreviousNumberOfClusters;
                }
                else
                {
                    CancelInProgress = true;
                    CloseTriggered();
                }

            }
        }

        /// <summary>
        /// Asks the backend to regroup codes into NumberOfClusters clusters and, on success,
        /// rebuilds the list through SetData. Flags captured in the Task.Run lambda carry the
        /// outcome to the continuation, which hides the loader and picks one of three paths:
        /// cancel, error or success. The cancellationToken parameter goes only to Task.Run. The
        /// backend call uses the token of its own local source.
        /// </summary>
        internal async Task PerformClusteringAsync(CancellationToken cancellationToken = default)
        {

            var errorDescription = UiStrings.ReviewCodingViewModel__An_error_occurred_while_clustering〳Period〵.UiString();
            bool hasError = false;
            bool isCancelled = false;
            bool useMarkdownXAML = false;

            // Without a global backend the method throws before the loader is shown.
            var authorizedBackend = IAuthorizedBackend.Global;
            if (authorizedBackend is null)
            {
                throw new Exception(StringExtensions.NlsNeutral("Authorization Failed"));
            }

            // Progress restarts at 0 of 100, and the loader also disables Apply through the
            // ShowLoader setter.
            this.RadialProgress.SetProgress(0, 100, 0);
            this.ShowLoader = true;

            await Task.Run(async () =>
            {
                // This source's token is passed to the backend and to ProcessCodingResults, and is
                // checked once after the backend returns.
                using var cancellationTokenSource = new CancellationTokenSource();
                try
                {
                    var progress = new Progress<IMultiLevelProgress>();

                    progress.ProgressChanged += (sender, eventArgs) =>
                    {
                        // The reported value is multiplied by 90 before it is shown, so a reported
                        // 0.5 becomes 45.
                        this.RadialProgress.SetProgress(eventArgs.ProgressPercentage * 90);
                    };

                    var result = await authorizedBackend.GetCodeClusteringAsync(this.NumberOfClusters,
                                                                                        this.Configuration.ContentList,
                                                                                        this.Configuration.AICodingResult.DocumentsAndMatches,
                                                                                        progress,
                                                                                        cancellationTokenSource.Token);
                    // A null result skips processing and still follows the success path in the
                    // continuation.
                    if (result != null)
                    {
                        cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        LoaderControlViewModel.ProcessCodingResults(result, cancellationTokenSource, this.RadialProgress, this.Configuration);
                    }
                }
                catch (OperationCanceledException)
                {
                    // A cancel only brings the window to front. The existing list and cluster
                    // count are kept.
                    isCancelled = true;
                }
                catch (Exception exception)
                {
                    (errorDescription, useMarkdownXAML) = AIHelper.ProcessErrorCodes(exception.Message,
                                                                                     UiStrings.ReviewCodingViewModel__An_error_occurred_while_clustering〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString());
                    hasError = true;
                }
            }, cancellationToken).ContinueOnCurrentThreadWith((t) =>
            {
                // The loader is hidden on every path before any dialog or rebuild.
                this.ShowLoader = false;

                if (isCancelled)
                {
                    this.BringToFrontTriggered();
                }
                else if (hasError)
                {
                    _ = RetryCodingAsync(errorDescription, true, useMarkdownXAML: useMarkdownXAML);
                    this.BringToFrontTriggered();
                }
                else
                {
                    // When there are new matches, the graph is marked stale before SetData
                    // rebuilds the rows. It is rebuilt right away only if the graph view is
                    // showing, and otherwise waits until UpdateView switches to it.
                    if (Configuration.HasNewMatches)
                    {
                        this.IsForceDirectedGraphDataSet = false;

                        this.SetData(RadialProgress);
                        if (this.IsListView == false)
                        {
                            this.SetForceDirectedGraphData();
                        }
                        AutoCloseCancelDialog();
                    }
                    this.BringToFrontTriggered();

                }
            });
        }

        #endregion

        #region ShowList

        public GenericCommand ShowListCommand
        {
            get => (GenericCommand)GetValue(ShowListCommandProperty);
            set => SetValue(ShowListCommandProperty, value);
        }

        public static readonly DependencyProperty ShowListCommandProperty =
            DependencyProperty.Register(nameof(ShowListCommand), typeof(GenericCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        private void ShowListCommand_Execute()
        {
            this.UpdateView(true);
        }

        #endregion

        #region ShowGraph

        public GenericCommand ShowGraphCommand
        {
            get => (GenericCommand)GetValue(ShowGraphCommandProperty);
            set => SetValue(ShowGraphCommandProperty, value);
        }

        public static readonly DependencyProperty ShowGraphCommandProperty =
            DependencyProperty.Register(nameof(ShowGraphCommand), typeof(GenericCommand), typeof(ReviewCodingViewModel), new PropertyMetadata(null));

        private void ShowGraphCommand_Execute()
        {
            this.UpdateView(false);
        }

        #endregion

        #endregion

        /// <summary>
        /// Switching to the graph builds its data if it is stale and reapplies the current
        /// selection as node highlights. Switching to the list only flips the flag.
        /// </summary>
        private void UpdateView(bool isListView)
        {
            this.IsListView = isListView;
            if (isListView == false)
            {
                SetForceDirectedGraphData();
                UpdateForceDirectedGraphSelection();
            }
        }

        /// <summary>
        /// Delegates to CommentaryControl.EditComment with this page's session and UI service.
        /// </summary>
        public void EditComment(Entity entity)
        {
            CommentaryControl.EditComment(entity, ProjectUiSession, UiService, true, null);
        }

        public ReviewCodingViewModel(OpenAIToolConfiguration configuration) : base(configuration)
        {
            // Clustering is offered only in the Default tool mode.
            ShowClustering = configuration.AIToolMode == OpenAIToolMode.Default;
            CreateCommands();
        }

        private void CreateCommands()
        {
            this.HelpCommand = new GenericCommand(this.HelpCommand_Execute);
            this.CancelCommand = new GenericCommand(this.CancelCommand_Execute);
            this.BackCommand = new GenericCommand(this.BackCommand_Execute);
            // Apply uses an observer command tied to IsApplyButtonEnabled, so its enabled state
            // follows that property. The other commands are plain commands.
            this.ApplyCommand = this.CreatePropertyObserverCommand(this.ApplyCommand_CanExecute, this.ApplyCommand_Execute, (subject) => subject.IsApplyButtonEnabled);
            this.ShowListCommand = new GenericCommand(this.ShowListCommand_Execute);
            this.ShowGraphCommand = new GenericCommand(this.ShowGraphCommand_Execute);
        }

        /// <summary>
        /// Rebuilds TagModels and the counters from Configuration.QueryMatches. It runs at page
        /// setup and again after clustering.
        /// </summary>
        public void SetData(IRadialProgress progress)
        {
            this.RadialProgress = progress;

            // Unregister property changed events before TagModels is re-allocated
            this.UnRegisterPropertyChangesEvents();

            // A fresh list is built and later replaced by a sorted copy. Handlers are attached
            // only at the end.
            this.TagModels = new List<ReviewCodeItem>();
            // Creates the reader on the first call. Every call points it at the current
            // QueryMatches.
            InitializeQuotationReader();

            NumberOfCodedQuotations = Configuration.QueryMatches.Count;
            // allCodes pools every suggested code of every quotation, with duplicates removed by
            // the code type's equality.
            var allCodes = Configuration.QueryMatches.SelectMany((m) => { return m.SuggestedCodes; }).Distinct().ToList();
            var categories = allCodes.Where((c) => { return !string.IsNullOrEmpty(c.Category); }).Distinct().ToList();
            foreach (var category in categories)
            {
                // One parent row per category, with an empty Name. Its count is the number of
                // quotations with any code in that category. It starts checked only when nothing
                // is disabled.
                if (!this.TagModels.Any((t) => { return string.IsNullOrEmpty(t.Name) && t.Category == category.Category; }))
                {
                    this.TagModels.Add(new ReviewCodeItem(string.Empty,
                           category.Category,
                           Configuration.QueryMatches.Count((m) => { return m.SuggestedCodes.Any((code) => { return code.Category == category.Category; }); }),
                           Configuration.DisabledCodes == null || Configuration.DisabledCodes.Count == 0));
                }
            }

            // A code row is checked when nothing is disabled or its name is not in DisabledCodes.
            var isChecked = false;
            foreach (var tag in allCodes)
            {
                if (Configuration.DisabledCodes == null || Configuration.DisabledCodes.Count == 0)
                {
                    isChecked = true;
                }
                else
                {
                    isChecked = !Configuration.DisabledCodes.Any(c => c == tag.Name);
                }
                // Codes without a category become standalone rows keyed by name. Their count
                // covers only quotations that have an uncategorized code of that name.
                if (string.IsNullOrEmpty(tag.Category))
                {
                    if (!this.TagModels.Any((t) => { return t.Name == tag.Name; }))
                    {
                        this.TagModels.Add(new ReviewCodeItem(tag.Name,
                               string.Empty,
                               Configuration.QueryMatches.Count((m) => { return m.SuggestedCodes.Any((code) => { return string.IsNullOrEmpty(code.Category) && code.Name == tag.Name; }); }),
                               isChecked));
                    }
                }
                else
                {
                    if (!this.TagModels.Any((t) => { return t.Name == tag.Name && t.Category == tag.Category; }))
                    {
                        // Categorized codes become child rows linked to their category row and
                        // carry CategoryValue. A code whose category row is missing is not added.
                        var parent = this.TagModels.FirstOrDefault((t) => { return string.IsNullOrEmpty(t.Name) && t.Category == tag.Category; });
                        if (parent != null)
                        {
                            this.TagModels.Add(new ReviewCodeItem(tag.Name,
                                                                  tag.Category,
                                                                  tag.CategoryValue,
                                                                  parent,
                                                                  Configuration.QueryMatches.Count((m) => { return m.SuggestedCodes.Any((code) => { return code.Name == tag.Name && code.Category == tag.Category; }); }),
                                                                  isChecked));
                            // Handlers are not attached yet, so checking the parent here does not
                            // trigger TagModel_PropertyChanged or push the check to its other
                            // children.
                            if (isChecked && !parent.IsChecked)
                            {
                                parent.IsChecked = true;
                            }
                        }
                    }
                }
            }
            // The sort key is the category for parent rows and the name for all other rows. For
            // example, a parent "Emotion" and its child "Anger" are ordered by "Emotion" and
            // "Anger".
            this.TagModels = this.TagModels.OrderBy((m) => { return string.IsNullOrEmpty(m.Name) ? m.Category : m.Name; }).ToList();

            // Handlers are attached only after sorting, because the sort creates a new list, and
            // UnRegisterPropertyChangesEvents detaches them on the next run.
            foreach (var item in this.TagModels)
            {
                item.PropertyChanged += this.TagModel_PropertyChanged;
            }

            // TagsCount counts rows that have a name, which means child rows and standalone rows.
            this.TagsCount = this.TagModels.Where((tag) =>
            {
                return !string.IsNullOrEmpty(tag.Name);
            }).Count();
            // Example: codes A and B in X, C in Y, and uncategorized D and E. TagsCount is 5,
            // CategoriesCount is 2 category rows plus 2 uncategorized names, so 4.
            var uniqueCodeWithoutName = allCodes.Where((c) => { return string.IsNullOrEmpty(c.Category); }).Select((m) => m.Name).Distinct().Count();
            this.CategoriesCount = this.TagModels.Where((tag) =>
            {
                return !string.IsNullOrEmpty(tag.Category) && string.IsNullOrEmpty(tag.Name);
            }).Count() + uniqueCodeWithoutName;

            // The cluster limit is half of categorized codes plus uncategorized names, rounded
            // down. In the example that is (3 + 2) / 2 = 2, and Math.Max keeps it at least 2.
            int maxClusteringValue = (int)Math.Floor((double)(allCodes.Where((c) => { return !string.IsNullOrEmpty(c.Category); }).Count() + uniqueCodeWithoutName) / 2);
            this.MaxNumberOfClusters = Math.Max(this.MinNumberOfClusters, maxClusteringValue);
            // The starting cluster count is the number of distinct categories plus uncategorized
            // names. In the example that is 4, which the setter clamps to 2.
            this.NumberOfClusters = categories.Select((m) => m.Category).Distinct().Count() + uniqueCodeWithoutName;
            this.SetIsApplyButtonEnabled();

            // Brings the reader's code selection in line with the check states just computed.
            UpdateSelectionInQuotationReader();
        }

        /// <summary>
        /// Public so callers can detach the row handlers. A null or empty list is a no-op.
        /// </summary>
        public void UnRegisterPropertyChangesEvents()
        {
            if (this.TagModels?.Count > 0)
            {
                foreach (var item in this.TagModels)
                {
                    item.PropertyChanged -= this.TagModel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Guard set while this class changes a parent's or children's IsChecked. Those nested
        /// notifications return at once, and the outer call does the bookkeeping once.
        /// </summary>
        private bool IsToggleInProgress;

        /// <summary>
        /// A child change sets its parent to "any sibling checked". A parent change copies its
        /// state to every child. A standalone row needs no propagation. Every change then updates
        /// Apply, the disabled codes, the graph stale flag and the reader selection.
        /// </summary>
        private void TagModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.IsToggleInProgress)
            {
                return;
            }
            if (sender is ReviewCodeItem item && e.PropertyName == nameof(item.IsChecked))
            {
                if (item.ParentReviewCodeItem != null)
                {
                    // The siblings include the changed item itself, so unchecking the last checked
                    // child of X unchecks X.
                    var siblings = this.TagModels.Where((m) => m.ParentReviewCodeItem == item.ParentReviewCodeItem);
                    if (item.ParentReviewCodeItem.IsChecked != siblings.Any((m) => m.IsChecked))
                    {
                        // Without the guard, the parent's own notification would run the parent
                        // branch. For example, checking B while A and X are unchecked would set X
                        // and then also check A.
                        IsToggleInProgress = true;
                        item.ParentReviewCodeItem.IsChecked = siblings.Any((m) => m.IsChecked);
                        IsToggleInProgress = false;
                    }
                }
                else if (string.IsNullOrEmpty(item.Name))
                {
                    // Children are only written when they differ, which avoids change
                    // notifications for rows already in the target state.
                    var children = this.TagModels.Where((m) => m.ParentReviewCodeItem == item);
                    IsToggleInProgress = true;
                    foreach (var c in children)
                    {
                        if (c.IsChecked != item.IsChecked)
                        {
                            c.IsChecked = item.IsChecked;
                        }
                    }
                    IsToggleInProgress = false;
                }

                SetIsApplyButtonEnabled();
                // Only named rows are passed, because parent rows carry no code name. Distinct
                // drops repeated pairs of check state and name.
                Configuration.UpdateDisabledCodes(this.TagModels.Where(t => !string.IsNullOrEmpty(t.Name)).Select(m => (m.IsChecked, m.Name)).Distinct());

                IsForceDirectedGraphDataSet = false;
                UpdateSelectionInQuotationReader();
            }
        }

        /// <summary>
        /// Sets IsSelected on every suggested code in the reader's contexts. With nothing disabled
        /// every code is selected. Otherwise codes named in DisabledCodes are deselected and all
        /// others selected.
        /// </summary>
        private void UpdateSelectionInQuotationReader()
        {
            var codes = ResultListViewModel.ContextList.SelectMany((context) => context.SuggestedCodes);

            // Both queries are deferred. unChecked is evaluated after the first loop, so codes
            // just deselected there are included again but filtered out, because their names are
            // disabled.
            var unChecked = codes.Where((code) => !code.IsSelected);
            var @checked = codes.Where((code) => code.IsSelected);
            if (Configuration.DisabledCodes == null || Configuration.DisabledCodes.Count == 0)
            {
                foreach (var code in unChecked)
                {
                    code.IsSelected = true;
                }
            }
            else
            {
                @checked = @checked.Where((code) => Configuration.DisabledCodes.Contains(code.Name));
                foreach (var code in @checked)
                {
                    code.IsSelected = false;
                }

                unChecked = unChecked.Where((code) => !Configuration.DisabledCodes.Contains(code.Name));
                foreach (var code in unChecked)
                {
                    code.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Does nothing while the stale flag is clear. Otherwise it rebuilds the three node lists,
        /// the links and ForceDirectedGraphData, then clears the stale state.
        /// </summary>
        private void SetForceDirectedGraphData()
        {
            if (IsForceDirectedGraphDataSet)
            {
                return;
            }

            this.ForceDirectedGraphSubNodes = new List<ForceDirectedGraphNode>();
            this.ForceDirectedGraphIndependentNodes = new List<ForceDirectedGraphNode>();
            this.ForceDirectedGraphCategoryNodes = new List<ForceDirectedGraphNode>();


            // Sub nodes come from the CategoryValue of child rows and are drawn small. The ID is
            // the name plus a kind suffix, for example "Anger_SubCode". Distinct on the anonymous
            // objects compares both name and check state.
            var subCodes = this.TagModels.Where((m) => !string.IsNullOrEmpty(m.CategoryValue)).Select((m) => new { IsChecked = m.IsChecked, Name = m.CategoryValue }).Distinct().ToList();
            foreach (var subCode in subCodes)
            {
                var isChecked = subCode.IsChecked;
                var name = subCode.Name;
                this.ForceDirectedGraphSubNodes.Add(new ForceDirectedGraphNode()
                {
                    id = name + "_SubCode",
                    name = name,
                    radius = 10,
                    color = isChecked ? "#6DBE46" : "#CFEBCE",
                    selected = false
                });
            }

            // Standalone codes become large independent nodes, with a darker color when checked.
            var independentCodes = this.TagModels.Where((m) => !string.IsNullOrEmpty(m.Name) && string.IsNullOrEmpty(m.Category)).Select((m) => new { IsChecked = m.IsChecked, Name = m.Name }).Distinct().ToList();
            foreach (var independent in independentCodes)
            {
                var isChecked = independent.IsChecked;
                var name = independent.Name;
                this.ForceDirectedGraphIndependentNodes.Add(new ForceDirectedGraphNode()
                {
                    id = name + "_IndependentCode",
                    name = name,
                    radius = 50,
                    color = isChecked ? "#00FF00" : "#C7E1AC",
                    selected = false
                });
            }

            // Category rows become large category nodes, with their ID based on the category name,
            // for example "Emotion_Category".
            var categories = this.TagModels.Where((m) => string.IsNullOrEmpty(m.Name)).Select((m) => new { IsChecked = m.IsChecked, Name = m.Category }).Distinct().ToList();
            foreach (var category in categories)
            {
                var isChecked = category.IsChecked;
                var name = category.Name;
                this.ForceDirectedGraphCategoryNodes.Add(new ForceDirectedGraphNode()
                {
                    id = name + "_Category",
                    name = name,
                    radius = 50,
                    color = isChecked ? "#00FF00" : "#C7E1AC",
                    selected = false
                });
            }

            var links = GetLinks();

            // Nodes are concatenated sub, independent, category. That order is the one Item1
            // exposes.
            this.ForceDirectedGraphData = new Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>(
                new List<ForceDirectedGraphNode>(
                    (this.ForceDirectedGraphSubNodes.Concat(this.ForceDirectedGraphIndependentNodes).Concat(this.ForceDirectedGraphCategoryNodes))),
                links);

            this.IsForceDirectedGraphDataSet = true;
        }

        /// <summary>
        /// Builds three kinds of links, each checked in both directions before it is added. Child
        /// rows link their category node to their sub node with value "10". Every pair of distinct
        /// categories is linked with "1". Every pair of standalone codes, and each standalone code
        /// with each category, is also linked with "1".
        /// </summary>
        private List<ForceDirectedGraphLink> GetLinks()
        {
            var tags = this.TagModels.Where((m) => !string.IsNullOrEmpty(m.CategoryValue)).Distinct().ToList();
            var links = new List<ForceDirectedGraphLink>();

            foreach (var tag in tags)
            {
                var node = this.ForceDirectedGraphSubNodes.FirstOrDefault((m) => m.name == tag.CategoryValue);
                var categoryNode = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((m) => m.name == tag.Category);
                // Category node and sub node are looked up by name, and the link is added only if
                // no link joins them in either direction.
                if (links.FirstOrDefault((m) => (m.source == categoryNode.id && m.target == node.id) || (m.source == node.id && m.target == categoryNode.id)) == null)
                {
                    links.Add(new ForceDirectedGraphLink() { source = categoryNode.id, target = node.id, value = "10" });
                }
            }

            // uniqueCategories includes categories seen only on child rows. After Distinct each
            // category appears once.
            var uniqueCategories = this.TagModels.Where((m) => !string.IsNullOrEmpty(m.Category)).Select((m) => m.Category).Distinct().ToList();
            foreach (var category1 in uniqueCategories)
            {
                var category1Node = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((m) => m.name == category1);
                foreach (var category2 in uniqueCategories)
                {
                    var category2Node = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((m) => m.name == category2);
                    if (category1 != category2)
                    {
                        // Each unordered category pair is added once. With categories X and Y,
                        // only X–Y is stored, not also Y–X.
                        if (links.FirstOrDefault((m) => (m.source == category1Node.id && m.target == category2Node.id) || (m.source == category2Node.id && m.target == category1Node.id)) == null)
                        {
                            links.Add(new ForceDirectedGraphLink() { source = category1Node.id, target = category2Node.id, value = "1" });
                        }
                    }
                }
            }

            // With standalone codes D and E and categories X and Y, this loop adds D–E, D–X, D–Y,
            // E–X and E–Y.
            var uniqueIndependentCodes = this.TagModels.Where((m) => !string.IsNullOrEmpty(m.Name) && string.IsNullOrEmpty(m.Category)).Select((m) => m.Name).Distinct().ToList();
            foreach (var code in uniqueIndependentCodes)
            {
                var independentNode1 = this.ForceDirectedGraphIndependentNodes.FirstOrDefault((m) => m.name == code);
                foreach (var code2 in uniqueIndependentCodes)
                {
                    var independentNode2 = this.ForceDirectedGraphIndependentNodes.FirstOrDefault((m) => m.name == code2);
                    if (code != code2)
                    {
                        if (links.FirstOrDefault((m) => (m.source == independentNode1.id && m.target == independentNode2.id) || (m.source == independentNode2.id && m.target == independentNode1.id)) == null)
                        {
                            links.Add(new ForceDirectedGraphLink() { source = independentNode1.id, target = independentNode2.id, value = "1" });
                        }
                    }
                }

                foreach (var category in uniqueCategories)
                {
                    var independentNode2 = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((m) => m.name == category);
                    if (links.FirstOrDefault((m) => (m.source == independentNode1.id && m.target == independentNode2.id) || (m.source == independentNode2.id && m.target == independentNode1.id)) == null)
                    {
                        links.Add(new ForceDirectedGraphLink() { source = independentNode1.id, target = independentNode2.id, value = "1" });
                    }
                }
            }
            return links;
        }

        /// <summary>
        /// Maps clicked graph node IDs back to TagModels rows by looking in sub, independent and
        /// category nodes, in that order, and stops at the first hit. Unknown IDs are skipped. A
        /// null or empty array yields an empty selection.
        /// </summary>
        public void UpdateSelection(string[] ids)
        {
            var selectedItems = new List<ReviewCodeItem>();
            if (ids?.Any() == true)
            {
                foreach (var id in ids)
                {
                    var subNode = this.ForceDirectedGraphSubNodes.FirstOrDefault((d) => d.id == id);
                    if (subNode != null)
                    {
                        // A sub node maps to the first row with that CategoryValue, even when
                        // several rows share it.
                        var subItem = this.TagModels.FirstOrDefault((tag) => !string.IsNullOrEmpty(tag.CategoryValue) && tag.CategoryValue == subNode.name);
                        if (subItem != null)
                        {
                            selectedItems.Add(subItem);
                            continue;
                        }
                    }

                    var independentNode = this.ForceDirectedGraphIndependentNodes.FirstOrDefault((node) => node.id == id);
                    if (independentNode != null)
                    {
                        var independentItem = this.TagModels.FirstOrDefault((tag) => !string.IsNullOrEmpty(tag.Name) && string.IsNullOrEmpty(tag.Category) && tag.Name == independentNode.name);
                        if (independentItem != null)
                        {
                            selectedItems.Add(independentItem);
                            continue;
                        }
                    }

                    var categoryNode = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((node) => node.id == id);
                    if (categoryNode != null)
                    {
                        var categoryItem = this.TagModels.FirstOrDefault((tag) => string.IsNullOrEmpty(tag.Name) && !string.IsNullOrEmpty(tag.Category) && tag.Category == categoryNode.name);
                        if (categoryItem != null)
                        {
                            selectedItems.Add(categoryItem);
                        }
                    }
                }
            }

            // Assigning the selection runs the property callback, which updates the reader filter
            // and the graph highlight.
            SelectedTagViewModels = selectedItems;
        }

        /// <summary>
        /// Reverse of UpdateSelection: turns selected rows into node IDs using the same kind order.
        /// It returns early until graph data exists and sets null when no row maps to a node.
        /// </summary>
        private void UpdateForceDirectedGraphSelection()
        {
            if (this.ForceDirectedGraphData == null)
            {
                return;
            }

            if (SelectedTagViewModels?.Any() == true)
            {
                var selectedNodeItemIDs = new List<string>();
                foreach (var tag in SelectedTagViewModels)
                {
                    var subNode = this.ForceDirectedGraphSubNodes.FirstOrDefault((node) => !string.IsNullOrEmpty(tag.CategoryValue) && node.name == tag.CategoryValue);
                    if (subNode != null)
                    {
                        selectedNodeItemIDs.Add(subNode.id);
                        continue;
                    }

                    var independentNode = this.ForceDirectedGraphIndependentNodes.FirstOrDefault((node) => !string.IsNullOrEmpty(tag.Name) && string.IsNullOrEmpty(tag.Category) && node.name == tag.Name);
                    if (independentNode != null)
                    {
                        selectedNodeItemIDs.Add(independentNode.id);
                        continue;
                    }

                    var categoryNode = this.ForceDirectedGraphCategoryNodes.FirstOrDefault((node) => string.IsNullOrEmpty(tag.Name) && !string.IsNullOrEmpty(tag.Category) && node.name == tag.Category);
                    if (categoryNode != null)
                    {
                        selectedNodeItemIDs.Add(categoryNode.id);
                    }
                }

                if (selectedNodeItemIDs.Any())
                {
                    SelectedGraphNodeItemIDs = selectedNodeItemIDs.ToArray();
                    return;
                }
            }

            SelectedGraphNodeItemIDs = null;
        }

        private void SetGroupFilter(IReadOnlyList<ReviewCodeItem> selectedGroups)
        {
            // Without an advanced filter model the method returns before any refresh.
            if (ResultListViewModel.ListViewModel.AdvancedFilterModel == null)
            {
                return;
            }

            // The reader keeps at most one single-group and one multi-group criterion, found by
            // the static tag objects. An empty or null selection removes both and unhooks their
            // change handlers.
            if (selectedGroups == null || selectedGroups.Count == 0)
            {
                var oldCriterionsForAllGroups =
                    ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.Where(crit => crit.Tag == SingleGroupCriterionTag || crit.Tag == MultipleGroupsCriterionTag)
                        .ToArray();

                ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.RemoveRange(oldCriterionsForAllGroups);

                foreach (var oldCriterionForAllGroups in oldCriterionsForAllGroups)
                {
                    oldCriterionForAllGroups.PropertyChanged -= this.GroupFilterCriterionPropertyChanged;
                }
            }
            else if (selectedGroups.Count == 1)
            {
                // One selected row: any multi-group criterion is removed. An existing single-group
                // criterion is reused by swapping its item, or a new one is created, tagged and
                // hooked.
                var criterionForMultipleGroups =
                    ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.Where(crit => crit.Tag == MultipleGroupsCriterionTag)
                        .ToArray();

                ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.RemoveRange(criterionForMultipleGroups);

                foreach (var oldCriterionForMultipleGroups in criterionForMultipleGroups)
                {
                    oldCriterionForMultipleGroups.PropertyChanged -= this.GroupFilterCriterionPropertyChanged;
                }

                var criterionForSingleGroup = ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.FirstOrDefault(
                    crit => crit.Tag == SingleGroupCriterionTag);
                if (criterionForSingleGroup == null)
                {
                    criterionForSingleGroup = GetCriterionForSingleGroupFilter(selectedGroups[0]);
                    if (criterionForSingleGroup != null)
                    {
                        criterionForSingleGroup.Tag = SingleGroupCriterionTag;
                        // Removing the criterion in the filter UI is redirected to
                        // ClearGroupFilter, which clears the selection instead.
                        criterionForSingleGroup.Remove += ClearGroupFilter;
                        criterionForSingleGroup.PropertyChanged += this.GroupFilterCriterionPropertyChanged;
                        ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.Add(criterionForSingleGroup);
                    }
                }
                else
                {
                    UpdateCriterionForSingleGroupFilter(criterionForSingleGroup, selectedGroups[0]);
                }
            }
            else
            {
                // Two or more rows: the single-group criterion is removed and a multi-group
                // criterion is reused or created with the current set operation.
                var criterionForSingleGroup =
                    ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.Where(crit => crit.Tag == SingleGroupCriterionTag)
                        .ToArray();

                ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.RemoveRange(criterionForSingleGroup);

                foreach (var oldCriterionForSingleGroup in criterionForSingleGroup)
                {
                    oldCriterionForSingleGroup.PropertyChanged -= this.GroupFilterCriterionPropertyChanged;
                }


                var criterionForMultipleGroups = ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.FirstOrDefault(
                    crit => crit.Tag == MultipleGroupsCriterionTag);
                if (criterionForMultipleGroups == null)
                {
                    criterionForMultipleGroups = GetCriterionForMultipleGroupsFilter(selectedGroups);
                    if (criterionForMultipleGroups != null)
                    {
                        criterionForMultipleGroups.Tag = MultipleGroupsCriterionTag;
                        criterionForMultipleGroups.Remove += ClearGroupFilter;
                        criterionForMultipleGroups.PropertyChanged += this.GroupFilterCriterionPropertyChanged;
                        ResultListViewModel.ListViewModel.AdvancedFilterModel.Criteria.Add(criterionForMultipleGroups);
                    }
                }
                else
                {
                    UpdateCriterionForMultipleGroupsFilter(criterionForMultipleGroups, selectedGroups);
                }
            }

            // The filter is refreshed after every change, including the clearing case.
            ResultListViewModel.ListViewModel.AdvancedFilterModel.RequestRefresh();
        }

        /// <summary>
        /// Cancels the filter UI's own removal and clears the selection instead. The selection
        /// callback then runs SetGroupFilter, which removes the tagged criterion and keeps rows and
        /// filter in step.
        /// </summary>
        private void ClearGroupFilter(object sender, CancelEventArgs e)
        {
            ClearGroupFilter();
            e.Cancel = true;
        }

        private void ClearGroupFilter()
        {
            this.SelectedTagViewModels = null;
        }

        private void GroupFilterCriterionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only set-operation changes matter, and they are stored only when they come from a
            // multi-group criterion.
            if (e.PropertyName != nameof(MultipleItemsCriterionViewModel<ReviewCodeItem, LocationContext>.FilterSetOperation))
            {
                return;
            }

            if (sender is ItemInGroupsCriterion<ReviewCodeItem, LocationContext> criterion)
            {
                this.SetValue(FilterSetOperationProperty, criterion.FilterSetOperation);
            }
        }

        /// <summary>
        /// Shared empty set returned for groups without quotations, so no new set is allocated for
        /// them.
        /// </summary>
        private static readonly HashSet<LocationContext> EmptyItemSet = new HashSet<LocationContext>();

        /// <summary>
        /// Reference-identity marker for the single-group criterion. SetGroupFilter finds its own
        /// criteria by tag rather than by type.
        /// </summary>
        private static readonly object SingleGroupCriterionTag = new object();

        /// <summary>
        /// Creates a single-group criterion that tests each reader item through
        /// ItemInGroupPredicate and shows the group through its FilterDisplayName property.
        /// </summary>
        private FilterCriterionViewModel GetCriterionForSingleGroupFilter(ReviewCodeItem group)
        {
            return new ItemInGroupCriterion<ReviewCodeItem, LocationContext>(
                SingleGroupFilterHeading,
                group,
                this.ItemInGroupPredicate,
                "FilterDisplayName");
        }

        private Func<object, ReviewCodeItem, bool> ItemInGroupPredicate => (itemVM, groupVM) =>
        {
            var predicateSet = GetItemInGroupPredicateCache(groupVM);
            // Items that are not LocationContext become null through the as-cast and fail the
            // check unless the set holds null.
            return predicateSet.Contains(itemVM as LocationContext);
        };

        // caching help for ItemInGroupPredicate
        private Tuple<ReviewCodeItem, int, HashSet<LocationContext>> ItemInGroupPredicateCache;

        /// <summary>
        /// Builds the set of quotations for a row. A category row (empty Name) matches quotations
        /// with any code in that category. A named row matches quotations with any code of that
        /// name in any category. The scan runs on every call, and the cache only avoids rebuilding
        /// the HashSet.
        /// </summary>
        private HashSet<LocationContext> GetItemInGroupPredicateCache(ReviewCodeItem groupVM)
        {
            List<LocationContext> quotationsInGroup;

            if (string.IsNullOrEmpty(groupVM.Name))
            {
                quotationsInGroup = Configuration.QueryMatches.Where((m) => { return m.SuggestedCodes.Any((c) => { return c.Category == groupVM.Category; }); }).ToList();
            }
            else
            {
                quotationsInGroup = Configuration.QueryMatches.Where((m) => { return m.SuggestedCodes.Any((c) => { return c.Name == groupVM.Name; }); }).ToList();
            }

            // No matching quotation returns the shared empty set and leaves the cache as it is.
            if (quotationsInGroup is null || !quotationsInGroup.Any())
            {
                return EmptyItemSet;
            }

            // The cache is rebuilt when it is empty or holds a different row object. The row is
            // compared by reference, and the integer member is always written as 1.
            if (ItemInGroupPredicateCache is null || !ReferenceEquals(ItemInGroupPredicateCache.Item1, groupVM) ||
                ItemInGroupPredicateCache.Item2 != 1)
            {
                // cache updated
                ItemInGroupPredicateCache = new Tuple<ReviewCodeItem, int, HashSet<LocationContext>>(groupVM,
                    1,
                    new HashSet<LocationContext>(quotationsInGroup));
            }

            return ItemInGroupPredicateCache.Item3;
        }

        /// <summary>
        /// Reuses the existing single-group criterion by replacing its group instead of creating a
        /// new criterion.
        /// </summary>
        private static void UpdateCriterionForSingleGroupFilter(FilterCriterionViewModel criterion,
            ReviewCodeItem group)
        {
            ((ItemInGroupCriterion<ReviewCodeItem, LocationContext>)criterion).Item = group;
        }

        /// <summary>
        /// Reference-identity marker for the multi-group criterion.
        /// </summary>
        private static readonly object MultipleGroupsCriterionTag = new object();

        /// <summary>
        /// The criterion shows the union heading or the intersection heading depending on its set
        /// operation. It starts with the operation last stored in FilterSetOperation.
        /// </summary>
        private FilterCriterionViewModel GetCriterionForMultipleGroupsFilter(
            IReadOnlyList<ReviewCodeItem> groups)
        {
            return new ItemInGroupsCriterion<ReviewCodeItem, LocationContext>(
                MultipleGroupsUnionFilterHeading,
                MultipleGroupsIntersectionFilterHeading,
                groups,
                this.FilterSetOperation,
                this.ItemInGroupPredicate,
                "FilterDisplayName");
        }

        /// <summary>
        /// Reuses the multi-group criterion by swapping in the new group list, which keeps its set
        /// operation.
        /// </summary>
        private static void UpdateCriterionForMultipleGroupsFilter(FilterCriterionViewModel criterion,
            IReadOnlyList<ReviewCodeItem> groups)
        {
            ((ItemInGroupsCriterion<ReviewCodeItem, LocationContext>)criterion).Items = groups;
        }

        #region Filter-related loca

        private static UiString SingleGroupFilterHeading => UiStrings.QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Item_〳GreaterThan〵.UiString();

        private static UiString MultipleGroupsUnionFilterHeading => UiStrings.QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_codes.UiString();

        private static UiString MultipleGroupsIntersectionFilterHeading => UiStrings.QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_codes.UiString();
        #endregion

        /// <summary>
        /// Intentional mode and any other non-Default mode get the Intentional AI Coding link
        /// title.
        /// </summary>
        public UiString LearnMoreLinkTitle
        {
            get
            {
                if (Configuration.AIToolMode != OpenAIToolMode.Default)
                {
                    return UiStrings.IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding.UiString();
                }
                return UiStrings.SelectDocuments__Learn_more_about_AI_Coding.UiString();
            }
        }

        #region QuotationReader

        /// <summary>
        /// Ensures the reader view model is created once, while its content is refreshed on every
        /// SetData.
        /// </summary>
        private bool QuotationReaderInitialized;

        private void InitializeQuotationReader()
        {
            if (!this.QuotationReaderInitialized)
            {
                // Reader margin, comment and item size are read from and written to the named
                // entries in the module's settings.
                var readerSettings = new QuotationReaderSettingsMapper(Settings.Default, StringExtensions.NlsNeutral("ConceptsQuotationReaderMargin"), StringExtensions.NlsNeutral("ConceptsQuotationReaderComment"), StringExtensions.NlsNeutral("ConceptsQuotationReaderItemSize"));

                this.ResultListViewModel = new QuotationReaderViewModel(this, ProjectUiSession,
                                                                        this.UiService, readerSettings, isNotesList: false, canExpandItemContent: true, canCommentItemContent: true)
                {
                    IsResultList = true
                };

                // Contexts whose quotation could not be resolved are still listed.
                this.ResultListViewModel.ListViewModel.ShowUnresolvedContext = true;

                this.QuotationReaderInitialized = true;
            }

            // Reassigning ContextList lets the reader show new matches after clustering without
            // being recreated.
            this.ResultListViewModel.ContextList = Configuration.QueryMatches;
        }
        #endregion

        #region IQuotationReaderUserInterface members

        /// <summary>
        /// The reader's close request is ignored. The page closes through its own navigation and
        /// OnClosing.
        /// </summary>
        void IQuotationReaderUserInterface.Close()
        {
        }

        #endregion

        /// <summary>
        /// Set when the user confirms cancelling, either in the cancel dialog or by declining an
        /// apply retry, so OnClosing allows the close without asking again.
        /// </summary>
        private bool CancelInProgress;

        /// <summary>
        /// Returning true lets the page close. After a confirmed cancel it closes at once.
        /// Otherwise the dialog decides: false (Cancel AI coding) gives true and closes, true
        /// (Continue) gives false and stays, and null becomes true through ?? and then false, so
        /// the page stays.
        /// </summary>
        public override bool OnClosing()
        {
            if (CancelInProgress)
            {
                return true;
            }

            return !(ShowCancelDialog() ?? true);
        }

        /// <summary>
        /// Holds the last dialog created by ShowCancelDialog. It is null until the first cancel
        /// prompt, and AutoCloseCancelDialog checks for that.
        /// </summary>
        AtlasDialog CancelDialog;
    }
}
