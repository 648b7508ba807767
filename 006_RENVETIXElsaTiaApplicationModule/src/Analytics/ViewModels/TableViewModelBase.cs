/*
 * Abstract base view model for analytics result views that can show a table, a Sankey diagram, a
 * bar chart or a force-directed graph, with exactly one of them visible at a time. Its dependency
 * properties carry table layout settings, and some of their change callbacks hand off to abstract
 * members of subclasses. A filter view model raises refresh events; each event bumps a counter and
 * queues an update at background priority, and that update runs Refresh only while updates are not
 * suspended. The constructor assigns the session and UI layer, sets defaults, reads settings, then
 * creates the filter view model and commands. Dispose unhooks the filter event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;
using RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph;
using RENVETIX.ElsaTia.UI.Converters;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels
{
    public abstract class TableViewModelBase : AnalyticsViewModelBase, IDisposable
    {
        #region fields

        #region dependency properties

        /// <summary>
        /// The result table as a dependency property with a null default; nothing in this class
        /// reads or fills it.
        /// </summary>
        public static readonly DependencyProperty ResultsProperty =
            DependencyProperty.Register(
                "Results",
                typeof(DataTable),
                typeof(TableViewModelBase),
                new PropertyMetadata(null));

        /// <summary>
        /// When true, EnableUpdates clears the suspension but does not run the queued update at
        /// once.
        /// </summary>
        public static readonly DependencyProperty IsEmptyWarningEnabledProperty =
            DependencyProperty.Register(
                "IsEmptyWarningEnabled",
                typeof(bool),
                typeof(TableViewModelBase),
                new PropertyMetadata(default(bool)));

        #region selection lists

        /// <summary>
        /// Default true. The toggle command only reads this value to pick the direction of its
        /// animation and never changes it.
        /// </summary>
        public static readonly DependencyProperty ShowSelectionListsProperty =
            DependencyProperty.Register(
                "ShowSelectionLists",
                typeof(bool),
                typeof(TableViewModelBase),
                new PropertyMetadata(true));

        /// <summary>
        /// The animation target of the selection-list toggle. The constructor sets 0.2 first, but
        /// ReadSettings then overwrites it with LastSelectorWidth.
        /// </summary>
        public static readonly DependencyProperty SelectorWidthProperty =
            DependencyProperty.Register(
                "SelectorWidth",
                typeof(double),
                typeof(TableViewModelBase),
                new PropertyMetadata(0.0));

        public double SelectorWidth
        {
            get => (double)GetValue(SelectorWidthProperty);
            set => SetValue(SelectorWidthProperty, value);
        }

        /// <summary>
        /// Set to 0.8 in the constructor and not changed anywhere else in this class.
        /// </summary>
        public static readonly DependencyProperty TableWidthProperty =
            DependencyProperty.Register(
                "TableWidth",
                typeof(double),
                typeof(TableViewModelBase),
                new PropertyMetadata(0.0));

        public double TableWidth
        {
            get => (double)GetValue(TableWidthProperty);
            set => SetValue(TableWidthProperty, value);
        }

        #endregion selection lists

        #region table settings

        #region rotate column headers

        /// <summary>
        /// The change callback turns this flag into ColumnHeaderAngle; it runs only when the value
        /// actually changes.
        /// </summary>
        public static readonly DependencyProperty RotateColumnHeadersProperty =
            DependencyProperty.Register(
                "RotateColumnHeaders",
                typeof(bool),
                typeof(TableViewModelBase),
                new PropertyMetadata(false, DoRotateColumnHeaders));

        public bool RotateColumnHeaders
        {
            get => (bool)GetValue(RotateColumnHeadersProperty);
            set => SetValue(RotateColumnHeadersProperty, value);
        }

        /// <summary>
        /// Callbacks registered for this owner type only fire on TableViewModelBase instances, so
        /// the cast holds.
        /// </summary>
        private static void DoRotateColumnHeaders(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TableViewModelBase)d).DoRotateColumnHeaders((bool)e.NewValue);
        }

        private void DoRotateColumnHeaders(bool rotate)
        {
            // true gives 270 degrees (headers stand vertical), false gives 0 (horizontal).
            ColumnHeaderAngle = rotate ? 270 : 0;
        }

        public static readonly DependencyProperty ColumnHeaderAngleProperty =
            DependencyProperty.Register(
                "ColumnHeaderAngle",
                typeof(double),
                typeof(TableViewModelBase),
                new PropertyMetadata(0.0));

        public double ColumnHeaderAngle
        {
            get => (double)GetValue(ColumnHeaderAngleProperty);
            set => SetValue(ColumnHeaderAngleProperty, value);
        }

        #endregion rotate column headers

        #region auto size columns

        /// <summary>
        /// Default false. Each change is handed to the subclass through the abstract
        /// DoToggleAutoSizeColumns.
        /// </summary>
        public static readonly DependencyProperty AutoSizeColumnsProperty =
            DependencyProperty.Register(
                "AutoSizeColumns",
                typeof(bool),
                typeof(TableViewModelBase),
                new PropertyMetadata(false, DoToggleAutoSizeColumns));

        public bool AutoSizeColumns
        {
            get => (bool)GetValue(AutoSizeColumnsProperty);
            set => SetValue(AutoSizeColumnsProperty, value);
        }

        private static void DoToggleAutoSizeColumns(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TableViewModelBase)d).DoToggleAutoSizeColumns((bool)e.NewValue);
        }

        /// <summary>
        /// Subclasses apply the new auto-size state to their table; called from the change callback
        /// only.
        /// </summary>
        internal abstract void DoToggleAutoSizeColumns(bool value);

        #endregion auto size columns

        #region freeze row headers

        /// <summary>
        /// Default true. Because callbacks run only on change, neither SetSettingFreezeRowHeaders
        /// nor the index update runs for the default value; FrozenColumnIndex's own default of 1
        /// already matches it.
        /// </summary>
        public static readonly DependencyProperty FreezeRowHeadersProperty =
            DependencyProperty.Register(
                "FreezeRowHeaders",
                typeof(bool),
                typeof(TableViewModelBase),
                new PropertyMetadata(true, DoFreezeRowHeaders));

        public bool FreezeRowHeaders
        {
            get => (bool)GetValue(FreezeRowHeadersProperty);
            set => SetValue(FreezeRowHeadersProperty, value);
        }

        private static void DoFreezeRowHeaders(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TableViewModelBase)d).DoFreezeRowHeaders((bool)e.NewValue);
        }

        private void DoFreezeRowHeaders(bool freeze)
        {
            // The setting is stored through the subclass before the frozen column index changes.
            SetSettingFreezeRowHeaders(freeze);

            // Freezing keeps one leading column fixed (index 1); unfreezing sets 0, so no column
            // stays fixed.
            FrozenColumnIndex = freeze ? 1 : 0;
        }

        internal abstract void SetSettingFreezeRowHeaders(bool freeze);

        /// <summary>
        /// Default 1 so that it agrees with the default true of FreezeRowHeaders without a callback
        /// having run.
        /// </summary>
        public static readonly DependencyProperty FrozenColumnIndexProperty =
            DependencyProperty.Register(
                "FrozenColumnIndex",
                typeof(int),
                typeof(TableViewModelBase),
                new PropertyMetadata(1));

        public int FrozenColumnIndex
        {
            get => (int)GetValue(FrozenColumnIndexProperty);
            set => SetValue(FrozenColumnIndexProperty, value);
        }

        #endregion freeze row headers

        #region column width

        /// <summary>
        /// Default 100. It is separate from the protected TableColumnWidth field that the
        /// column-size dialog writes.
        /// </summary>
        public static readonly DependencyProperty ColumnWidthProperty =
            DependencyProperty.Register(
                "ColumnWidth",
                typeof(int),
                typeof(TableViewModelBase),
                new PropertyMetadata(100));

        public int ColumnWidth
        {
            get => (int)GetValue(ColumnWidthProperty);
            set => SetValue(ColumnWidthProperty, value);
        }

        #endregion column width
        #endregion table settings

        #endregion dependency properties

        private ProjectUiSession _Session;
        private SankeyControlViewModel _DiagramViewModel;
        private bool _IsLineColorModeNone;
        private bool _IsLineColorModeSource;
        private bool _IsLineColorModeTarget;
        private bool _IsLineColorModeBoth;
        private Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> _ForceDirectedGraphData;
        private EntityTableModel _TableChartModel;
        private bool _ShowChartTitle;
        private bool _ShowChartLegend;
        /// <summary>
        /// Protected so subclasses can set the backing field directly and skip the reset or
        /// selection logic in the property setter.
        /// </summary>
        protected EntityTableModel.Cell _SelectedChartModelCell;
        private string _ColumnHeaderTitle;
        /// <summary>
        /// The width restored when the selection lists reopen. ReadSettings copies it into
        /// SelectorWidth after ReadPrivateSettings, so its value at that point becomes the starting
        /// width.
        /// </summary>
        public double LastSelectorWidth;
        private bool _IsSankeyVisible;
        private bool _IsBarChartVisible;
        private bool _IsForceDirectedGraphVisible;
        private bool _IsTableVisible;
        private bool _AreOptionsAvailable;
        private GenericCommand<object> _EditCommentCommand;
        private GenericCommand<object> _OpenNetworkCommand;
        /// <summary>
        /// Makes Dispose run its work once; later calls return at once.
        /// </summary>
        private bool IsDisposed;
        /// <summary>
        /// Output of SetColumnSizeCommand_Execute: the rounded width and whether the last dialog
        /// produced a value.
        /// </summary>
        protected int TableColumnWidth;
        protected bool TableColumnWidthChanged;
        private bool _IsExtendedHeadersEnabled;
        #endregion fields

        public ProjectUiSession Session
        {
            get
            {
                return this._Session;
            }
        }

        public DataTable Results
        {
            get
            {
                return (DataTable)GetValue(ResultsProperty);
            }

            set
            {
                SetValue(ResultsProperty, value);
            }
        }

        #region properties
        /// <summary>
        /// Swapping the diagram moves the PropertyChanged and empty-area handlers from the old
        /// instance to the new one, so a replaced diagram no longer calls back into this view
        /// model.
        /// </summary>
        public SankeyControlViewModel DiagramViewModel
        {
            get
            {
                return _DiagramViewModel;
            }

            set
            {
                if (_DiagramViewModel != value)
                {
                    if (_DiagramViewModel != null)
                    {
                        _DiagramViewModel.PropertyChanged -= DiagramViewModel_PropertyChanged;
                        _DiagramViewModel.OnEmptyAreaClicked -= DiagramViewModel_OnEmptyAreaClicked;
                    }

                    _DiagramViewModel = value;
                    // Runs after the assignment so the line-colour flags reflect the new diagram,
                    // or fall back to None when it is null.
                    SetLinkolorProperties();

                    if (_DiagramViewModel != null)
                    {
                        _DiagramViewModel.PropertyChanged += DiagramViewModel_PropertyChanged;
                        _DiagramViewModel.OnEmptyAreaClicked += DiagramViewModel_OnEmptyAreaClicked;
                    }

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Clears all four flags and then sets one, so exactly one is true afterwards. If the mode
        /// is unchanged, its flag still goes false and back to true, which raises two
        /// notifications.
        /// </summary>
        protected void SetLinkolorProperties()
        {
            IsLineColorModeBoth = false;
            IsLineColorModeNone = false;
            IsLineColorModeSource = false;
            IsLineColorModeTarget = false;

            // Without a diagram, as with an unknown mode, None is set.
            switch (DiagramViewModel?.LinkColoringMode)
            {
                case LinkColoringMode.Gray:
                    IsLineColorModeNone = true;
                    break;
                case LinkColoringMode.SourceNode:
                    IsLineColorModeSource = true;
                    break;
                case LinkColoringMode.TargetNode:
                    IsLineColorModeTarget = true;
                    break;
                case LinkColoringMode.Both:
                    IsLineColorModeBoth = true;
                    break;
                default:
                    IsLineColorModeNone = true;
                    break;
            }
        }

        /// <summary>
        /// By default a click on an empty diagram area clears the UI selection; subclasses may
        /// override.
        /// </summary>
        protected virtual void DiagramViewModel_OnEmptyAreaClicked()
        {
            UiLayer.ClearSelection();
        }

        /// <summary>
        /// Empty hook for subclasses that react to diagram property changes.
        /// </summary>
        protected virtual void DiagramViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        { }

        public bool IsLineColorModeNone
        {
            get
            {
                return _IsLineColorModeNone;
            }

            set
            {
                if (_IsLineColorModeNone != value)
                {
                    _IsLineColorModeNone = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsLineColorModeSource
        {
            get
            {
                return _IsLineColorModeSource;
            }

            set
            {
                if (_IsLineColorModeSource != value)
                {
                    _IsLineColorModeSource = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsLineColorModeTarget
        {
            get
            {
                return _IsLineColorModeTarget;
            }

            set
            {
                if (_IsLineColorModeTarget != value)
                {
                    _IsLineColorModeTarget = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsLineColorModeBoth
        {
            get
            {
                return _IsLineColorModeBoth;
            }

            set
            {
                if (_IsLineColorModeBoth != value)
                {
                    _IsLineColorModeBoth = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Changes are detected by reference. Assigning a new tuple notifies; changing the lists
        /// inside the current tuple does not.
        /// </summary>
        public Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> ForceDirectedGraphData
        {
            get
            {
                return _ForceDirectedGraphData;
            }
            set
            {
                if (_ForceDirectedGraphData != value)
                {
                    _ForceDirectedGraphData = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Like ForceDirectedGraphData, only a different instance counts as a change.
        /// </summary>
        public EntityTableModel TableChartModel
        {
            get
            {
                return _TableChartModel;
            }

            set
            {
                if (_TableChartModel != value)
                {
                    _TableChartModel = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowChartTitle
        {
            get
            {
                return _ShowChartTitle;
            }

            set
            {
                if (_ShowChartTitle != value)
                {
                    _ShowChartTitle = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowChartLegend
        {
            get { return _ShowChartLegend; }
            set
            {
                if (_ShowChartLegend != value)
                {
                    _ShowChartLegend = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A changed value of null calls ResetSelections; any other value is passed to
        /// SetTableSelection. Both are virtual no-ops here.
        /// </summary>
        public EntityTableModel.Cell SelectedChartModelCell
        {
            get
            {
                return _SelectedChartModelCell;
            }

            set
            {
                if (_SelectedChartModelCell != value)
                {
                    _SelectedChartModelCell = value;

                    if (value == null)
                    {
                        ResetSelections();
                    }
                    else
                    {
                        SetTableSelection(value);
                    }
                }

                // Lies outside the change check, so every assignment notifies, even the same cell
                // again.
                OnPropertyChanged();
            }
        }

        protected virtual void ResetSelections()
        { }

        /// <summary>
        /// Strings compare by value, so setting equal text again raises no notification.
        /// </summary>
        public string ColumnHeaderTitle
        {
            get
            {
                return this._ColumnHeaderTitle;
            }

            set
            {
                if (this._ColumnHeaderTitle != value)
                {
                    this._ColumnHeaderTitle = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsEmptyWarningEnabled
        {
            get => (bool)GetValue(IsEmptyWarningEnabledProperty);
            set => SetValue(IsEmptyWarningEnabledProperty, value);
        }

        /// <summary>
        /// Only the filter refresh handler increments it in this class. Until it is above zero,
        /// UpdateResultsWorker never calls Refresh.
        /// </summary>
        protected int RefreshCount { get; set; }

        /// <summary>
        /// Set by SuspendUpdates and cleared by EnableUpdates; while true, queued and on-demand
        /// updates do nothing.
        /// </summary>
        public bool IsUpdateSupended { get; private set; }

        /// <summary>
        /// Taken from the UI layer in the constructor; UpdateUiService can replace it later.
        /// </summary>
        protected IUiService UiService { get; private set; }

        protected IUserInterfaceAbstraction UiLayer { get; }
        #endregion properties

        #region constructor

        protected TableViewModelBase() { }

        /// <summary>
        /// Order matters: the session and UI layer come first because settings and view models use
        /// them. Defaults are set before ReadSettings so stored settings can override them.
        /// CreateViewModels needs _Session. Setting IsSankeyVisible and IsBarChartVisible to false
        /// changes nothing, since the fields already are false, so UpdateDiagram does not run here.
        /// </summary>
        public TableViewModelBase(ProjectUiSession session, IUserInterfaceAbstraction userInterface)
            : this()
        {
            _Session = session;
            UiLayer = userInterface;
            // Reads UiService off the given interface, so a null userInterface throws here.
            UiService = userInterface.UiService;

            ShowSelectionLists = true;
            ShowChartLegend = false;
            ShowChartTitle = false;
            SelectorWidth = 0.2;
            TableWidth = 0.8;
            // This is a real change from false to true, so SetOptionsAvailable and the virtual
            // ToggleExportButton run now. A subclass override of ToggleExportButton therefore runs
            // before that subclass's constructor body.
            IsTableVisible = true;
            IsUpdateSupended = false;
            IsSankeyVisible = false;
            IsBarChartVisible = false;

            // Calls the abstract ReadPrivateSettings from within the base constructor, before the
            // subclass constructor body runs.
            ReadSettings();

            // Set after ReadSettings, so it is true when construction ends whatever
            // ReadPrivateSettings did.
            IsExtendedHeadersEnabled = true;

            CreateViewModels();
            CreateCommands();
        }

        /// <summary>
        /// The filter starts with the project's quotation filter as a global criterion. The Refresh
        /// subscription made here is removed in Dispose.
        /// </summary>
        private void CreateViewModels()
        {
            ResultFilterViewModel = new FilterViewModel();
            ResultFilterViewModel.AddGlobalFilterCriteria(_Session.Project.QuotationFilter);
            ResultFilterViewModel.Refresh += ResultFilterViewModel_Refresh;
        }

        /// <summary>
        /// Each event increments the counter and queues one worker call. Several quick events queue
        /// several calls, and each checks the suspension state when it runs, not when it was
        /// queued.
        /// </summary>
        private void ResultFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            RefreshCount++;

            Dispatch(UpdateResultsWorker, DispatcherPriority.Background);
        }
        #endregion constructor

        #region methods

        /// <summary>
        /// Only bar chart and Sankey views trigger UpdateDiagram here; table and force-directed
        /// graph views are left unchanged by this base implementation.
        /// </summary>
        protected override void Refresh()
        {
            if (IsBarChartVisible || IsSankeyVisible)
            {
                UpdateDiagram();
            }
        }

        private void UpdateResultsWorker()
        {
            // Both conditions are needed: at least one filter refresh has happened and updates are
            // not suspended.
            if (RefreshCount > 0 && !IsUpdateSupended)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Runs the same guarded update synchronously instead of through the dispatcher.
        /// </summary>
        internal void UpdateOnDemand()
        {
            UpdateResultsWorker();
        }

        internal virtual void UpdateUiService(IUiService uiService)
        {
            UiService = uiService;
        }

        public void SuspendUpdates()
        {
            IsUpdateSupended = true;
        }

        /// <summary>
        /// Clears the suspension. Unless the empty warning is enabled, it runs the guarded update
        /// synchronously, which still requires RefreshCount above zero.
        /// </summary>
        public void EnableUpdates()
        {
            IsUpdateSupended = false;
            if (!IsEmptyWarningEnabled)
            {
                UpdateResultsWorker();
            }
        }

        protected virtual void UpdateBarChart()
        { }

        protected virtual void SetTableSelection(EntityTableModel.Cell cell)
        { }

        protected virtual void UpdateSankey()
        { }

        private void ReadSettings()
        {
            // The duration in milliseconds comes from application settings, passed through
            // AtLeast(0) before use. All selection-list animations use it.
            AnimationDuration = new Duration(TimeSpan.FromMilliseconds(Properties.Settings.Default.SelectionListAnimationDuration.AtLeast(0)));

            ReadPrivateSettings();

            // Overwrites the 0.2 default with whatever LastSelectorWidth holds after
            // ReadPrivateSettings.
            SelectorWidth = LastSelectorWidth;
        }

        protected abstract void UpdateDiagram();
        protected abstract void ReadPrivateSettings();

        #endregion methods

        #region commands

        public bool ShowSelectionLists
        {
            get => (bool)GetValue(ShowSelectionListsProperty);
            set => SetValue(ShowSelectionListsProperty, value);
        }

        /// <summary>
        /// Commands that take a CanExecute predicate use the overridable or private predicates
        /// below; the rest can always execute.
        /// </summary>
        private void CreateCommands()
        {
            ToggleSelectionListsVisibilityCommand = new GenericCommand(ToggleSelectionListsVisibilityCommand_Execute);
            CompressTableCommand = new GenericCommand(CompressTableCommand_CanExecute, CompressTableCommand_Execute);
            OpenNetworkCommand = new GenericCommand<object>(OpenNetworkCommand_CanExecute, OpenNetworkCommand_Execute);
            EditCommentCommand = new GenericCommand<object>(EditCommentCommand_CanExecute, EditCommentCommand_Execute);
            ShowExtendedHeadersCommand = new GenericCommand(ShowExtendedHeadersCommand_CanExecute, ShowExtendedHeadersCommand_Execute);
            AutoSizeColumnsCommand = new GenericCommand(AutoSizeColumnsCommand_Execute);
            FreezeRowHeadersCommand = new GenericCommand(FreezeRowHeadersCommand_Execute);
            ToggleAutoLayoutCommand = new GenericCommand(ToggleAutoLayoutCommand_Execute);
            ToggleDisplayIconsCommand = new GenericCommand(ToggleDisplayIconsCommand_Execute);
            SetColumnSizeCommand = new GenericCommand(SetColumnSizeCommand_Execute);
            DeleteKeyBindingCommand =
                new GenericCommand<IReadOnlyList<IEntityViewModel>>(DeleteKeyBindingCommand_CanExecute, DeleteKeyBindingCommand_Execute);
            RenameKeyBindingCommand =
                new GenericCommand<IReadOnlyList<IEntityViewModel>>(RenameKeyBindingCommand_CanExecute, RenameKeyBindingCommand_Execute);
        }

        /// <summary>
        /// Compression is allowed by default; subclasses may restrict it.
        /// </summary>
        protected virtual bool CompressTableCommand_CanExecute()
        {
            return true;
        }

        protected abstract void CompressTableCommand_Execute();

        public GenericCommand CompressTableCommand { get; private set; }

        public Duration AnimationDuration { get; protected set; }

        /// <summary>
        /// Comand to toggle the visibility of the selection lists
        /// </summary>
        public GenericCommand ToggleSelectionListsVisibilityCommand { get; private set; }
        /// <summary>
        /// Handler for ToggleSelectionListsVisibilityCommand
        /// </summary>
        private void ToggleSelectionListsVisibilityCommand_Execute()
        {
            // ShowSelectionLists true animates from 0 open to LastSelectorWidth; false first saves
            // the current width and animates to 0. Example: with SelectorWidth 0.25 and the lists
            // off, LastSelectorWidth becomes 0.25 and the width goes 0.25 to 0; turning them on
            // later animates 0 to 0.25.
            DoubleAnimation animation;
            if (ShowSelectionLists)
            {
                animation = new DoubleAnimation(0, LastSelectorWidth, AnimationDuration);
            }
            else
            {
                LastSelectorWidth = SelectorWidth;
                animation = new DoubleAnimation(SelectorWidth, 0, AnimationDuration);
            }

            animation.EasingFunction = new CubicEase
            {
                EasingMode = EasingMode.EaseInOut
            };
            var storyboard = new Storyboard();

            // The animation targets this object directly, so no name scope is needed.
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath(SelectorWidthProperty));
            storyboard.Children.Add(animation);
            // Under WPF's default HoldEnd fill behaviour, the final animated value stays the
            // effective SelectorWidth after the storyboard ends.
            storyboard.Begin();
        }

        public GenericCommand ToggleAutoLayoutCommand { get; private set; }
        private void ToggleAutoLayoutCommand_Execute()
        {
            // Dereferences DiagramViewModel without a check, so a diagram must be assigned before
            // this runs.
            DiagramViewModel.IsAutoLayoutEnabled = !DiagramViewModel.IsAutoLayoutEnabled;
        }

        public GenericCommand ToggleDisplayIconsCommand { get; private set; }
        private void ToggleDisplayIconsCommand_Execute()
        {
            DiagramViewModel.IsIconDisplayEnabled = !DiagramViewModel.IsIconDisplayEnabled;
        }

        /// <summary>
        /// The four visibility setters keep the views mutually exclusive. Setting one true clears
        /// the others through their own setters. Setting one false when nothing else is visible
        /// brings the table back. Each then updates option availability, refreshes the diagram,
        /// notifies and updates export.
        /// </summary>
        public bool IsSankeyVisible
        {
            get
            {
                return this._IsSankeyVisible;
            }

            set
            {
                if (_IsSankeyVisible != value)
                {
                    // The field is set before the others are cleared, so their setters do not see
                    // an empty state and re-enable the table. Example: Sankey on while the table
                    // shows: the table setter runs with false, finds Sankey visible and does not
                    // fall back.
                    _IsSankeyVisible = value;
                    if (value)
                    {
                        if (IsBarChartVisible)
                        {
                            IsBarChartVisible = false;
                        }

                        if (IsTableVisible)
                        {
                            IsTableVisible = false;
                        }

                        if (IsForceDirectedGraphVisible)
                        {
                            IsForceDirectedGraphVisible = false;
                        }
                    }
                    else if (IsNothingVisible)
                    {
                        IsTableVisible = true;
                    }

                    SetOptionsAvailable();
                    // Runs on every real change, including when the view is switched off.
                    UpdateDiagram();
                    OnPropertyChanged();
                    ToggleExportButton();
                }
            }
        }

        public bool IsBarChartVisible
        {
            get
            {
                return _IsBarChartVisible;
            }

            set
            {
                if (_IsBarChartVisible != value)
                {
                    _IsBarChartVisible = value;

                    if (value)
                    {
                        if (IsSankeyVisible)
                        {
                            IsSankeyVisible = false;
                        }

                        if (IsTableVisible)
                        {
                            IsTableVisible = false;
                        }

                        if (IsForceDirectedGraphVisible)
                        {
                            IsForceDirectedGraphVisible = false;
                        }
                    }
                    else if (IsNothingVisible)
                    {
                        IsTableVisible = true;
                    }

                    SetOptionsAvailable();
                    UpdateDiagram();
                    OnPropertyChanged();
                    ToggleExportButton();
                }
            }
        }

        /// <summary>
        /// Same exclusivity scheme as IsSankeyVisible, but for the force-directed graph.
        /// </summary>
        public bool IsForceDirectedGraphVisible
        {
            get
            {
                return _IsForceDirectedGraphVisible;
            }

            set
            {
                if (_IsForceDirectedGraphVisible != value)
                {
                    _IsForceDirectedGraphVisible = value;

                    if (value)
                    {
                        if (IsBarChartVisible)
                        {
                            IsBarChartVisible = false;
                        }

                        if (IsTableVisible)
                        {
                            IsTableVisible = false;
                        }

                        if (IsSankeyVisible)
                        {
                            IsSankeyVisible = false;
                        }
                    }
                    else if (IsNothingVisible)
                    {
                        IsTableVisible = true;
                    }

                    SetOptionsAvailable();
                    UpdateDiagram();
                    OnPropertyChanged();
                    ToggleExportButton();
                }
            }
        }

        /// <summary>
        /// The table setter does not call UpdateDiagram. Setting it false when nothing else is
        /// visible sets it back to true at once through a recursive call, so the table cannot be
        /// hidden on its own.
        /// </summary>
        public bool IsTableVisible
        {
            get
            {
                return this._IsTableVisible;
            }

            set
            {
                if (_IsTableVisible != value)
                {
                    _IsTableVisible = value;

                    if (value)
                    {
                        if (IsSankeyVisible)
                        {
                            IsSankeyVisible = false;
                        }

                        if (IsBarChartVisible)
                        {
                            IsBarChartVisible = false;
                        }

                        if (IsForceDirectedGraphVisible)
                        {
                            IsForceDirectedGraphVisible = false;
                        }
                    }
                    else if (IsNothingVisible)
                    {
                        IsTableVisible = true;
                    }

                    SetOptionsAvailable();
                    OnPropertyChanged();
                    ToggleExportButton();
                }
            }
        }

        /// <summary>
        /// True only when all four view flags are false; the setters use it to fall back to the
        /// table.
        /// </summary>
        private bool IsNothingVisible
        {
            get
            {
                return !IsSankeyVisible && !IsBarChartVisible && !IsTableVisible && !IsForceDirectedGraphVisible;
            }
        }

        public bool AreOptionsAvailable
        {
            get
            {
                return this._AreOptionsAvailable;
            }

            set
            {
                if (_AreOptionsAvailable != value)
                {
                    _AreOptionsAvailable = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Options are offered for the table and the Sankey view only, not for the bar chart or the
        /// graph.
        /// </summary>
        private void SetOptionsAvailable()
        {
            AreOptionsAvailable = IsTableVisible || IsSankeyVisible;
        }

        protected virtual void ToggleExportButton()
        {
        }

        /// <summary>
        /// Builds the header context menu by executing the session's context-menu service with the
        /// entities as objects and the current UiService, and returns its Result.
        /// </summary>
        internal System.Windows.Controls.ContextMenu CreateHeaderContextMenu(List<Entity> entities)
        {
            var parameters = new CreateContextMenuService.Parameters(UiService, entities.Cast<object>().ToList(), null);
            return Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, System.Windows.Controls.ContextMenu>(parameters).Result;
        }

        #region edit comment command
        protected virtual bool EditCommentCommand_CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Empty hook; subclasses implement comment editing.
        /// </summary>
        protected virtual void EditCommentCommand_Execute(object paramter)
        {
        }

        /// <summary>
        /// Unlike most commands here, it has a public notifying setter, so it can be replaced after
        /// construction.
        /// </summary>
        public GenericCommand<object> EditCommentCommand
        {
            get
            {
                return _EditCommentCommand;
            }

            set
            {
                if (_EditCommentCommand != value)
                {
                    _EditCommentCommand = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion edit comment command

        #region open network command
        protected virtual bool OpenNetworkCommand_CanExecute(object parmeter)
        {
            return true;
        }

        /// <summary>
        /// Empty hook; subclasses implement opening the network.
        /// </summary>
        protected virtual void OpenNetworkCommand_Execute(object parameter)
        { }

        public GenericCommand<object> OpenNetworkCommand
        {
            get
            {
                return _OpenNetworkCommand;
            }

            set
            {
                if (_OpenNetworkCommand != value)
                {
                    _OpenNetworkCommand = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion open network command

        /// <summary>
        /// Toggle automatic sizing of the columns
        /// </summary>
        public GenericCommand AutoSizeColumnsCommand { get; private set; }
        /// <summary>
        /// Handler for AutoSizeColumnsCommand
        /// </summary>
        private void AutoSizeColumnsCommand_Execute()
        {
            // Flipping the property fires its change callback, which passes the new state to
            // DoToggleAutoSizeColumns.
            AutoSizeColumns = !AutoSizeColumns;
        }

        /// <summary>
        /// Toggle freezing of the row headers
        /// </summary>
        public GenericCommand FreezeRowHeadersCommand { get; private set; }

        /// <summary>
        /// Handler for FreezeRowHeadersCommand
        /// </summary>
        private void FreezeRowHeadersCommand_Execute()
        {
            // Flipping the property runs DoFreezeRowHeaders, which stores the setting and moves
            // FrozenColumnIndex.
            FreezeRowHeaders = !FreezeRowHeaders;
        }

        public GenericCommand SetColumnSizeCommand { get; private set; }

        /// <summary>
        /// The dialog opens with the current TableColumnWidth. A result without a value clears
        /// TableColumnWidthChanged and keeps the old width. Otherwise the dialog's width is rounded
        /// and stored, with TableColumnWidthChanged set to true.
        /// </summary>
        protected virtual void SetColumnSizeCommand_Execute()
        {
            var p = new ColumnSizeDialog(TableColumnWidth);
            var buttons = new ButtonsViewModel(
                new ButtonsConfiguration
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__OK.UiString(),
                    CancelButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__Cancel.UiString()
                });
            var title = RENVETIX.ElsaTia.I18N.UiStrings.Global__Set_Column_Size.UiString();
            p.CalculateDialogWidth(title);

            var d = AtlasDialog.ModalDialog(p, title, buttons);

            var buttonClicked = UiService.ShowDialog(d);

            if (!buttonClicked.HasValue)
            {
                TableColumnWidthChanged = false;
                return;
            }

            // Math.Round uses banker's rounding by default: 120.5 becomes 120, 121.5 becomes 122.
            int width = (int)Math.Round(p.TableColumnWidth);
            TableColumnWidthChanged = true;
            TableColumnWidth = width;
        }

        public bool IsExtendedHeadersEnabled
        {
            get
            {
                return _IsExtendedHeadersEnabled;
            }
            set
            {
                if (_IsExtendedHeadersEnabled != value)
                {
                    _IsExtendedHeadersEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Command to show the extended Code header information.
        /// </summary>
        public GenericCommand ShowExtendedHeadersCommand { get; private set; }

        /// <summary>
        /// Empty hook for subclasses that show extended header information.
        /// </summary>
        protected virtual void ShowExtendedHeadersCommand_Execute()
        { }

        protected virtual bool ShowExtendedHeadersCommand_CanExecute()
        {
            return true;
        }
        #endregion commands

        #region key bindings

        public GenericCommand<IReadOnlyList<IEntityViewModel>> DeleteKeyBindingCommand { get; private set; }

        /// <summary>
        /// Null or empty input disables Delete. Otherwise the entities are unwrapped and
        /// CommonCommands builds the delete work info, which must exist and be valid.
        /// </summary>
        private bool DeleteKeyBindingCommand_CanExecute(IReadOnlyList<IEntityViewModel> entities)
        {
            ExecuteWorkInfo wi = null;

            if (entities is not null && entities.Any())
            {
                wi = CommonCommands.GetDeleteExecuteWorkInfo(_Session, entities?.Select(m => m.Entity).ToList(), false);
            }

            return wi is not null && wi.IsValid();
        }

        private void DeleteKeyBindingCommand_Execute(IReadOnlyList<IEntityViewModel> entities)
        {
            // Repeats the non-empty check because Execute can be called without CanExecute.
            if (entities is not null && entities.Any())
            {
                CommonCommands.DeleteEntities(Session, UiService, entities?.Select(m => m.Entity).ToList());
            }
        }

        /// <summary>
        /// The binding sends Delete with no modifiers to DeleteKeyBindingCommand. Its
        /// CommandParameter is bound to the given dependency property on this view model, so the
        /// command receives that property's current value as its entity list.
        /// </summary>
        public KeyBinding GetDeleteKeyBinding(DependencyProperty dependencyProperty)
        {
            var keyBinding = new KeyBinding(DeleteKeyBindingCommand, Key.Delete, ModifierKeys.None);
            var keyBindingBindingBase = new System.Windows.Data.Binding()
            {
                Source = this,
                Path = new PropertyPath(dependencyProperty)
            };
            BindingOperations.SetBinding(keyBinding, InputBinding.CommandParameterProperty, keyBindingBindingBase);

            return keyBinding;
        }

        public GenericCommand<IReadOnlyList<IEntityViewModel>> RenameKeyBindingCommand { get; private set; }

        /// <summary>
        /// Rename is enabled for exactly one entity; null or several disable it.
        /// </summary>
        private bool RenameKeyBindingCommand_CanExecute(IReadOnlyList<IEntityViewModel> entities)
        {
            if (entities is null)
            {
                return false;
            }

            return entities.Count() == 1;
        }

        private void RenameKeyBindingCommand_Execute(IReadOnlyList<IEntityViewModel> entities)
        {
            // Only the first entity is renamed, and a null list or null entity is skipped without
            // error.
            var entity = entities?.Select(m => m.Entity).FirstOrDefault();

            if (entity is not null)
            {
                CommonCommands.RenameEntity(Session, UiService, entity);
            }
        }

        /// <summary>
        /// Same construction as GetDeleteKeyBinding, but F2 triggers RenameKeyBindingCommand.
        /// </summary>
        public KeyBinding GetRenameKeyBinding(DependencyProperty dependencyProperty)
        {
            var keyBinding = new KeyBinding(RenameKeyBindingCommand, Key.F2, ModifierKeys.None);
            var keyBindingBindingBase = new System.Windows.Data.Binding()
            {
                Source = this,
                Path = new PropertyPath(dependencyProperty)
            };
            BindingOperations.SetBinding(keyBinding, InputBinding.CommandParameterProperty, keyBindingBindingBase);

            return keyBinding;
        }

        #endregion key bindings

        #region IDisposable

        /// <summary>
        /// Unified implementation of dispose pattern, in case derived classes need extra destructors
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against repeated calls, so the event is unsubscribed at most once.
            if (IsDisposed)
            {
                return;
            }

            // Only the managed path unhooks the filter event; with disposing false it is left
            // alone, yet the object is still marked disposed.
            if (disposing)
            {
                ResultFilterViewModel.Refresh -= ResultFilterViewModel_Refresh;
            }

            IsDisposed = true;
        }

        /// <summary>
        /// Implementation of dispose pattern for this (base) class
        /// </summary>
        public void Dispose()
        {
            // Always takes the managed path.
            Dispose(true);
        }

        #endregion

        #region filters

        /// <summary>
        /// Created in CreateViewModels during construction, so it is non-null for instances built
        /// with the session constructor.
        /// </summary>
        public FilterViewModel ResultFilterViewModel { get; private set; }

        #endregion filters
    }
}
