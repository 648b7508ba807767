/*
 * Drives a three-page wizard that finds codes in focus-group documents and applies the chosen
 * codings, with a pattern-selection page, a coding-choice page and a summary page. Each page is
 * described by a StateItem held in a dictionary, and SwitchState copies the chosen item's title,
 * detail view model and button settings into the dependency properties the view binds to. The
 * view's buttons reach OnPressed through PressedCommand. Execute on the first page hands the
 * documents and pattern settings to a FocusGroupAutoCodingHandler and fills the coding list from
 * its codes. Execute on the second page runs the handler on that list, and Execute on the summary
 * accepts the dialog, while the child view models call back through Parent to switch the Execute
 * button on or off.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels
{
    using static RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views.FocusGroupdataAutoCodingDialog;
    using static RENVETIX.ElsaTia.Common.UiStringExtensions;

    public class FocusGroupdataAutoCodingViewModel : ViewModel
    {
        /// <summary>
        /// The three page view models are created once and reused for the whole dialog, so going
        /// back and forward keeps their state; only the coding list is cleared on Back.
        /// </summary>
        private readonly ChooseCodingViewModel chooseCodingViewModel = new ChooseCodingViewModel();
        private readonly PatternSelectionControlViewModel patternSelectionControlViewModel = new PatternSelectionControlViewModel();
        private readonly SummaryViewModel summaryViewModel = new SummaryViewModel();

        /// <summary>
        /// Created in Initialize only when a session is given; the Execute path in OnPressed and
        /// SetResults call it, so the dialog needs a non-null session before Execute is pressed.
        /// </summary>
        private FocusGroupAutoCodingHandler handler;
        private ProjectUiSession session;
        private IUiService UiService;

        /// <summary>
        /// Page descriptions keyed by int: the first is stored under the cast Page value and the
        /// other two under the literal keys 1 and 2, and this dictionary is passed to the
        /// StateTransitionHelper calls that pick the next page.
        /// </summary>
        private Dictionary<int, StateItem> states = new Dictionary<int, StateItem>();

        /// <summary>
        /// The order matters: SwitchState must apply the first page before Initialize runs, because
        /// Initialize calls SetExecuteButtonState, which reads CurrentState.PageIndex.
        /// </summary>
        public FocusGroupdataAutoCodingViewModel(ProjectUiSession projectsession, IUiService service)
        {
            // The command's string parameter selects the action in OnPressed.
            PressedCommand = new GenericCommand<string>(OnPressed);
            CurrentDetailViewModel = patternSelectionControlViewModel;
            FirstPageSelected = true;
            session = projectsession;
            UiService = service;

            // First page: Back is shown but disabled since there is no earlier page, and Execute,
            // labelled Next, starts enabled, matching the pattern page's preselected Pattern1.
            states[(int)Page.PATTERSELECTION] = new StateItem()
            {
                Title = UiStrings.FocusGroupdataAutoCodingViewModel__Choose_Pattern.UiString(),
                ViewModel = patternSelectionControlViewModel,
                CancelButtonTitle = UiStrings.Global__Cancel.UiString(),
                CancelButtonEnabled = true,
                CancelButtonVisible = true,
                BackButtonTitle = UiStrings.Global__Back.UiString(),
                BackButtonEnabled = false,
                BackButtonVisible = true,
                ExecuteButtonTitle = UiStrings.FocusGroupdataAutoCodingViewModel__Next.UiString(),
                ExecuteButtonEnabled = true,
                ExecuteButtonVisible = true,
                PageIndex = Page.PATTERSELECTION
            };

            // Second page: Execute, labelled Code, starts disabled; SwitchState applies this false
            // value after AddItemsToCodingView has already set the button, and OnPressed then
            // calls chooseCodingViewModel.SelectionStateChanged.
            states[1] = new StateItem()
            {
                Title = UiStrings.FocusGroupdataAutoCodingViewModel__Choose_Coding.UiString(),
                ViewModel = chooseCodingViewModel,
                CancelButtonTitle = UiStrings.Global__Cancel.UiString(),
                CancelButtonEnabled = true,
                CancelButtonVisible = true,
                BackButtonTitle = UiStrings.Global__Back.UiString(),
                BackButtonEnabled = true,
                BackButtonVisible = true,
                ExecuteButtonTitle = UiStrings.Global__Code.UiString(),
                ExecuteButtonEnabled = false,
                ExecuteButtonVisible = true,
                PageIndex = Page.CHOOSECODING
            };

            // Summary page: no title, Cancel and Back are hidden and disabled, and the remaining
            // Close button is routed by OnPressed to View.AcceptDialog.
            states[2] = new StateItem()
            {
                Title = UiString.Empty,
                ViewModel = summaryViewModel,
                CancelButtonTitle = UiStrings.Global__Cancel.UiString(),
                CancelButtonEnabled = false,
                CancelButtonVisible = false,
                BackButtonTitle = UiStrings.Global__Back.UiString(),
                BackButtonEnabled = false,
                BackButtonVisible = false,
                ExecuteButtonTitle = UiStrings.Global__Close.UiString(),
                ExecuteButtonEnabled = true,
                ExecuteButtonVisible = true,
                PageIndex = Page.SUMMARY
            };

            SwitchState(states[(int)Page.PATTERSELECTION]);
            Initialize();
        }
        private void Initialize()
        {
            // Without a session no handler is made and the children's Parent links stay unset, so
            // their property callbacks do not reach this view model.
            if (session == null) return;

            handler = new FocusGroupAutoCodingHandler(session, UiService);

            // SummaryViewModel gets no Parent; only these two children report back to the wizard.
            chooseCodingViewModel.Parent = this;
            patternSelectionControlViewModel.Parent = this;

            SetExecuteButtonState(true);
        }

        /// <summary>
        /// Optional; used only to accept the dialog from the summary page.
        /// </summary>
        public FocusGroupdataAutoCodingDialog View { get; set; }
        /// <summary>
        /// Set by SwitchState; SetExecuteButtonState and OnPressed read its PageIndex, so it must
        /// be set before either is first called.
        /// </summary>
        public StateItem CurrentState { get; set; }
        public GenericCommand<string> PressedCommand { get; }

        /// <summary>
        /// Called from the pattern page when a regex fails to parse or becomes valid again; it
        /// enables Execute exactly when there is no validation error, on whatever page is current,
        /// and the comparison skips a SetValue when nothing changes.
        /// </summary>
        public void ValidationStateChanged(bool validationError)
        {
            if (this.ExecuteButtonEnabled != !validationError)
            {
                this.ExecuteButtonEnabled = !validationError;
            }
        }

        /// <summary>
        /// Acts only on the pattern-selection and choose-coding pages; on the summary page the call
        /// is ignored, so late child callbacks leave the Close button alone.
        /// </summary>
        public void SetExecuteButtonState(bool active)
        {
            if (CurrentState.PageIndex == Page.CHOOSECODING)
            {
                if (this.ExecuteButtonEnabled != active)
                {
                    this.ExecuteButtonEnabled = active;
                }
            }
            else if (CurrentState.PageIndex == Page.PATTERSELECTION)
            {
                if (this.ExecuteButtonEnabled != active)
                {
                    this.ExecuteButtonEnabled = active;
                }
            }
        }

        /// <summary>
        /// Returns null without a session, an empty list when Documents is null or empty, and
        /// otherwise only the text documents; for example, three documents of which one is not text
        /// give a list of two.
        /// </summary>
        private List<Model.CoreModel.Document> GetSelectedDocuments()
        {
            if (session == null) return null;

            if (this.Documents != null && this.Documents.Any())
                return this.Documents.Where(doc => doc.IsTextDocument).ToList();
            else
                return new List<Model.CoreModel.Document>();
        }

        public static bool AreSelectedDocumentsInDocumentManager(ProjectUiSession session)
        {
            if (session == null) return false;

            ReadOnlyObservableCollection<PrimaryItem> DocumentManagerItems = session.MainWindow?.PrimaryContent?.Items;

            return false;
        }

        /// <summary>
        /// Handles the button command parameter, either "BackButton" or "ExecuteButton"; any other
        /// string does nothing here.
        /// </summary>
        private void OnPressed(string destination)
        {
            if (destination == "BackButton")
            {
                // Leaving the coding page clears its list, so that the next Execute on the first
                // page, which adds one item per code, does not add the codes a second time.
                if (CurrentState.PageIndex == Page.CHOOSECODING) chooseCodingViewModel.Items.Clear();

                // The helper picks the previous StateItem from the states dictionary.
                SwitchState(StateTransitionHelper.GetNextStateOnBack(CurrentState, states));

                return;
            }
            else if (destination == "ExecuteButton")
            {
                // The current document selection and all pattern settings are pushed into the
                // handler before it is asked for codes, so GetCodes works on the values chosen on
                // this page.
                if (CurrentState.PageIndex == Page.PATTERSELECTION)
                {
                    var selectedDocuments = GetSelectedDocuments();
                    handler.Documents = selectedDocuments;
                    handler.Typ = GetChosenPatternTyp();
                    handler.Pattern = GetPattern();
                    handler.Regex = GetRegexValue();

                    // A HashSet, so each code appears once in the coding list.
                    var uniqueCodes = handler.GetCodes();

                    AddItemsToCodingView(uniqueCodes);
                }
                else if (CurrentState.PageIndex == Page.CHOOSECODING)
                {
                    // Execute stays off while Process handles the whole item list, unchecked items
                    // included with their Checked flag, and is turned back on after Process
                    // returns.
                    ExecuteButtonEnabled = false;
                    handler.Process(chooseCodingViewModel.Items);
                    ExecuteButtonEnabled = true;
                }
                else if (CurrentState.PageIndex == Page.SUMMARY)
                {
                    // Accepting the dialog is skipped when no View is attached; the state switch
                    // below still runs.
                    if (View != null) View.AcceptDialog();
                }

                // Runs after the work of every page; when moving to the coding page, that page's
                // stored disabled Execute value overwrites what AddItemsToCodingView set.
                SwitchState(StateTransitionHelper.GetNextStateOnExecute(CurrentState, states));

                // Called after SwitchState, so it runs with the coding page current and its stored
                // button values already applied.
                if (CurrentState.PageIndex == Page.CHOOSECODING)
                {
                    chooseCodingViewModel.SelectionStateChanged();
                }

                // Refreshes the summary count after every Execute, including the one on the first
                // page, from the handler's current number of code mappings.
                SetResults(handler.NrOfCodeMappings());
            }
        }

        /// <summary>
        /// The summary view model takes the count as text, so 12 is passed on as "12".
        /// </summary>
        private void SetResults(int nrOfResults)
        {
            summaryViewModel.SetNumberOfResults(nrOfResults.ToString());
        }

        private void AddItemsToCodingView(HashSet<string> uniqueCodes)
        {
            foreach (var code in uniqueCodes)
            {
                var item = new ChooseCodingItem
                {
                    Checked = true,
                    Speaker = code,
                    Codes = code.Trim([' ', ':', '@']),
                    ValidationError = false,
                    ValidationErrorReason = string.Empty,
                    Parent = chooseCodingViewModel
                };

                chooseCodingViewModel.Items.Add(item);
            }

            // This runs while CurrentState is still the pattern page, so SetExecuteButtonState
            // applies the value to that page's button.
            if (chooseCodingViewModel.Items.Count == 0)
                SetExecuteButtonState(false);
            else
                SetExecuteButtonState(true);
        }

        private bool GetPatternChoice()
        {
            return true;
        }

        /// <summary>
        /// This getter and the two below read the pattern page's current choice at the moment
        /// Execute is pressed on that page.
        /// </summary>
        private PatternTyp GetChosenPatternTyp()
        {
            return patternSelectionControlViewModel.GetTyp();
        }
        private Pattern GetPattern()
        {
            return patternSelectionControlViewModel.GetPattern();
        }

        private string GetRegexValue()
        {
            return patternSelectionControlViewModel.GetRegexValue();
        }

        /// <summary>
        /// Set by the caller before Execute on the first page; if it is left null, the handler
        /// receives an empty document list.
        /// </summary>
        public List<Model.CoreModel.Document> Documents { get; set; } = null;

        #region DependencyProperties
        /// <summary>
        /// Bindable state for the view, most of it written by SwitchState from the current
        /// StateItem. Some fields are registered under a different name than the field suggests,
        /// for example CancelButtonActiveProperty as CancelButtonEnabled, StepProperty as
        /// PatternSelection and FirstPageProperty as FirstPageSelected, and bindings use the
        /// registered name.
        /// </summary>
        public static readonly DependencyProperty CurrentDetailViewModelProperty =
            DependencyProperty.Register(
                nameof(CurrentDetailViewModel),
                typeof(ViewModel),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty CancelButtonTitleProperty =
            DependencyProperty.Register(
                nameof(CancelButtonTitle),
                typeof(string),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty CancelButtonActiveProperty =
            DependencyProperty.Register(
                nameof(CancelButtonEnabled),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty CancelButtonVisibilityProperty =
            DependencyProperty.Register(
                nameof(CancelButtonVisibility),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty BackButtonTitleProperty =
            DependencyProperty.Register(
                nameof(BackButtonTitle),
                typeof(string),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty BackButtonEnabledProperty =
            DependencyProperty.Register(
                nameof(BackButtonEnabled),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty BackButtonVisibilityProperty =
            DependencyProperty.Register(
                nameof(BackButtonVisibility),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty ExecuteButtonTitleProperty =
            DependencyProperty.Register(
                nameof(ExecuteButtonTitle),
                typeof(string),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty ExecuteButtonEnabledProperty =
            DependencyProperty.Register(
                nameof(ExecuteButtonEnabled),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty ExecuteButtonVisibilityProperty =
            DependencyProperty.Register(
                nameof(ExecuteButtonVisibility),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty DetailPageTitelProperty =
            DependencyProperty.Register(
                nameof(DetailPageTitel),
                typeof(string),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty PatternIndexProperty =
            DependencyProperty.Register(
                nameof(PatternIndex),
                typeof(int),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty StepProperty =
            DependencyProperty.Register(
                nameof(PatternSelection),
                typeof(PatternSelectionControlViewModel),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty FirstPageProperty =
            DependencyProperty.Register(
                nameof(FirstPageSelected),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty SecondPageSelectedProperty =
            DependencyProperty.Register(
                nameof(SecondPageSelected),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));
        public static readonly DependencyProperty ThirdPageSelectedProperty =
            DependencyProperty.Register(
                nameof(ThirdPageSelected),
                typeof(bool),
                typeof(FocusGroupdataAutoCodingViewModel),
                new PropertyMetadata(default));

        public ViewModel CurrentDetailViewModel
        {
            get { return (ViewModel)GetValue(CurrentDetailViewModelProperty); }
            set { SetValue(CurrentDetailViewModelProperty, value); }
        }
        public string CancelButtonTitle
        {
            get { return (string)GetValue(CancelButtonTitleProperty); }
            set { SetValue(CancelButtonTitleProperty, value); }
        }
        public bool CancelButtonEnabled
        {
            get { return (bool)GetValue(CancelButtonActiveProperty); }
            set { SetValue(CancelButtonActiveProperty, value); }
        }
        public bool CancelButtonVisibility
        {
            get { return (bool)GetValue(CancelButtonVisibilityProperty); }
            set { SetValue(CancelButtonVisibilityProperty, value); }
        }
        public string BackButtonTitle
        {
            get { return (string)GetValue(BackButtonTitleProperty); }
            set { SetValue(BackButtonTitleProperty, value); }
        }
        public bool BackButtonEnabled
        {
            get { return (bool)GetValue(BackButtonEnabledProperty); }
            set { SetValue(BackButtonEnabledProperty, value); }
        }
        public bool BackButtonVisibility
        {
            get { return (bool)GetValue(BackButtonVisibilityProperty); }
            set { SetValue(BackButtonVisibilityProperty, value); }
        }
        public string ExecuteButtonTitle
        {
            get { return (string)GetValue(ExecuteButtonTitleProperty); }
            set { SetValue(ExecuteButtonTitleProperty, value); }
        }
        /// <summary>
        /// Written by SwitchState, ValidationStateChanged, SetExecuteButtonState and OnPressed; the
        /// last write wins, so the order of these calls in OnPressed decides what the user sees.
        /// </summary>
        public bool ExecuteButtonEnabled
        {
            get { return (bool)GetValue(ExecuteButtonEnabledProperty); }
            set { SetValue(ExecuteButtonEnabledProperty, value); }
        }
        public bool ExecuteButtonVisibility
        {
            get { return (bool)GetValue(ExecuteButtonVisibilityProperty); }
            set { SetValue(ExecuteButtonVisibilityProperty, value); }
        }
        /// <summary>
        /// Receives the page title from SwitchState; the summary page supplies UiString.Empty.
        /// </summary>
        public string DetailPageTitel
        {
            get { return (string)GetValue(DetailPageTitelProperty); }
            set { SetValue(DetailPageTitelProperty, value); }
        }
        public int PatternIndex
        {
            get { return (int)GetValue(PatternIndexProperty); }
            set { SetValue(PatternIndexProperty, value); }
        }
        public PatternSelectionControlViewModel PatternSelection
        {
            get { return (PatternSelectionControlViewModel)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }
        /// <summary>
        /// This flag and the two below are set together by SetSelectedPage, so exactly one of them
        /// is true after each SwitchState.
        /// </summary>
        public bool FirstPageSelected
        {
            get { return (bool)GetValue(FirstPageProperty); }
            set { SetValue(FirstPageProperty, value); }
        }
        public bool SecondPageSelected
        {
            get { return (bool)GetValue(SecondPageSelectedProperty); }
            set { SetValue(SecondPageSelectedProperty, value); }
        }
        public bool ThirdPageSelected
        {
            get { return (bool)GetValue(ThirdPageSelectedProperty); }
            set { SetValue(ThirdPageSelectedProperty, value); }
        }
        #endregion

        /// <summary>
        /// Copies the page's title, detail view model and each button's title, enabled and visible
        /// settings into the bound properties, but only when the page differs from the current one,
        /// so applying the same page again does not undo button changes made since. The page flags
        /// are set in either case.
        /// </summary>
        private void SwitchState(StateItem state)
        {
            if ((state != null) && (state != CurrentState))
            {
                CurrentState = state;
                DetailPageTitel = state.Title;
                CurrentDetailViewModel = state.ViewModel;
                CancelButtonTitle = state.CancelButtonTitle;
                CancelButtonEnabled = state.CancelButtonEnabled;
                CancelButtonVisibility = state.CancelButtonVisible;
                BackButtonTitle = state.BackButtonTitle;
                BackButtonEnabled = state.BackButtonEnabled;
                BackButtonVisibility = state.BackButtonVisible;
                ExecuteButtonTitle = state.ExecuteButtonTitle;
                ExecuteButtonEnabled = state.ExecuteButtonEnabled;
                ExecuteButtonVisibility = state.ExecuteButtonVisible;
            }

            if (state.PageIndex == Page.PATTERSELECTION)
            {
                SetSelectedPage(true, false, false);
            }
            else if (state.PageIndex == Page.CHOOSECODING)
            {
                SetSelectedPage(false, true, false);
            }
            else if (state.PageIndex == Page.SUMMARY)
            {
                SetSelectedPage(false, false, true);
            }
        }

        /// <summary>
        /// Each call in SwitchState passes exactly one true value; the coding page, for example,
        /// gives false, true, false.
        /// </summary>
        private void SetSelectedPage(bool first, bool second, bool third)
        {
            FirstPageSelected = first;
            SecondPageSelected = second;
            ThirdPageSelected = third;
        }
    }
}
