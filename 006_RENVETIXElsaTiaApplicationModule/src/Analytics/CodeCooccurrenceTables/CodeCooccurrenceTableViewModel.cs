/*
 * Drives a code co-occurrence table. The user checks tags and folders in separate row and column
 * lists, and the checked sets become CooccurrenceTableBuilder parameters. From those the builder
 * produces a DataTable, a Sankey diagram, a bar chart model and force-directed graph data. Check
 * changes, filter changes and project events all funnel through UpdateParameters and
 * DispatchRefresh into Refresh, which queues RecreateDataTableWorker to run the analysis;
 * UpdateDataTable then re-renders headers, cells and diagrams. While a rebuild runs, newer checked
 * sets are parked in the Checked* fields under CheckedMutex and picked up in the worker's finally
 * block, so only the latest request is rebuilt next. Selecting a cell, header, diagram node or
 * link fills ColumnQuotations and the quotation reader, filtered first by the result filter and
 * then by the column search filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using FolderViewModel = RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel.FolderViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;
using Cell = RENVETIX.ElsaTia.UI.Controls.Diagrams.EntityTableModel.Cell;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
    /// <summary>
    /// GetValue, SetValue and the Dispatcher used throughout come from the base class being a WPF
    /// DependencyObject, so the dependency properties below may only be read or written on its
    /// owning thread; that is why project and location events are marshalled to the dispatcher
    /// before they touch state.
    /// </summary>
    public class CodeCooccurrenceTableViewModel : TableViewModelBase
    {
        /// <summary>
        /// Each registration names the CLR wrapper that exposes it and sets the value read before
        /// any setter runs; the constructor's InititalizeEmptyStates then sets the empty-state
        /// flags from the actual list counts.
        /// </summary>
        public static readonly DependencyProperty IsColumnQuotationEmptyStateVisibleProperty = DependencyProperty.Register
        (nameof(IsColumnQuotationEmptyStateVisible), typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(true));

        /// <summary>
        /// The field name differs from the wrapper it backs: it is registered under
        /// IsRowQuotationEmptyStateVisible and used only through that property. UpdateEmptyStates
        /// sets the column and entity flags but not this one, so it keeps its default of true
        /// unless its public setter is used.
        /// </summary>
        public static readonly DependencyProperty IsQuotationEmptyStateVisibleProperty = DependencyProperty.Register
        (nameof(IsRowQuotationEmptyStateVisible), typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(true));

        /// <summary>
        /// Set by the tag branch of UpdateEmptyStates to whether ColumnTagModels has no items.
        /// </summary>
        public static readonly DependencyProperty IsColumnEntitiesEmptyStateVisibleProperty = DependencyProperty.Register
        (nameof(IsColumnEntitiesEmptyStateVisible), typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Set by the tag branch of UpdateEmptyStates to whether RowTagModels has no items.
        /// </summary>
        public static readonly DependencyProperty IsRowEntitiesEmptyStateVisibleProperty = DependencyProperty.Register
        (nameof(IsRowEntitiesEmptyStateVisible), typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(false));

        /// <summary>
        /// Holds the command bound to help links in the empty-state placeholders; CreateCommands
        /// points it at EmptyStatesHelp_Execute.
        /// </summary>
        public static readonly DependencyProperty HelpLinkExecuteCommandProperty = DependencyProperty.Register
        (nameof(HelpLinkExecuteCommand), typeof(GenericCommand<object[]>), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Filter for the column quotation list; its hidden name criterion and Refresh handler are
        /// wired in InitializeFilter, and SetColumnFilteredQuotations applies its quotation
        /// predicate to CachedColumnEntities.
        /// </summary>
        public static readonly DependencyProperty AdvancedFilterModelProperty = DependencyProperty.Register
        (nameof(AdvancedFilterModel), typeof(FilterViewModel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Row-side counterpart that InitializeFilter gives the row name criterion; no Refresh
        /// handler is attached to it in this class.
        /// </summary>
        public static readonly DependencyProperty AdvancedRowFilterModelProperty = DependencyProperty.Register
        (nameof(AdvancedRowFilterModel), typeof(FilterViewModel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        public static readonly DependencyProperty SearchRowNameCriterionProperty = DependencyProperty.Register
        (nameof(SearchRowNameCriterion), typeof(FilterCriterionViewModel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        public static readonly DependencyProperty SearchColumnNameCriterionProperty = DependencyProperty.Register
        (nameof(SearchColumnNameCriterion), typeof(FilterCriterionViewModel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Row-axis tag view models, one per project tag, kept in step with the project by
        /// RefreshTagListsWorker; their checked state supplies one axis of the table parameters.
        /// </summary>
        public static readonly DependencyProperty RowTagModelsProperty = DependencyProperty.Register(nameof(RowTagModels)
            , typeof(ObservableCollection<TagViewModel>), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Column-axis tag view models; each project tag has a separate model here, so its checked
        /// state is independent of the row list.
        /// </summary>
        public static readonly DependencyProperty ColumnTagModelsProperty = DependencyProperty.Register(nameof(ColumnTagModels)
            , typeof(ObservableCollection<TagViewModel>), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedTagViewModelsInRowProperty = DependencyProperty.Register(nameof(SelectedTagViewModelsInRow)
            , typeof(IReadOnlyList<TagViewModel>), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(Array.Empty<TagViewModel>()));

        public static readonly DependencyProperty SelectedTagViewModelsInColumnProperty = DependencyProperty.Register(nameof(SelectedTagViewModelsInColumn)
            , typeof(IReadOnlyList<TagViewModel>), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(Array.Empty<TagViewModel>()));

        /// <summary>
        /// The table cell currently selected; the selection paths clear the header when setting a
        /// cell and clear the cell when choosing a header, so the quotation lists follow one or the
        /// other.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(nameof(SelectedValue)
            , typeof(CooccurrenceValueViewModel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Passed into every Parameters object; RotateTableCommand_Execute flips it, and the chart
        /// and graph selection code swap row and column when it is true.
        /// </summary>
        public static readonly DependencyProperty RotateTableProperty = DependencyProperty.Register(nameof(RotateTable)
            , typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(false));

        /// <summary>
        /// When true the analysis runs in AND mode: the flag is handed to RunCooccurrenceAnalysis
        /// and also makes RefreshQuotationLists use TableBuilder.GetQuotationsWithIdentity.
        /// </summary>
        public static readonly DependencyProperty ANDOperatorProperty = DependencyProperty.Register(nameof(ANDOperator)
            , typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(false));

        /// <summary>
        /// Used only when cell data is rendered through UpdateCellData and in export headers;
        /// changing it does not rerun the analysis.
        /// </summary>
        public static readonly DependencyProperty ClusterQuotationsProperty = DependencyProperty.Register(nameof(ClusterQuotations)
            , typeof(bool), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(false));

        /// <summary>
        /// The default None is replaced by ColorMap in the session constructor; the value is passed
        /// to UpdateCellData on every table update.
        /// </summary>
        public static readonly DependencyProperty SelectedColorChannelProperty = DependencyProperty.Register(nameof(SelectedColorChannel)
            , typeof(ColorChannel), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(ColorChannel.None));

        /// <summary>
        /// Status line text built by RefreshStatus from the selected cell's row and column names;
        /// empty when no cell is selected.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(nameof(Status)
            , typeof(string), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        public static readonly DependencyProperty UseColumnQuotationsExportAsExcelCommandProperty = DependencyProperty
            .Register(nameof(UseColumnQuotationsExportAsExcelCommand), typeof(GenericCommand), typeof(CodeCooccurrenceTableViewModel)
                , new PropertyMetadata(null));

		public static readonly DependencyProperty UseColumnPreviewListProperty = DependencyProperty.Register(nameof(UseColumnPreviewList)
			, typeof(bool), typeof(CodeCooccurrenceTableViewModel), new PropertyMetadata(true));

		/// <summary>
		/// Registered under the wrapper name ExportToExcelCommand even though the field is named
		/// ExportToExcelProperty; that wrapper reads and writes through this field.
		/// </summary>
		public static readonly DependencyProperty ExportToExcelProperty = DependencyProperty.Register(nameof(ExportToExcelCommand)
         , typeof(PropertyObserverCommand), typeof(CodeCooccurrenceTableViewModel)
         , new PropertyMetadata(null));

        public static readonly DependencyProperty SaveImageCommandProperty = DependencyProperty.Register(nameof(SaveImageCommand)
            , typeof(PropertyObserverCommand), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        public static readonly DependencyProperty SaveToPDFCommandProperty = DependencyProperty.Register(nameof(SaveToPDFCommand)
            , typeof(PropertyObserverCommand), typeof(CodeCooccurrenceTableViewModel)
            , new PropertyMetadata(null));

        /// <summary>
        /// Guards the four Checked* fields, which UpdateParameters writes while a rebuild is
        /// running and the worker's finally block reads and clears.
        /// </summary>
        private readonly Mutex CheckedMutex;
        /// <summary>
        /// Pending check sets captured during a running rebuild; non-null row and column tag arrays
        /// are the signal for the worker to rebuild again with them.
        /// </summary>
        private Tag[] CheckedRowTags;
        private Tag[] CheckedColumnTags;
        private Folder[] CheckedRowFolders;
        private Folder[] CheckedColumnFolders;
        /// <summary>
        /// Project-wide quotation collection; its CollectionChanged event drives the event
        /// registration on quotation locations, and CheckedCodeAffected scans it.
        /// </summary>
        private QueryCollection<Quotation> AllQuotations;
        /// <summary>
        /// True from the start of RecreateDataTableWorker until no pending check set remains; while
        /// it is set, Refresh does nothing and UpdateParameters parks its result.
        /// </summary>
        private bool RecreateRunning;
        /// <summary>
        /// Separate folder caches per axis, so checking a folder in the row list does not check it
        /// in the column list.
        /// </summary>
        private FolderViewModelCache _rowFolderCache;
        private FolderViewModelCache _columnFolderCache;
        /// <summary>
        /// Coalesces bursts of FoldersChanged from either cache into one queued tag-list refresh.
        /// </summary>
        private bool _folderRefreshPending;
        /// <summary>
        /// Lazily built views over tag models plus folders; setting them to null makes the next
        /// property read rebuild them.
        /// </summary>
        private HierarchicalListCollectionView _rowTagListView;
        private HierarchicalListCollectionView _columnTagListView;
        private CompositeHierarchicalList<TagViewModel> _compositeRowTagList;
        private CompositeHierarchicalList<TagViewModel> _compositeColumnTagList;
        /// <summary>
        /// Set at the end of Dispose; Refresh checks it, so refreshes queued on the dispatcher
        /// after disposal do nothing.
        /// </summary>
        private bool IsDisposed;

        /// <summary>
        /// Builder from the last analysis; UpdateDataTable, CompressTable, rotation and diagram
        /// updates read its counts and tables, and it is disposed before being replaced.
        /// </summary>
        private CooccurrenceTableBuilder TableBuilder { get; set; }

        /// <summary>
        /// Parameters for the current or next rebuild; LastParameters is the set a cancelled
        /// rebuild rolls back to.
        /// </summary>
        private CooccurrenceTableBuilder.Parameters CurrentParameters { get; set; }
        
        private CooccurrenceTableBuilder.Parameters LastParameters { get; set; }

        private bool _NoData;
        /// <summary>
        /// Unfiltered quotations for the current selection; ColumnQuotations is the subset that
        /// passes AdvancedFilterModel, and the Excel export uses both.
        /// </summary>
        protected IEnumerable<Entity> CachedColumnEntities;
        protected IEnumerable<Entity> CachedRowEntities;
        public FilterViewModel RowListFilter { get; private set; }
        public FilterViewModel ColumnListFilter { get; private set; }

        /// <summary>
        /// Builds the view on the first read after RowTagModels exists, disposing any previous
        /// composite first. The folder lambda reads the cache at call time, so folders refreshed
        /// later show up without rebuilding the composite. Returns null while RowTagModels is null.
        /// </summary>
        public HierarchicalListCollectionView RowTagListView
        {
            get
            {
                if (_rowTagListView == null && RowTagModels != null)
                {
                    _compositeRowTagList?.Dispose();
                    _compositeRowTagList = new CompositeHierarchicalList<TagViewModel>(RowTagModels, () => _rowFolderCache?.FolderViewModels?.ToArray() ?? []);
                    _rowTagListView = new HierarchicalListCollectionView(_compositeRowTagList);
                }

                return _rowTagListView;
            }
        }
        
        /// <summary>
        /// Same lazy construction as RowTagListView, using the column models and the column folder
        /// cache.
        /// </summary>
        public HierarchicalListCollectionView ColumnTagListView
        {
            get
            {
                if (_columnTagListView == null && ColumnTagModels != null)
                {
                    _compositeColumnTagList?.Dispose();
                    _compositeColumnTagList = new CompositeHierarchicalList<TagViewModel>(ColumnTagModels, () => _columnFolderCache?.FolderViewModels?.ToArray() ?? []);
                    _columnTagListView = new HierarchicalListCollectionView(_compositeColumnTagList);
                }

                return _columnTagListView;
            }
        }

        /// <summary>
        /// Raised by RecreateDataTableWorker once a rebuild finishes with no pending check set
        /// left, including the early exit for suspended updates or empty parameters; it is not
        /// raised between chained rebuilds.
        /// </summary>
        public event EventHandler UpdateTableFinished;

        /// <summary>
        /// Also forwards the service to the reader without a null check, so
        /// ColumnQuotationsReaderViewModel has to be assigned before this is called.
        /// </summary>
        internal override void UpdateUiService(IUiService uiService)
        {
            base.UpdateUiService(uiService);
            ColumnQuotationsReaderViewModel.UpdateUiService(uiService);
        }

        /// <summary>
        /// Quotations whose Location.PropertyChanged this instance subscribed to;
        /// AllQuotations_CollectionChanged diffs against it, and UnregisterModelEvents uses it to
        /// unhook.
        /// </summary>
        private readonly HashSet<Quotation> QuotationWithRegisteredEvent = [];
        
        /// <summary>
        /// The parameterless constructor leaves everything unset: no commands, tag lists, filters
        /// or event hooks exist on instances made this way.
        /// </summary>
        public CodeCooccurrenceTableViewModel()
        {
        }

		/// <summary>
		/// Order matters here. Commands exist before settings are applied, and ColumnQuotations and
		/// CachedColumnEntities exist before InitializeFilter calls SetColumnFilteredQuotations.
		/// The tag lists exist before the empty states count them, and AllQuotations is read before
		/// RegisterModelEvents enumerates it.
		/// </summary>
		public CodeCooccurrenceTableViewModel(ProjectUiSession session, IUserInterfaceAbstraction uiLayer, bool handleDefaultExpandedState)
            : base(session, uiLayer)
        {
            session.RequiresNotNull(nameof(session));

            // The backing field starts false, so this raises PropertyChanged once and shows the
            // no-data state until a rebuild produces Results.
            NoData = true;

            CreateCommands();

            SelectedColorChannel = ColorChannel.ColorMap;

            // Set Default Header Types:
            IsShowCountChecked = true;
            
            // Counts are always on at start; the coefficient and clustering choices come from
            // saved settings, which RememberSettings and ShowCoefficientCommand_Execute write
            // back.
            IsShowCoefficientChecked = Properties.Settings.Default.CoocTableShowCoefficient;

            ClusterQuotations = Properties.Settings.Default.CoocTableCluster;

            FreezeRowHeaders = Properties.Settings.Default.CoocTableFreezeRowHeaders;

            ColumnQuotations = [];
			// An empty ObservableCollection<Quotation> serves as the IEnumerable<Entity> cache
			// through interface covariance, so filtering and export work before any selection.
			CachedColumnEntities = new ObservableCollection<Quotation>();
            CheckedMutex = new Mutex();
			InitializeTagLists(handleDefaultExpandedState);
            // Read before RegisterModelEvents, which snapshots it into
            // QuotationWithRegisteredEvent.
            AllQuotations = ((IQueryContext<Quotation>)Session.Project).AllQueryElements;

            RegisterModelEvents();
            AllQuotations.CollectionChanged += AllQuotations_CollectionChanged;
            Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;

            TableColumnWidth = Properties.Settings.Default.CoocTableColumnWidth;

            InititalizeEmptyStates();
            InitializeFilter();
        }

        /// <summary>
        /// Translates diagram selection into table selection. A selected link with entities on both
        /// ends selects that pair and refreshes the quotation list; a link missing either entity,
        /// or no link at all, clears the UI selection.
        /// </summary>
        protected override void DiagramViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DiagramViewModel.SelectedLinks))
            {
                LinkViewModel selectedLink = DiagramViewModel.SelectedLinks.FirstOrDefault();

                if (selectedLink != null)
                {
                    if (selectedLink.Source.Entity != null && selectedLink.Target.Entity != null)
                    {
                        UiLayer.SetSelection(selectedLink.Source.Entity, selectedLink.Target.Entity);
                        RefreshQuotationLists();
                    }
                    else
                    {
                        UiLayer.ClearSelection();
                    }
                }
                else
                {
                    UiLayer.ClearSelection();
                }
            }

            // Selecting nodes always clears the cell and the UI selection first; only a tag or
            // folder node then becomes the selected header and lists its own quotations.
            if (e.PropertyName == nameof(DiagramViewModel.SelectedNodes))
            {
                SelectedValue = null;
                UiLayer.ClearSelection();
                EntityNodeViewModel selectedNode = DiagramViewModel.SelectedNodes.FirstOrDefault();

                if (selectedNode != null)
                {
                    if (selectedNode.Entity is Tag || selectedNode.Entity is Folder)
                    {
                        SelectedHeader = new HeaderViewModel(selectedNode.Entity);
                        RefreshQuotationLists(selectedNode.Entity);
                    }
                }
            }

            if (e.PropertyName == nameof(DiagramViewModel.LinkColoringMode))
            {
                SetLinkolorProperties();
            }
        }

        /// <summary>
        /// Clears header and value before the base handler runs, so the base handler runs with
        /// neither a header nor a cell selected.
        /// </summary>
        protected override void DiagramViewModel_OnEmptyAreaClicked()
        {
            SelectedHeader = null;
            SelectedValue = null;
            base.DiagramViewModel_OnEmptyAreaClicked();
        }

        /// <summary>
        /// Sets the entity and column quotation empty states from the current counts; relies on
        /// InitializeTagLists having created both tag collections.
        /// </summary>
        private void InititalizeEmptyStates()
        {
			UpdateEmptyStates(typeof(Tag));
			UpdateEmptyStates(typeof(Quotation));
		}

		/// <summary>
		/// For Tag, each axis's entity empty state mirrors whether its tag model list has no items.
		/// For Quotation, the column quotation empty state is shown when ColumnQuotations is null
		/// or empty. Any other type changes nothing.
		/// </summary>
		private void UpdateEmptyStates(Type type)
		{
			if (type == typeof(Tag))
			{
				if (ColumnTagModels.Count == 0)
				{
					IsColumnEntitiesEmptyStateVisible = true;
				}
				else
				{
					IsColumnEntitiesEmptyStateVisible = false;
				}
				if (RowTagModels.Count == 0)
				{
					IsRowEntitiesEmptyStateVisible = true;
				}
				else
				{
					IsRowEntitiesEmptyStateVisible = false;
				}
			}
			else if (type == typeof(Quotation))
			{
				if (ColumnQuotations == null || ColumnQuotations.Count == 0)
				{
					IsColumnQuotationEmptyStateVisible = true;
				}
				else
				{
					IsColumnQuotationEmptyStateVisible = false;
				}
			}
		}

		/// <summary>
		/// Wraps a project quotation filter's criterion in the matching global criterion view
		/// model, trying single-item, multiple-item and empty-set kinds in that order; returns null
		/// for no criterion or any other kind.
		/// </summary>
		private static FilterCriterionViewModel CreateQuotationCriterionFilterViewModel(
            Filter<Quotation> filter)
        {
            if (filter.Criterion == null)
            {
                return null;
            }
            if (filter.Criterion is SingleItemCriterion<Quotation> simpleCriterion)
            {
                return new GlobalQuotationSingleItemCriterion(simpleCriterion);
            }

            if (filter.Criterion is MultipleItemsCriterion<Quotation> multipleCriterion)
            {
                return new GlobalQuotationMultipleItemsCriterion(multipleCriterion);
            }
            if (filter.Criterion is EmptySetCriterion<Quotation> emptyCriterion)
            {
                return new RENVETIX.ElsaTia.UI.Filters.Global.GlobalEmptyCriterion<Quotation>(emptyCriterion);
            }

            return null;
        }

        /// <summary>
        /// Tag version of the same mapping, passed to AddGlobalFilterCriteria so the project's
        /// TagFilter appears in the row and column list filters; returns null where no wrapper
        /// applies.
        /// </summary>
        private FilterCriterionViewModel CreateTagCriterionFilterViewModel(
            Filter<Tag> filter)
        {
            if (filter.Criterion == null)
            {
                return null;
            }
            if (filter.Criterion is SingleItemCriterion<Tag> simpleCriterion)
            {
                return new GlobalTagSingleItemCriterion(simpleCriterion);
            }

            if (filter.Criterion is MultipleItemsCriterion<Tag> multipleCriterion)
            {
                return new GlobalTagMultipleItemsCriterion(multipleCriterion);
            }
            if (filter.Criterion is EmptySetCriterion<Tag> emptyCriterion)
            {
                return new RENVETIX.ElsaTia.UI.Filters.Global.GlobalEmptyCriterion<Tag>(emptyCriterion);
            }

            return null;
        }

        /// <summary>
        /// Builds two independent models per project tag, one per axis, each resolving its folder
        /// through its own folder cache. The parameters start empty, and the list views are reset
        /// and announced so bindings rebuild them with the new models.
        /// </summary>
        private void InitializeTagLists(bool handleDefaultExpandedState)
        {
            RowTagModels = [];
            ColumnTagModels = [];
            LastParameters = new CooccurrenceTableBuilder.Parameters();
            CurrentParameters = new CooccurrenceTableBuilder.Parameters();

            // Both caches populate tag folders and share FolderCache_FoldersChanged, whose pending
            // flag merges their notifications.
            _rowFolderCache = new FolderViewModelCache(Session);
			_rowFolderCache.Populate(EntityType.Tag);
			_rowFolderCache.FoldersChanged += FolderCache_FoldersChanged;

			_columnFolderCache = new FolderViewModelCache(Session);
			_columnFolderCache.Populate(EntityType.Tag);
			_columnFolderCache.FoldersChanged += FolderCache_FoldersChanged;

			// Folder models report through ItemPropertyChanged just like tag models, so the same
			// property name triggers a refresh from either.
			_rowFolderCache.SetPropertyChangedHandler(ItemPropertyChanged);
			_columnFolderCache.SetPropertyChangedHandler(ItemPropertyChanged);

            foreach (Tag tag in Session.Project.Tags)
            {
                FolderAwareTagViewModel rowViewModel;
                rowViewModel = new FolderAwareTagViewModel(Session, tag, _rowFolderCache.GetFolderModel, handleDefaultExpandedState);
                FolderAwareTagViewModel columnViewModel;
                columnViewModel = new FolderAwareTagViewModel(Session, tag, _columnFolderCache.GetFolderModel, handleDefaultExpandedState);

				RowTagModels.Add(rowViewModel);
                ColumnTagModels.Add(columnViewModel);
                
                rowViewModel.PropertyChanged += ItemPropertyChanged;
                columnViewModel.PropertyChanged += ItemPropertyChanged;
            }

            
            _rowTagListView = null;
            _columnTagListView = null;
            OnPropertyChanged(nameof(RowTagListView));
            OnPropertyChanged(nameof(ColumnTagListView));
        }

		/// <summary>
		/// The first notification sets the flag and queues one Background-priority call; any
		/// notification that arrives before it runs is dropped. The queued call clears the flag
		/// before refreshing, so a change raised during the refresh queues another pass. The
		/// refresh reuses Tags_CollectionChanged with a Reset argument, whose contents that handler
		/// ignores.
		/// </summary>
		private void FolderCache_FoldersChanged(object sender, EventArgs e)
		{
			if (_folderRefreshPending)
			{
				return;
			}

			_folderRefreshPending = true;

			Dispatcher.InvokeAsync(() =>
			{
				_folderRefreshPending = false;
				Tags_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			}, System.Windows.Threading.DispatcherPriority.Background);
		}

		public bool IsColumnQuotationEmptyStateVisible
        {
            get => (bool)GetValue(IsColumnQuotationEmptyStateVisibleProperty);
            set => SetValue(IsColumnQuotationEmptyStateVisibleProperty, value);
        }

        public bool IsRowQuotationEmptyStateVisible
        {
            get => (bool)GetValue(IsQuotationEmptyStateVisibleProperty);
            set => SetValue(IsQuotationEmptyStateVisibleProperty, value);
        }

        public bool IsColumnEntitiesEmptyStateVisible
        {
            get => (bool)GetValue(IsColumnEntitiesEmptyStateVisibleProperty);
            set => SetValue(IsColumnEntitiesEmptyStateVisibleProperty, value);
        }

        public bool IsRowEntitiesEmptyStateVisible
        {
            get => (bool)GetValue(IsRowEntitiesEmptyStateVisibleProperty);
            set => SetValue(IsRowEntitiesEmptyStateVisibleProperty, value);
        }

        /// <summary>
        /// Passes the bound command parameters to HelpIdHelper, with UiLayer.RequestHelp as the
        /// callback that shows the help.
        /// </summary>
        void EmptyStatesHelp_Execute(object[] parameters)
        {
            HelpIdHelper.PerformRequestHelpWith(parameters, UiLayer.RequestHelp);
        }

        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get => (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty);
            set => SetValue(HelpLinkExecuteCommandProperty, value);
        }

        /// <summary>
        /// The stored selector width is floored at 0.1, so a zero or negative setting cannot
        /// collapse the selection lists.
        /// </summary>
        protected override void ReadPrivateSettings()
        {
            LastSelectorWidth = Math.Max(Settings.Default.CoocTableSelectionListsWidth, 0.1);
            TableWidth = Settings.Default.CoocTableResultsWidth;
            ColumnQuotationsReaderViewModel?.ReadPrivateSettings();
        }

        /// <summary>
        /// Clamps the two pane widths so neither is under a tenth of the other, then saves.
        /// Example: selector 50 and results 1000 gives 0.05, so the selector becomes 100; selector
        /// 1000 and results 50 gives results of 100. When the lists are hidden, LastSelectorWidth
        /// is used instead of the live width.
        /// </summary>
        internal void RememberSettings()
        {
            const double widthRatio = 0.1;

            double selectorWidth = ShowSelectionLists ? SelectorWidth : LastSelectorWidth;
            double resultsWidth = TableWidth;

            if (selectorWidth / resultsWidth < widthRatio)
            {
                selectorWidth = resultsWidth * widthRatio;
            }
            else if (resultsWidth / selectorWidth < widthRatio)
            {
                resultsWidth = selectorWidth * widthRatio;
            }
            ColumnQuotationsReaderViewModel?.RememberSettings();
            Settings settings = Settings.Default;
            // The selection lists are stored as shown whatever their current state; width,
            // coefficient and cluster choices follow.
            settings.CoocTableShowSelectionLists = true;
			settings.CoocTableSelectionListsWidth = selectorWidth;
			settings.CoocTableResultsWidth = resultsWidth;
			settings.CoocTableShowCoefficient = IsShowCoefficientChecked;
			settings.CoocTableCluster = ClusterQuotations;

			// Saves and then reloads, so later reads of Settings.Default see the persisted values.
			settings.SilentSave();
            settings.Reload();
        }

		/// <summary>
		/// Raises PropertyChanged only when the value actually changes; UpdateDataTable and the
		/// rebuild paths set it.
		/// </summary>
		public bool NoData
        {
            get => _NoData;
            set
            {
                bool raid = _NoData != value;
                _NoData = value;
                if (raid)
                {
                    OnPropertyChanged(nameof(NoData));
                }
            }
        }

        /// <summary>
        /// Creates the row and column quotation search filters with hidden name criteria, and the
        /// tag list filters with a name criterion plus the project's global tag criteria. Only the
        /// column quotation filter and the two tag list filters get Refresh handlers.
        /// </summary>
        public void InitializeFilter()
        {
            AdvancedFilterModel = new FilterViewModel();
            AdvancedRowFilterModel = new FilterViewModel();
            SearchRowNameCriterion = new QuotationNameCriterion(UiStrings.CodeCooccurrenceTableViewModel__Search_Row_Quotations.UiString())
            {
                IsVisible = false
            };
            AdvancedRowFilterModel.Criteria.Add(SearchRowNameCriterion);
            SearchColumnNameCriterion = new QuotationNameCriterion(UiStrings.CodeCooccurrenceTableViewModel__Search_Column_Quotations.UiString())
            {
                IsVisible = false
            };
            AdvancedFilterModel.Criteria.Add(SearchColumnNameCriterion);
            AdvancedFilterModel.Refresh += QuotationColumnFilterChanged;
            // Applies the new column filter to the cache right away, so ColumnQuotations and its
            // empty state are consistent from the start.
            SetColumnFilteredQuotations();
            
            RowListFilter = new FilterViewModel();
            FilterCriterionViewModel tagNameFilterCriterion = new TagViewModelNameCriterion(UiStrings.Global__Search_Row_Codes.UiString());
            RowListFilter.Criteria.Add(tagNameFilterCriterion);
            RowListFilter.
                AddGlobalFilterCriteria(Session.Project.TagFilter, CreateTagCriterionFilterViewModel);
            // Tag list filters rebuild the table only when a global criterion changes; name
            // searches just narrow the visible lists.
            RowListFilter.Refresh += RowListFilter_Refresh;

            ColumnListFilter = new FilterViewModel();
            FilterCriterionViewModel columnTagNameFilterCriterion = new TagViewModelNameCriterion(UiStrings.Global__Search_Column_Codes.UiString());
            ColumnListFilter.Criteria.Add(columnTagNameFilterCriterion);
            ColumnListFilter.
                AddGlobalFilterCriteria(Session.Project.TagFilter, CreateTagCriterionFilterViewModel);
            ColumnListFilter.Refresh += ColumnListFilter_Refresh;
        }

		/// <summary>
		/// Any change to the column quotation search re-filters the cached quotations.
		/// </summary>
		private void QuotationColumnFilterChanged(object sender, FilterViewModel.RefreshEventArgs e)
		{
			SetColumnFilteredQuotations();
		}

		public FilterViewModel AdvancedFilterModel
        {
            get => (FilterViewModel)GetValue(AdvancedFilterModelProperty);
            set => SetValue(AdvancedFilterModelProperty, value);
        }

        public FilterViewModel AdvancedRowFilterModel
        {
            get => (FilterViewModel)GetValue(AdvancedRowFilterModelProperty);
            set => SetValue(AdvancedRowFilterModelProperty, value);
        }

		public FilterCriterionViewModel SearchRowNameCriterion
        {
            get => (FilterCriterionViewModel)GetValue(SearchRowNameCriterionProperty);
            set => SetValue(SearchRowNameCriterionProperty, value);
        }

		public FilterCriterionViewModel SearchColumnNameCriterion
        {
            get => (FilterCriterionViewModel)GetValue(SearchColumnNameCriterionProperty);
            set => SetValue(SearchColumnNameCriterionProperty, value);
        }

		/// <summary>
		/// Refills ColumnQuotations in place from CachedColumnEntities, filtered by
		/// AdvancedFilterModel when it exists. A null ColumnQuotations only refreshes the empty
		/// state. When filtering yields null because there is no cache, the method returns before
		/// the empty state is updated, and the list keeps its old contents.
		/// </summary>
		private void SetColumnFilteredQuotations()
        {
			if (ColumnQuotations == null)
			{
				UpdateEmptyStates(typeof(Quotation));
				return;
			}
			if (AdvancedFilterModel == null)
            {
                // Without a filter model, a null cache replaces the collection with a new empty
                // one; otherwise the whole cache is copied back.
                if(CachedColumnEntities == null)
                    ColumnQuotations = new ObservableCollection<Quotation>();
                else
                {
                    ColumnQuotations.Clear();
                    ColumnQuotations.AddRange(CachedColumnEntities.OfType<Quotation>().ToList());
                }
            }
            else
            {
                IEnumerable<Entity> entities =
                    this.GetFilteredColumnEntities(AdvancedFilterModel.GetPredicateForType(typeof(Quotation)));

                if (entities == null)
                {
                    return;
                }
                ColumnQuotations.Clear();
                ColumnQuotations.AddRange(entities.OfType<Quotation>());
            }
			UpdateEmptyStates(typeof(Quotation));
		}

        /// <summary>
        /// A null predicate returns the cache itself rather than a copy; otherwise the matches are
        /// materialised into a new list. Returns null when there is no cache.
        /// </summary>
        protected IEnumerable<Entity> GetFilteredColumnEntities(Predicate<object> filter)
        {
            // No filter, return the whole collection
            if (filter == null)
            {
                return CachedColumnEntities;
            }

            // Set up collection to add everything that matches the filter
            IEnumerable<Entity> returnCollection = CachedColumnEntities;
            return returnCollection?.Where(e => filter(e)).ToList();
        }

        /// <summary>
        /// Row-side counterpart reading CachedRowEntities, with the same null and no-filter
        /// behaviour.
        /// </summary>
        protected IEnumerable<Entity> GetFilteredRowEntities(Predicate<object> filter)
        {
            // No filter, return the whole collection
            if (filter == null)
            {
                return CachedRowEntities;
            }

            // Set up collection to add everything that matches the filter
            IEnumerable<Entity> returnCollection = CachedRowEntities;
            return returnCollection?.Where(e => filter(e)).ToList();
        }

        public ObservableCollection<TagViewModel> RowTagModels
        {
            get => (ObservableCollection<TagViewModel>)GetValue(RowTagModelsProperty);
            set => SetValue(RowTagModelsProperty, value);
        }

        /// <summary>
        /// Recomputes parameters from every checked model on both axes, not only the row list; this
        /// either dispatches a refresh or, during a rebuild, parks the new set.
        /// </summary>
        internal void CheckedRowTagItemsChanged()
        {
            UpdateParameters();
        }

        
        public ObservableCollection<TagViewModel> ColumnTagModels
        {
            get => (ObservableCollection<TagViewModel>)GetValue(ColumnTagModelsProperty);
            set => SetValue(ColumnTagModelsProperty, value);
        }

        internal void CheckedColumnTagItemsChanged()
        {
            UpdateParameters();
        }
        
        public IReadOnlyList<TagViewModel> SelectedTagViewModelsInRow
        {
            get => (IReadOnlyList<TagViewModel>)GetValue(SelectedTagViewModelsInRowProperty);
            set => SetValue(SelectedTagViewModelsInRowProperty, value);
        }

        public IReadOnlyList<TagViewModel> SelectedTagViewModelsInColumn
        {
            get => (IReadOnlyList<TagViewModel>)GetValue(SelectedTagViewModelsInColumnProperty);
            set => SetValue(SelectedTagViewModelsInColumnProperty, value);
        }


        /// <summary>
        /// Snapshots AllQuotations into the registered set and subscribes to each quotation's
        /// Location, so later location edits can trigger rebuilds.
        /// </summary>
        private void RegisterModelEvents()
        {
            QuotationWithRegisteredEvent.AddRange(AllQuotations);
            foreach (Quotation quotation in QuotationWithRegisteredEvent)
            {
                quotation.Location.PropertyChanged += Quotation_PropertyChanged;
            }
        }

        /// <summary>
        /// Unsubscribes every quotation still in the registered set; the set itself is left
        /// unchanged.
        /// </summary>
        private void UnregisterModelEvents()
        {
            foreach (Quotation quotation in QuotationWithRegisteredEvent)
            {
                quotation.Location.PropertyChanged -= Quotation_PropertyChanged;
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the check synchronously on the UI thread and blocks the raising
        /// thread until it finishes. A sender that is not a Location reaches the handler as null
        /// and is ignored.
        /// </summary>
        private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.Invoke(()=> {
                ProcessQuotationLocationChange(e.PropertyName, sender as Location);
            });
        }

        /// <summary>
        /// Only changes to a media interval, a graphic bounding rectangle or a PDF text range's
        /// first or last index are considered, and they trigger a parameter update only when the
        /// owning quotation carries a checked code.
        /// </summary>
        private void ProcessQuotationLocationChange(string propertyName, Location location)
        {
            if (location == null)
            {
                return;
            }

            bool refresh = false;
            if (propertyName == nameof(MultimediaLocation.Interval))
            {
                refresh = true;
            }
            else if (propertyName == nameof(GraphicLocation.BoundingRectangle))
            {
                refresh = true;
            }
            else if (propertyName == nameof(PDFTextLocation.FirstIndex) ||
                     propertyName == nameof(PDFTextLocation.LastIndex))
            {
                refresh = true;
            }

            if (refresh && CheckedCodeAffected(location))
            {
                UpdateParameters();
            }
        }

        /// <summary>
        /// Finds the quotation that owns this location by a linear scan of AllQuotations. It
        /// returns true as soon as any of that quotation's incoming codes has a checked model in
        /// either the row or the column list. Checked folders are not consulted, and a location
        /// with no owning quotation returns false.
        /// </summary>
        private bool CheckedCodeAffected(Location location)
        {
            Quotation locationQuotation = AllQuotations.FirstOrDefault(q => q.Location == location);
            if (locationQuotation == null)
            {
                return false;
            }

            // ToList snapshots the codes, so the loop does not enumerate the live collection.
            foreach (Tag code in locationQuotation.IncomingCodes.ToList())
            {
                foreach (TagViewModel rowModel in RowTagModels)
                {
                    if (rowModel.Tag == code)
                    {
                        if (rowModel.IsChecked)
                        {
                            return true;
                        }
                    }
                }

                foreach (TagViewModel columnModel in ColumnTagModels)
                {
                    if (columnModel.Tag == code)
                    {
                        if (columnModel.IsChecked)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the given tags in both lists and the given folders in both caches. It then builds
        /// parameters from only those given tags that have a model on each axis, plus every checked
        /// folder, and expands both lists to show them. Nothing happens when there are no tags and
        /// no folders; a null tags list throws.
        /// </summary>
        public void SelectTags(List<Tag> tags, List<Folder> folders = null)
        {
            if (tags.Count == 0 && (folders == null || folders.Count == 0))
                return;

            List<TagViewModel> inColumnTags =
                ColumnTagModels.Where(tm => tags.Contains(tm.Tag)).ToList();
            foreach (TagViewModel model in inColumnTags)
            {
                model.SetChecked(true);
            }

            List<TagViewModel> inRowTags =
                RowTagModels.Where(tm => tags.Contains(tm.Tag)).ToList();
            foreach (TagViewModel model in inRowTags)
            {
                model.SetChecked(true);
            }

            CheckSelectedFolders(folders);

            Tag[] columnTags = inColumnTags.Select(m => m.Tag).ToArray();
            Tag[] rowTags = inRowTags.Select(m => m.Tag).ToArray();
            UpdateParameters(columnTags, rowTags);

            // Expansion reads CurrentParameters, which UpdateParameters has just set, so the lists
            // open to the tags now in the table.
            UiLayer.ExpandSelection(CurrentParameters.TagsInRow, ExpandSelectionListType.RowTagList);
            UiLayer.ExpandSelection(CurrentParameters.TagsInColumn, ExpandSelectionListType.ColumnTagList);
        }

        /// <summary>
        /// Column-focused selection: the given tags are checked only in the column list and the
        /// folders only in the column cache. On the row side &amp;&amp; binds tighter than ||, so
        /// the filter checks every Nests tag not in the given list plus every Nested tag whether
        /// listed or not. The result is built with compression on.
        /// </summary>
        public void SelectColumnTags(List<Tag> tags, List<Folder> folders = null)
        {
            if (tags.Count == 0 && (folders == null || folders.Count == 0))
                return;

            List<TagViewModel> selectedInColumnTags =
                ColumnTagModels.Where(tm => tags.Contains(tm.Tag)).ToList();
            foreach (TagViewModel model in selectedInColumnTags)
            {
                model.SetChecked(true);
            }

            List<TagViewModel> unselectedInRowTags =
                RowTagModels.Where(tm =>
                    tags.Contains(tm.Tag) == false && tm.Tag.EffectiveType == EffectiveType.Nests ||
                    tm.Tag.EffectiveType == EffectiveType.Nested).ToList();
            foreach (TagViewModel model in unselectedInRowTags)
            {
                model.SetChecked(true);
            }

            CheckSelectedFolders(folders, true);

            Tag[] columnTags = selectedInColumnTags.Select(m => m.Tag).ToArray();
            Tag[] rowTags = unselectedInRowTags.Select(m => m.Tag).ToArray();
            Folder[] columnFolders = folders?.ToArray() ?? [];
            // Column folders are forced to the given ones and row folders to none, overriding the
            // caches' checked states for these parameters.
            UpdateParameters(columnTags, rowTags, true, columnFolders, []);

            UiLayer.ExpandSelection(CurrentParameters.TagsInRow, ExpandSelectionListType.RowTagList);
            UiLayer.ExpandSelection(CurrentParameters.TagsInColumn, ExpandSelectionListType.ColumnTagList);
        }

        /// <summary>
        /// Builds CurrentParameters from explicit tag arrays, taking folders from the overrides
        /// when given and otherwise from each cache's checked folder models. With compress, the
        /// analysis runs synchronously here, using the result filter, no progress client and AND
        /// off. CompressTable then unchecks zero-total tags and folders, and the parameters are
        /// rebuilt from the remaining checked tags sorted by name, keeping the folders computed
        /// before compression. DispatchRefresh then starts the real rebuild.
        /// </summary>
        private void UpdateParameters(Tag[] columnTags, Tag[] rowTags, bool compress = false, Folder[] columnFoldersOverride = null, Folder[] rowFoldersOverride = null)
        {
            Folder[] columnFolders = columnFoldersOverride ?? _columnFolderCache?.FolderViewModels
                ?.Where(fvm => fvm.IsChecked)
                .Select(fvm => fvm.Folder)
                .ToArray() ?? [];

            Folder[] rowFolders = rowFoldersOverride ?? _rowFolderCache?.FolderViewModels
                ?.Where(fvm => fvm.IsChecked)
                .Select(fvm => fvm.Folder)
                .ToArray() ?? [];

            CurrentParameters = new CooccurrenceTableBuilder.Parameters(columnTags, rowTags, columnFolders, rowFolders, RotateTable);

            if (compress)
            {
                LastParameters = CurrentParameters;
                Predicate<Quotation> resultFilter = ResultFilterViewModel.GetPredicateForType(typeof(Quotation));
                CurrentParameters = new CooccurrenceTableBuilder.Parameters(columnTags, rowTags, columnFolders, rowFolders, RotateTable);
                TableBuilder = new CooccurrenceTableBuilder(CurrentParameters);
                TableBuilder.RunCooccurrenceAnalysis(resultFilter, null, false);
                Results = TableBuilder.GetDataTable();
                CompressTable();
                // The locals are named inversely to their source lists, but passing sortedRows
                // first puts the column list's checked tags in the same slot as columnTags above.
                Tag[] sortedColumns = RowTagModels.Where(vm => vm.IsChecked).OrderBy(t => t.Entity.Name).Select(t => t.Tag).ToArray();
                Tag[] sortedRows = ColumnTagModels.Where(vm => vm.IsChecked).OrderBy(t => t.Entity.Name).Select(t => t.Tag).ToArray();
                CurrentParameters = new CooccurrenceTableBuilder.Parameters(sortedRows, sortedColumns, columnFolders, rowFolders, RotateTable);
            }

            DispatchRefresh();
        }

        /// <summary>
        /// Checks each folder's model in the column cache and, unless columnOnly is set, in the row
        /// cache; folders without a model are skipped through the null-conditional.
        /// </summary>
        private void CheckSelectedFolders(List<Folder> folders, bool columnOnly = false)
        {
            if (folders == null || folders.Count == 0)
                return;

            foreach (Folder folder in folders)
            {
                if (!columnOnly)
                {
                    _rowFolderCache?.GetFolderModel(folder)?.SetChecked(true);
                }

                _columnFolderCache?.GetFolderModel(folder)?.SetChecked(true);
            }
        }

        private IReadOnlyList<string> _SelectedGraphNodeItemIDs;
        /// <summary>
        /// On a change to a non-empty list, resolves each id against the table's value cells and
        /// raises PropertyChanged; setting null or an empty list updates the field without
        /// notification. Guid.Parse throws on an id that is not a GUID.
        /// </summary>
        public IReadOnlyList<string> SelectedGraphNodeItemIDs
        {
            get => _SelectedGraphNodeItemIDs;
            set
            {
                bool raiseChanged = _SelectedGraphNodeItemIDs != value;
                _SelectedGraphNodeItemIDs = value;
                if (raiseChanged)
                {
                    if (value?.Any() ?? false)
                    {
                        List<Entity> selectedEntities = new List<Entity>();
                        Entity entity;
                        foreach (string itemId in _SelectedGraphNodeItemIDs)
                        {
                            entity = FindEntityById(Guid.Parse(itemId));
                            if (entity != null)
                            {
                                selectedEntities.Add(entity);
                            }
                        }
                        OnPropertyChanged(nameof(SelectedGraphNodeItemIDs));
                    }
                }
            }
        }

        private bool _IsForceDirectedGraphCreateContextMenu;
        /// <summary>
        /// A one-shot trigger. Setting it true while graph nodes are selected shows the context
        /// menu for the entities found and then resets it to false, so the view can set it again
        /// for the next request. With no selected nodes it stays true.
        /// </summary>
        public bool IsForceDirectedGraphCreateContextMenu
        {
            get => _IsForceDirectedGraphCreateContextMenu;
            set
            {
                bool raiseChanged = _IsForceDirectedGraphCreateContextMenu != value;
                _IsForceDirectedGraphCreateContextMenu = value;
                if (raiseChanged)
                {
                    if (value)
                    {
                        if ((SelectedGraphNodeItemIDs?.Any() ?? false))
                        {
                            List<Entity> selectedEntities = new List<Entity>();
                            Entity entity;
                            foreach (string itemId in SelectedGraphNodeItemIDs)
                            {
                                entity = FindEntityById(Guid.Parse(itemId));
                                if (entity != null)
                                {
                                    selectedEntities.Add(entity);
                                }
                            }

                            if (selectedEntities.Count > 0)
                            {
                                UiLayer.ShowForceDirectedGraphContextMenu(selectedEntities);
                            }
                            // The nested set raises its own notification for false before the
                            // outer call raises one more.
                            IsForceDirectedGraphCreateContextMenu = false;
                        }
                    }
                    OnPropertyChanged(nameof(IsForceDirectedGraphCreateContextMenu));
                }
            }
        }

        /// <summary>
        /// The column quotation list after AdvancedFilterModel filtering; most paths refill it in
        /// place with Clear and AddRange, so bindings keep the same collection.
        /// </summary>
        private ObservableCollection<Quotation> ColumnQuotations { get; set; }

        private QuotationReaderViewModel _ColumnQuotationsReaderViewModel;
        public QuotationReaderViewModel ColumnQuotationsReaderViewModel
        {
            get => _ColumnQuotationsReaderViewModel;
            set
            {
                bool raiseChanged = _ColumnQuotationsReaderViewModel != value;
                _ColumnQuotationsReaderViewModel = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(ColumnQuotationsReaderViewModel));
                }
            }
        }

        private IReadOnlyCollection<Quotation> _SelectedColumnQuotations;
        public IReadOnlyCollection<Quotation> SelectedColumnQuotations
        {
            get => _SelectedColumnQuotations;
            set
            {
                bool raiseChanged = _SelectedColumnQuotations != value;
                _SelectedColumnQuotations = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(SelectedColumnQuotations));
                }
            }
        }

        private IReadOnlyCollection<Quotation> _SelectedRowQuotations;
        public IReadOnlyCollection<Quotation> SelectedRowQuotations
        {
            get => _SelectedRowQuotations;
            set
            {
                bool raiseChanged = _SelectedRowQuotations != value;
                _SelectedRowQuotations = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(SelectedRowQuotations));
                }
            }
        }

        public CooccurrenceValueViewModel SelectedValue
        {
            get => (CooccurrenceValueViewModel)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public HeaderViewModel SelectedHeader { get; private set; }
        public HeaderViewModel SelectedColumnHeader { get; private set; }

        /// <summary>
        /// Selects a header. For a tag or folder, it empties the reader and then lists that
        /// entity's own quotations, and RefreshStatus clears the status because SelectedValue is
        /// now null. Any other header entity only becomes SelectedHeader.
        /// </summary>
        public void HeaderSelected(HeaderViewModel selectedHeader)
        {
            SelectedValue = null;
            SelectedHeader = selectedHeader;
            if (selectedHeader.Entity is Tag || selectedHeader.Entity is Folder)
            {
                ClearSelection();
                RefreshQuotationLists(selectedHeader.Entity);
                RefreshStatus();
            }
        }

        /// <summary>
        /// Resolves a header id from the table. An unknown id clears the header, and with no cell
        /// selected RefreshQuotationLists empties the lists. A known id keeps the existing
        /// HeaderViewModel when it already wraps the same entity.
        /// </summary>
        public void SetHeader(string id)
        {
            SelectedValue = null;
            Entity entityFound = FindEntityById(Guid.Parse(id));
            if (entityFound == null)
            {
                SelectedHeader = null;
                RefreshQuotationLists();
            }
            else
            {
                if (SelectedHeader == null || SelectedHeader.Entity != entityFound)
                {
                    SelectedHeader = new HeaderViewModel(entityFound);
                }

                RefreshQuotationLists(entityFound);
            }
        }

        /// <summary>
        /// Expects at least two ids and throws when fewer are passed or either is not a GUID. When
        /// both are found, the UI selection is set to the pair and the lists refresh; otherwise the
        /// value is cleared and the lists are emptied.
        /// </summary>
        public void SetCoocurrenceValue(string[] ids)
        {
            SelectedHeader = null;

            Entity firstEntityFound = FindEntityById(Guid.Parse(ids[0]));
            Entity secondEntityFound = FindEntityById(Guid.Parse(ids[1]));
            if (firstEntityFound != null && secondEntityFound != null)
            {

				UiLayer.SetSelection(firstEntityFound, secondEntityFound);
                RefreshQuotationLists();
            }
            else
            {
                SelectedValue = null;
                RefreshQuotationLists();
            }
        }

        private string _ColumnQuotationListHeading;
        public string ColumnQuotationListHeading
        {
            get => _ColumnQuotationListHeading;
            set
            {
                bool raiseChanged = _ColumnQuotationListHeading != value;
                _ColumnQuotationListHeading = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(ColumnQuotationListHeading));
                }
            }
        }

        private int _ColumnQuotationCount;
        public int ColumnQuotationCount
        {
            get => _ColumnQuotationCount;
            set
            {
                bool raiseChanged = _ColumnQuotationCount != value;
                _ColumnQuotationCount = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(ColumnQuotationCount));
                }
            }
        }

        /// <summary>
        /// Persists the choice before telling the view to auto-size the data columns.
        /// </summary>
        internal override void DoToggleAutoSizeColumns(bool autosize)
        {
            Settings.Default.CoocTableAutoSizeColumns = autosize;
            UiLayer.AutoSizeDataColumns(autosize);
        }

	    /// <summary>
	    /// Only stores the choice in settings.
	    /// </summary>
	    internal override void SetSettingFreezeRowHeaders(bool freeze)
	    {
		    Settings.Default.CoocTableFreezeRowHeaders = freeze;
	    }

        public GenericCommand RotateTableCommand { get; private set; }

        /// <summary>
        /// Rotation reuses the existing builder: the parameters are rebuilt with the same tag and
        /// folder sets and the flipped flag, assigned to TableBuilder, and the DataTable is re-read
        /// without rerunning the analysis. The selected cell is remapped to the cell with the same
        /// row and column entities in the new table. With no parameters or a zero total, the table
        /// is cleared and the flag is not flipped.
        /// </summary>
        private void RotateTableCommand_Execute()
        {
            if (CurrentParameters == null || CurrentParameters.TotalCount == 0)
            {
                Results = null;
                NoData = true;
                return;
            }

            RotateTable = !RotateTable;
            LastParameters = CurrentParameters;
            CurrentParameters = new CooccurrenceTableBuilder.Parameters(
                CurrentParameters.TagsInColumn.ToArray(),
                CurrentParameters.TagsInRow.ToArray(),
                CurrentParameters.FoldersInColumn.ToArray(),
                CurrentParameters.FoldersInRow.ToArray(), RotateTable);
            // Assumes a builder from an earlier rebuild exists whenever TotalCount is non-zero.
            TableBuilder.CurrentParameters = CurrentParameters;
            // Called before Results is replaced, in the same order RecreateDataTableWorker uses.
            UiLayer.SaveVolatileInformation();
            CooccurrenceValueViewModel selectedValue = SelectedValue;
            Results = TableBuilder.GetDataTable();
            if (IsSankeyVisible)
            {
                DiagramViewModel.Diagram = TableBuilder.GetSankeyDiagram();
            }

            if (selectedValue != null)
            {
                CooccurrenceValueViewModel rotatedSelectedValue = FindCellValue(selectedValue);
                this.UiLayer.SetSelection(rotatedSelectedValue);
            }

            UpdateDataTable();
            RefreshQuotationLists();
        }
        public bool RotateTable
        {
            get => (bool)GetValue(RotateTableProperty);
            set => SetValue(RotateTableProperty, value);
        }
        /// <summary>
        /// Persists and applies the width only when the base command reports that it changed.
        /// </summary>
        protected override void SetColumnSizeCommand_Execute()
        {
            base.SetColumnSizeCommand_Execute();
            if (TableColumnWidthChanged)
            {
                Properties.Settings.Default.CoocTableColumnWidth = TableColumnWidth;
                UiLayer.SetColumnWidth(TableColumnWidth);
            }
        }

        public GenericCommand ANDOperatorCommand { get; private set; }

        /// <summary>
        /// AND mode changes which quotations count as co-occurring, so a full Refresh reruns the
        /// analysis.
        /// </summary>
        private void ANDOperatorCommand_Execute()
        {
            ANDOperator = !ANDOperator;
            Refresh();
        }

        public bool ANDOperator
        {
            get => (bool)GetValue(ANDOperatorProperty);
            set => SetValue(ANDOperatorProperty, value);
        }

        public GenericCommand ClusterQuotationsCommand { get; private set; }

        /// <summary>
        /// Clustering only affects how cell values are rendered, so the existing builder's cell
        /// data is updated without a new analysis.
        /// </summary>
        private void ClusterQuotationsCommand_Execute()
        {
            ClusterQuotations = !ClusterQuotations;
            UpdateDataTable();
        }

        public bool ClusterQuotations
        {
            get => (bool)GetValue(ClusterQuotationsProperty);
            set => SetValue(ClusterQuotationsProperty, value);
        }

        public ColorChannel SelectedColorChannel
        {
            get => (ColorChannel)GetValue(SelectedColorChannelProperty);
            set => SetValue(SelectedColorChannelProperty, value);
        }
        
        public string Status
        {
            get => (string)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }
        /// <summary>
        /// The three export commands observe Results, so their CanExecute is re-evaluated whenever
        /// the table changes.
        /// </summary>
        private void CreateCommands()
        {
            RefreshCommand = new GenericCommand(RefreshCommand_Execute);
            ExportToExcelCommand = this.CreatePropertyObserverCommand(ExportToExcelCommand_CanExecute, ExportToExcelCommand_Execute,
                subject => subject.Results);
            SaveImageCommand = this.CreatePropertyObserverCommand(SaveImageCommand_CanExecute, SaveImageCommand_Execute,
                subject => subject.Results);
            SaveToPDFCommand = this.CreatePropertyObserverCommand(SaveToPDFCommand_CanExecute, SaveToPDFCommand_Execute,
                subject => subject.Results);
            ShowCountCommand = new GenericCommand(ShowCountCommand_CanExecute, ShowCountCommand_Execute);
            ShowCoefficientCommand = new GenericCommand(ShowCoefficientCommand_CanExecute, ShowCoefficientCommand_Execute);
            RotateTableCommand = new GenericCommand(RotateTableCommand_Execute);
            ClusterQuotationsCommand = new GenericCommand(ClusterQuotationsCommand_Execute);
            ANDOperatorCommand = new GenericCommand(ANDOperatorCommand_Execute);
            SwitchColumnQuotationViewToPreviewStyle = new GenericCommand(SwitchColumnQuotationViewToPreviewStyle_Execute);
            SwitchColumnQuotationViewToSimpleStyle = new GenericCommand(SwitchColumnQuotationViewToSimpleStyle_Execute);
            UseColumnQuotationsExportAsExcelCommand = new GenericCommand(UseColumnQuotationsExportAsExcelCommand_CanExecute, UseColumnQuotationsExportAsExcelCommand_Execute);
            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
        }

        /// <summary>
        /// Extended headers affect only header data, so UpdateDataTable re-renders without a
        /// rebuild.
        /// </summary>
        protected override void ShowExtendedHeadersCommand_Execute()
        {
            IsExtendedHeadersEnabled = !IsExtendedHeadersEnabled;
            UpdateDataTable();
        }

        /// <summary>
        /// Unchecks empty headers, then recomputes parameters from what is still checked, which
        /// refreshes the table.
        /// </summary>
        protected override void CompressTableCommand_Execute()
        {
            CompressTable();
            UpdateParameters();
        }

        /// <summary>
        /// Uses the totals from the builder's last analysis. Each row tag or folder with a row
        /// total of 0, and each column tag or folder with a column total of 0, is collected, and
        /// its checked model is unchecked. Example: column tags A and B with column totals 3 and 0
        /// leave only A checked. Returns without change when there are no Results or parameters.
        /// </summary>
        private void CompressTable()
        {
            if (Results == null || CurrentParameters == null)
            {
                return;
            }

            HashSet<Tag> restoredRowTags = [];
            HashSet<Tag> restoredColumnTags = [];
            HashSet<Folder> restoredRowFolders = [];
            HashSet<Folder> restoredColumnFolders = [];


            foreach (Tag tag in CurrentParameters.TagsInRow)
            {
                if (TableBuilder.Counts.GetRowTotal(tag) == 0)
                {
                    restoredRowTags.Add(tag);
                }
            }

            foreach (Tag tag in CurrentParameters.TagsInColumn)
            {
                if (TableBuilder.Counts.GetColumnTotal(tag) == 0)
                {
                    restoredColumnTags.Add(tag);
                }
            }

            foreach (Folder folder in CurrentParameters.FoldersInRow)
            {
                if (TableBuilder.Counts.GetRowTotal(folder) == 0)
                {
                    restoredRowFolders.Add(folder);
                }
            }

            foreach (Folder folder in CurrentParameters.FoldersInColumn)
            {
                if (TableBuilder.Counts.GetColumnTotal(folder) == 0)
                {
                    restoredColumnFolders.Add(folder);
                }
            }

            // Only models that are currently checked are visited, so unchecked ones keep their
            // state.
            foreach (TagViewModel each in ColumnTagModels.Where(each => each.IsChecked))
            {
                if (restoredColumnTags.Contains(each.Tag))
                {
                    each.SetChecked(false);
                }
            }

            foreach (TagViewModel each in RowTagModels.Where(each => each.IsChecked))
            {
                if (restoredRowTags.Contains(each.Tag))
                {
                    each.SetChecked(false);
                }
            }

            if (_columnFolderCache != null)
            {
                foreach (FolderViewModel folder in _columnFolderCache.FolderViewModels.Where(f => f.IsChecked))
                {
                    if (restoredColumnFolders.Contains(folder.Folder))
                    {
                        folder.SetChecked(false);
                    }
                }
            }
            if (_rowFolderCache != null)
            {
                foreach (FolderViewModel folder in _rowFolderCache.FolderViewModels.Where(f => f.IsChecked))
                {
                    if (restoredRowFolders.Contains(folder.Folder))
                    {
                        folder.SetChecked(false);
                    }
                }
            }
        }
        public GenericCommand ShowCountCommand { get; private set; }
        public GenericCommand ShowCoefficientCommand { get; private set; }
        public GenericCommand SwitchColumnQuotationViewToPreviewStyle { get; private set; }
        public GenericCommand SwitchColumnQuotationViewToSimpleStyle { get; private set; }
        
        public GenericCommand UseColumnQuotationsExportAsExcelCommand
        {
            get => (GenericCommand)GetValue(UseColumnQuotationsExportAsExcelCommandProperty);
            set => SetValue(UseColumnQuotationsExportAsExcelCommandProperty, value);
        }

		/// <summary>
		/// Gives the exporter three views of the column quotations: all cached ones, the user's
		/// selection and the filtered list, plus the filter that produced it. When a cell is
		/// selected, its column entity's name is added as the info tag.
		/// </summary>
		private void UseColumnQuotationsExportAsExcelCommand_Execute()
        {
            QuotationExcelExporter quotationExcelExporter = new QuotationExcelExporter
            {
                Session = this.Session,
                AdvancedFilter = AdvancedFilterModel,
                UiService = UiService,
                AllItems = this.GetAllColumnQuotations(),
                SelectedItems = SelectedColumnQuotations,
                FilteredItems = ColumnQuotations,
                ReportTitle = UiStrings.Global__Code_Co〳Hyphen〵occurrence_Column_Quotation_Report,
                InfoTitle = UiStrings.Global__Code_Co〳Hyphen〵occurrence_Column_Quotation_Report
            };
            if (SelectedValue != null)
            {
                quotationExcelExporter.InfoTagName = SelectedValue.Column.Name;
            }
            quotationExcelExporter.UseExportAsExcel_Execute();
        }

        /// <summary>
        /// Enabled whenever the unfiltered cache has at least one quotation, so export is offered
        /// even when the search filter currently shows none.
        /// </summary>
        private bool UseColumnQuotationsExportAsExcelCommand_CanExecute()
        {
            if (CachedColumnEntities != null && CachedColumnEntities.Any())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the cache into a new read-only list, so later cache replacement does not change
        /// what the exporter holds; returns an empty list when there is no cache.
        /// </summary>
        private IReadOnlyCollection<Entity> GetAllColumnQuotations()
        {
            List<Entity> allQuotations = new List<Entity>();
            if (CachedColumnEntities != null)
            {
                allQuotations.AddRange(CachedColumnEntities);
            }

            return new ReadOnlyCollection<Entity>(allQuotations);
        }

        /// <summary>
        /// Acts only on an actual switch; RefreshQuotationLists() rebuilds from the selected cell
        /// and leaves the lists empty when no cell is selected.
        /// </summary>
        private void SwitchColumnQuotationViewToPreviewStyle_Execute()
        {
            if (UseColumnPreviewList == false)
            {
                UseColumnPreviewList = true;
                RefreshQuotationLists();
            }
        }

        private void SwitchColumnQuotationViewToSimpleStyle_Execute()
        {
            if (UseColumnPreviewList)
            {
                UseColumnPreviewList = false;
                RefreshQuotationLists();
            }
        }

        public bool UseColumnPreviewList
        {
            get => (bool)GetValue(UseColumnPreviewListProperty);
            set => SetValue(UseColumnPreviewListProperty, value);
        }
        public bool IsShowCountChecked
        {
            get => _IsShowCountChecked;
            set
            {
                bool raiseChanged = _IsShowCountChecked != value;
                _IsShowCountChecked = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(IsShowCountChecked));
                }
            }
        }
        private bool _IsShowCountChecked;
        public bool IsShowCoefficientChecked
        {
            get => _IsShowCoefficientChecked;
            set
            {
                bool raiseChanged = _IsShowCoefficientChecked != value;
                _IsShowCoefficientChecked = value;
                if (raiseChanged)
                {
                    OnPropertyChanged(nameof(IsShowCoefficientChecked));
                }
            }
        }
        private bool _IsShowCoefficientChecked;
        /// <summary>
        /// Keeps at least one value kind visible: turning counts off is ignored while the
        /// coefficient is off. Example: count on and coefficient off gives no change; count on and
        /// coefficient on turns counts off. The count choice is not persisted.
        /// </summary>
        private void ShowCountCommand_Execute()
        {
            if (IsShowCountChecked && !IsShowCoefficientChecked)
            {
                return;
            }
            IsShowCountChecked = !IsShowCountChecked;
            UpdateDataTable();
        }
        private bool ShowCountCommand_CanExecute()
        {
            return true;
        }
        /// <summary>
        /// If the coefficient is the only value shown, turning it off first turns counts on, so
        /// cells never end up empty. The coefficient choice is persisted at once.
        /// </summary>
        private void ShowCoefficientCommand_Execute()
        {
            if (IsShowCoefficientChecked && !IsShowCountChecked)
            {
                IsShowCountChecked = true;
            }
            IsShowCoefficientChecked = !IsShowCoefficientChecked;
            Settings.Default.CoocTableShowCoefficient = IsShowCoefficientChecked;
            UpdateDataTable();
        }

        private bool ShowCoefficientCommand_CanExecute()
        {
            return true;
        }


        public PropertyObserverCommand ExportToExcelCommand
        {
            get => (PropertyObserverCommand)GetValue(ExportToExcelProperty);
            set => SetValue(ExportToExcelProperty, value);
        }

        /// <summary>
        /// Excel export needs only parameters with a non-zero total, whichever diagram is visible.
        /// </summary>
        private void ExportToExcelCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = CurrentParameters != null && CurrentParameters.TotalCount > 0;
        }

        private void ExportToExcelCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            UiLayer.ExportToExcel(Results, CreateExportInformation(), true);
        }

        /// <summary>
        /// Chooses what the export shows: both values when both are checked, the coefficient when
        /// only it is checked, and counts otherwise, including when neither flag is set.
        /// Descriptions of global criteria come from the result filter and then from the two tag
        /// list filters. Any tag list description already collected is skipped, and the list is
        /// attached only when it is non-empty.
        /// </summary>
        private CoocHeaderInformation CreateExportInformation()
        {
            CoocHeaderInformation headerInformation = new CoocHeaderInformation(Results, Session);
            
            if(IsShowCoefficientChecked && IsShowCountChecked)
            {
                headerInformation.ExportValue = ExportValue.Both;
            }
            else if (IsShowCoefficientChecked)
            {
                headerInformation.ExportValue = ExportValue.Coefficient;
            }
            else
            {
                headerInformation.ExportValue = ExportValue.Count;
            }

            if (ClusterQuotations)
            {
                headerInformation.Cluster = UiStrings.CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵;
            }

            List<string> allFilters = new List<string>();
            if (ResultFilterViewModel != null && ResultFilterViewModel.Criteria.Any())
            {
                foreach (FilterCriterionViewModel criteria in ResultFilterViewModel.Criteria)
                {
                    if (criteria.IsGlobal)
                    {
                        allFilters.Add(criteria.GetDescriptionText());
                    }
                }
            }

            if (ColumnListFilter != null && ColumnListFilter.Criteria.Any())
            {
                foreach (FilterCriterionViewModel criteria in ColumnListFilter.Criteria)
                {
                    if (criteria.IsGlobal && !allFilters.Contains(criteria.GetDescriptionText()))
                    {
                        allFilters.Add(criteria.GetDescriptionText());
                    }
                }
            }

            if (RowListFilter != null && RowListFilter.Criteria.Any())
            {
                foreach (FilterCriterionViewModel criteria in RowListFilter.Criteria)
                {
                    if (criteria.IsGlobal && !allFilters.Contains(criteria.GetDescriptionText()))
                    {
                        allFilters.Add(criteria.GetDescriptionText());
                    }
                }
            }

            if (allFilters.Any())
            {
                headerInformation.GloablFilters = allFilters;
            }

            return headerInformation;
        }

        public PropertyObserverCommand SaveImageCommand
        {
            get => (PropertyObserverCommand)GetValue(SaveImageCommandProperty);
            set => SetValue(SaveImageCommandProperty, value);
        }
        /// <summary>
        /// Image export needs data and either the force-directed graph, or a bar chart or Sankey
        /// with tags on both axes.
        /// </summary>
        private void SaveImageCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = CurrentParameters != null && CurrentParameters.TotalCount > 0
                           && (IsForceDirectedGraphVisible || ((IsBarChartVisible || IsSankeyVisible) &&
                               (CurrentParameters.TagsInColumn.Any() && CurrentParameters.TagsInRow.Any())));
        }

        /// <summary>
        /// When several views are visible, the force-directed graph wins, then the bar chart, then
        /// the Sankey.
        /// </summary>
        private void SaveImageCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (IsForceDirectedGraphVisible)
            {
                ExportForceDirectedGraph();
                return;
            }

            if (IsBarChartVisible)
            {
                UiLayer.ExportBarchartToImage();
                return;
            }
            if (IsSankeyVisible)
            {
                UiLayer.ExportSankeyToImage();
            }
        }

        /// <summary>
        /// Prompts for a PNG path and returns on cancel. The work unit only queues the actual
        /// export on the dispatcher at Background priority and reports success at once, so the
        /// completed message can appear before the file is written.
        /// </summary>
        private void ExportForceDirectedGraph()
        {
            ITelemetry.TrackEvent("Feature.Export.Image.CodeCodeTable-ForceDirectedGraph");
            string fileName = PromptToSaveFile(Session.Project.Name + "_COOC_" + UiStrings.CodeCooccurrenceTableViewModel__Graph,
                UiStrings.CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph);
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            UiService.ExecuteWorkTransactionless(false, UiStrings.CodeCooccurrenceTableViewModel__Graph_Export.UiString(), UiStrings.CodeCooccurrenceTableViewModel__Graph_Export_Completed.UiString(),
                UiStrings.CodeCooccurrenceTableViewModel__Graph_Export_Cancelled.UiString(), UiStrings.CodeCooccurrenceTableViewModel__Graph_Export_Failed.UiString(),
                workUnit =>
                {
                    _ = Dispatcher.InvokeAsync(
                        () => { UiLayer.ExportForceDirectedGraph(fileName); },
                        System.Windows.Threading.DispatcherPriority.Background);

                    return WorkUnit.WorkOutcome.Success;
                });
        }


        /// <summary>
        /// Opens the save dialog at the last reporting folder with a PNG filter and returns an
        /// empty string on cancel. A newly chosen directory, compared ignoring case, becomes the
        /// stored folder for the reporting domain.
        /// </summary>
        private string PromptToSaveFile(string filename, string title)
        {
            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);

            SaveFilenNameParameters param = new SaveFilenNameParameters
            {
                DesiredFileName = filename,
                DefaultExtension = @"png",
                FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
                DialogTitle = title,
                DefaultDirectory = lastUsedFolder
            };
            string selectedFile = UiService.AskForSaveFileName(param);

            //Check if user cancled save dialog
            if (string.IsNullOrEmpty(selectedFile))
            {
                return string.Empty;
            }

            //Save path for next usage, if new path is different from cache
            string selectedPath = Path.GetDirectoryName(selectedFile);
            if (!lastUsedFolder.Equals(selectedPath, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, selectedPath);
            }

            return selectedFile;
        }

        /// <summary>
        /// Re-evaluates image and PDF availability, whose CanExecute checks depend on view
        /// visibility as well as on Results.
        /// </summary>
        protected override void ToggleExportButton()
        {
            SaveImageCommand?.OnCanExecuteChanged();
            SaveToPDFCommand?.OnCanExecuteChanged();
        }
        public PropertyObserverCommand SaveToPDFCommand
        {
            get => (PropertyObserverCommand)GetValue(SaveToPDFCommandProperty);
            set => SetValue(SaveToPDFCommandProperty, value);
        }

        /// <summary>
        /// PDF export is offered only for the Sankey view with data and tags on both axes.
        /// </summary>
        private void SaveToPDFCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = CurrentParameters != null && CurrentParameters.TotalCount > 0
                                                     && IsSankeyVisible &&
                           (CurrentParameters.TagsInColumn.Any() && CurrentParameters.TagsInRow.Any());
        }

        private void SaveToPDFCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (IsSankeyVisible)
            {
                UiLayer.ExportSankeyToPDF();
            }
        }
        public GenericCommand RefreshCommand { get; private set; }

        private void RefreshCommand_Execute()
        {
            this.Refresh();
        }

        /// <summary>
        /// The parameter "Row" or "Column" picks the selection; a comment is editable only when
        /// exactly one quotation is selected there. Any other parameter disables the command.
        /// </summary>
        protected override bool EditCommentCommand_CanExecute(object parameter)
        {
            IEnumerable<Quotation> quotations = null;
            switch (parameter as string)
            {
                case "Row":
                    {
                        if (SelectedRowQuotations != null && SelectedRowQuotations.Count == 1)
                        {
                            quotations = SelectedRowQuotations;
                        }
                        break;
                    }

                case "Column":
                    {
                        if (SelectedColumnQuotations != null && SelectedColumnQuotations.Count == 1)
                        {
                            quotations = SelectedColumnQuotations;
                        }
                        break;
                    }
            }

            return quotations != null;
        }

        /// <summary>
        /// Repeats the exactly-one check, so a multi-selection does nothing even if the command is
        /// invoked.
        /// </summary>
        protected override void EditCommentCommand_Execute(object paramter)
        {
            IEnumerable<Quotation> quotations = null;
            switch (paramter as string)
            {
                case "Row":
                    {
                        if (SelectedRowQuotations != null && SelectedRowQuotations.Count > 0)
                        {
                            quotations = SelectedRowQuotations;
                        }
                        break;
                    }

                case "Column":
                    {
                        if (SelectedColumnQuotations != null && SelectedColumnQuotations.Count > 0)
                        {
                            quotations = SelectedColumnQuotations;
                        }
                        break;
                    }
            }

            if (quotations != null && quotations.Count() == 1)
            {
                UiLayer.EditComment(quotations.First());
            }
        }

        /// <summary>
        /// Enabled when the named list has at least one selected quotation.
        /// </summary>
        protected override bool OpenNetworkCommand_CanExecute(object parameter)
        {
            IEnumerable<Quotation> quotations = null;
            switch (parameter as string)
            {
                case "Row":
                    {
                        if (SelectedRowQuotations != null && SelectedRowQuotations.Count > 0)
                        {
                            quotations = SelectedRowQuotations;
                        }
                        break;
                    }

                case "Column":
                    {
                        if (SelectedColumnQuotations != null && SelectedColumnQuotations.Count > 0)
                        {
                            quotations = SelectedColumnQuotations;
                        }
                        break;
                    }
            }

            return quotations != null && quotations.Any();
        }

        /// <summary>
        /// Opens an ad-hoc network of every selected quotation in the named list; an unknown
        /// parameter or an empty selection does nothing.
        /// </summary>
        protected override void OpenNetworkCommand_Execute(object parameter)
        {
            IEnumerable<Quotation> quotations = null;
            switch (parameter as string)
            {
                case "Row":
                    {
                        if (SelectedRowQuotations != null && SelectedRowQuotations.Count > 0)
                        {
                            quotations = SelectedRowQuotations;
                        }
                        break;
                    }

                case "Column":
                    {
                        if (SelectedColumnQuotations != null && SelectedColumnQuotations.Count > 0)
                        {
                            quotations = SelectedColumnQuotations;
                        }
                        break;
                    }
            }

            if (quotations != null)
            {
                DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, quotations, UiService);
            }

        }
        
        /// <summary>
        /// Public entry point with the same behaviour as the rotate command.
        /// </summary>
        public void RotateDataTable() => RotateTableCommand_Execute();


        /// <summary>
        /// Reselecting the same value is ignored; otherwise the cell replaces any header selection,
        /// and the quotation lists and status follow.
        /// </summary>
        public void CooccurrenceValueSelected(CooccurrenceValueViewModel selectedValue)
        {
            if (SelectedValue == selectedValue)
            {
                return;
            }
            SelectedValue = selectedValue;
            SelectedHeader = null;
            RefreshQuotationLists();
            RefreshStatus();
        }

        /// <summary>
        /// Maps the selected cell onto the chart model; when rotated, the chart's first axis is the
        /// cell's column, so the lookup swaps row and column. Without a chart model there is
        /// nothing to update, and without a selected value both the backing field and the property
        /// are cleared.
        /// </summary>
        private void UpdateChartSelection()
        {
            if (TableChartModel == null)
            {
                return;
            }

            if (SelectedValue == null)
            {
                _SelectedChartModelCell = null;
                SelectedChartModelCell = null;
                return;
            }

            if (RotateTable == true)
            {
                EntityTableModel.Cell cell = TableChartModel.GetCell(SelectedValue.Column, SelectedValue.Row);
                _SelectedChartModelCell = cell;
                SelectedChartModelCell = cell;
            }
            else
            {
                EntityTableModel.Cell cell = TableChartModel.GetCell(SelectedValue.Row, SelectedValue.Column);
                _SelectedChartModelCell = cell;
                SelectedChartModelCell = cell;
            }
        }

        /// <summary>
        /// Selects one node for a header, two for a cell (column first when rotated), or none. The
        /// header is used only when no cell is selected.
        /// </summary>
        private void UpdateForceDirectedGraphSelection()
        {
            if (ForceDirectedGraphData == null)
            {
                return;
            }

            if (SelectedValue == null)
            {
                if (SelectedHeader == null)
                {
                    SelectedGraphNodeItemIDs = null;
                    return;
                }

                SelectedGraphNodeItemIDs = new string[] { SelectedHeader.Entity.Id.ToString() };
                return;
            }

            if (RotateTable == true)
            {
                SelectedGraphNodeItemIDs = new string[] { SelectedValue.Column.Id.ToString(), SelectedValue.Row.Id.ToString() };
                return;
            }

            SelectedGraphNodeItemIDs = new string[] { SelectedValue.Row.Id.ToString(), SelectedValue.Column.Id.ToString() };
        }

        /// <summary>
        /// A cell with both entities sets the UI selection to that pair, and a null cell empties
        /// the reader. A cell missing either entity leaves the UI selection untouched. The
        /// quotation lists are refreshed in every case.
        /// </summary>
        protected override void SetTableSelection(EntityTableModel.Cell cell)
        {
            base.SetTableSelection(cell);

            if (cell != null)
            {
                if (cell.RowEntity != null && cell.ColumnEntity != null)
                {
                    UiLayer.SetSelection(cell.RowEntity, cell.ColumnEntity);
                }
            }
            else
            {
                ClearSelection();
            }

            RefreshQuotationLists();
        }

        /// <summary>
        /// Searches every field of every row for the cell holding the same row and column entities.
        /// The break leaves only the inner loop, so scanning continues and the last matching cell
        /// wins; returns null when nothing matches or there are no Results.
        /// </summary>
        private CooccurrenceValueViewModel FindCellValue(CooccurrenceValueViewModel cellValue)
        {
            CooccurrenceValueViewModel cellModel = null;
            if (Results != null)
            {
                foreach (object item in Results.Rows)
                {
                    foreach (object dataField in ((DataRow)item).ItemArray)
                    {
                        if (dataField is CooccurrenceValueViewModel localCellModel && localCellModel.IsValueFor(cellValue.Row, cellValue.Column))
                        {
                            cellModel = localCellModel;
                            break;
                        }
                    }
                }
            }

            return cellModel;
        }

        /// <summary>
        /// Returns the row index and ItemArray index of the first value cell matching the two tags,
        /// or null; the Guid overload below does the same by id.
        /// </summary>
        private Tuple<int, int> FindCellPosition(Tag firstTag, Tag secondTag)
        {
            if (Results != null)
            {
                for (int i = 0; i < Results.Rows.Count; i++)
                {
                    object[] tags = Results.Rows[i].ItemArray;
                    for (int j = 0; j < tags.Length; j++)
                    {
                        if (tags[j] is CooccurrenceValueViewModel cellModel && cellModel.IsValueFor(firstTag, secondTag))
                        {
                            return new Tuple<int, int>(i, j);
                        }
                    }
                }
            }

            return null;
        }

        private Tuple<int, int> FindCellPosition(Guid firstTag, Guid secondTag)
        {
            if (Results != null)
            {
                for (int i = 0; i < Results.Rows.Count; i++)
                {
                    object[] tags = Results.Rows[i].ItemArray;
                    for (int j = 0; j < tags.Length; j++)
                    {
                        if (tags[j] is CooccurrenceValueViewModel cellModel && cellModel.IsValueFor(firstTag, secondTag))
                        {
                            return new Tuple<int, int>(i, j);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looks an id up only among entities that appear as a value cell's row or column. Each
        /// cell's row is checked before its column, the first hit wins, and the result is null when
        /// there is no table.
        /// </summary>
        private Entity FindEntityById(Guid entityId)
        {
            if (Results != null)
            {
                for (int i = 0; i < Results.Rows.Count; i++)
                {
                    foreach (object dataField in Results.Rows[i].ItemArray)
                    {
                        if (dataField is CooccurrenceValueViewModel cellModel)
                        {
                            if (cellModel.Row.Id == entityId)
                            {
                                return cellModel.Row;
                            }
                            else if (cellModel.Column.Id == entityId)
                            {
                                return cellModel.Column;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Runs inline when there is no application UI session; otherwise the rebuild is enqueued
        /// as a Background-priority task tagged with this instance and the method name.
        /// </summary>
        private void RecreateDataTable(bool isCancelable)
        {
            ApplicationUiSession appSession = Session?.ApplicationUiSession;
            if (appSession == null)
            {
                this.RecreateDataTableWorker(isCancelable);
                return;
            }

            appSession.EnqueueBackgroundTask(
                new GenericBackgroundTask(() => { this.RecreateDataTableWorker(isCancelable); },
                                          this, nameof(this.RecreateDataTable)),
                true, System.Windows.Threading.DispatcherPriority.Background);
		}

		/// <summary>
		/// Suspended updates or empty parameters clear the table. Parameters with tags on only one
		/// axis are analysed inline without progress UI; otherwise the analysis runs in a
		/// cancellable work unit. Cancellation rolls back to LastParameters and rechecks the tag
		/// models. Success installs the new table, keeps the selected cell on its equivalent and
		/// re-renders. The finally block either rebuilds again with a parked check set or clears
		/// RecreateRunning and raises UpdateTableFinished.
		/// </summary>
		private void RecreateDataTableWorker(bool isCancelable)
        {
            RecreateRunning = true;
            try
            {
                // Checked again here because a queued worker can run later than the Refresh that
                // enqueued it.
                if (IsUpdateSupended || CurrentParameters.TotalCount == 0)
                {
                    Results = null;
                    NoData = true;
                    return;
                }

                DataTable results = null;
                // A rebuild is starting now, so refreshes counted while suspended no longer need
                // their own pass.
                RefreshCount = 0;

                // Captured before the work unit starts, so the lambda uses the AND setting in
                // force when the rebuild began.
                bool useAnd = ANDOperator;
                // The old builder is disposed before either branch creates the new one.
                TableBuilder?.Dispose();
                bool resultsCalculated = false;
                Predicate<Quotation> filter = ResultFilterViewModel.GetPredicateForType(typeof(Quotation));

                bool cancled = false;

                // Example: parameters with two row tags and no column tags take this inline path,
                // and resultsCalculated is set without checking Counts.
                if (CurrentParameters.TagsInRow.Length == 0 || CurrentParameters.TagsInColumn.Length == 0)
                {
                    TableBuilder = new CooccurrenceTableBuilder(CurrentParameters);
                    TableBuilder.RunCooccurrenceAnalysis(filter, null, ANDOperator);
                    resultsCalculated = true;
                    results = TableBuilder.GetDataTable();
                }
                else
                {
                    UiService.ExecuteWorkTransactionless(isCancelable,
                                                         UiStrings.CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation.UiString(), wu =>
                        {
                            // Only a status text is shown; the progress bar stays hidden, and
                            // cancel is enabled only when the work unit is cancelable.
                            wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
                            wu.AsyncClient.IsProgressVisible = false;
                            if (wu.AsyncClient.IsCancelable)
                            {
                                wu.AsyncClient.IsCancelEnabled = true;
                            }

                            TableBuilder = new CooccurrenceTableBuilder(CurrentParameters);
                            TableBuilder.RunCooccurrenceAnalysis(filter, wu.AsyncClient, useAnd);
                            // Cancellation is checked after the analysis and again after building
                            // the table; either check returns Failure and leaves the cancel flag
                            // for the code after the work unit.
                            cancled = wu.AsyncClient.IsCanceled;
                            if (cancled)
                            {
                                return WorkUnit.WorkOutcome.Failure;
                            }

                            // Null Counts leaves resultsCalculated false, so the previous table
                            // stays in place.
                            if (TableBuilder.Counts != null)
                            {
                                resultsCalculated = true;
                            }

                            results = TableBuilder.GetDataTable();
                            cancled = wu.AsyncClient.IsCanceled;
                            if (cancled)
                            {
                                return WorkUnit.WorkOutcome.Failure;
                            }

                            return WorkUnit.WorkOutcome.Success;
                        });
                }

                // Rolls back to the last successful parameters and sets each tag model's check to
                // match them; folder check states are not touched here.
                if (cancled)
                {
                    CurrentParameters = LastParameters;
                    HashSet<Tag> lastRows = new HashSet<Tag>(CurrentParameters.TagsInRow);
                    foreach (TagViewModel each in RowTagModels)
                    {
                        each.SetChecked(lastRows.Contains(each.Tag));
                    }

                    HashSet<Tag> lastColumns = new HashSet<Tag>(CurrentParameters.TagsInColumn);
                    foreach (TagViewModel each in ColumnTagModels)
                    {
                        each.SetChecked(lastColumns.Contains(each.Tag));
                    }

                    UpdateDataTable();
                    return;
                }

                if (resultsCalculated)
                {
                    // This successful set becomes LastParameters, so a later cancellation returns
                    // here.
                    LastParameters = CurrentParameters;
                    UiLayer.SaveVolatileInformation();
                    // The selected cell object belongs to the old table; it is captured before
                    // Results is replaced and then looked up in the new table by its row and
                    // column entities.
                    CooccurrenceValueViewModel saveCell = SelectedValue;
                    CooccurrenceValueViewModel saveTableCell = null;
                    Results = results;
                    if (saveCell != null)
                    {
                        saveTableCell = FindCellValue(saveCell);
                        UiLayer.SetSelection(saveTableCell);
                    }

                    UpdateDataTable();
                }

            }
            finally
            {
                // Parked check sets from UpdateParameters take over: they become CurrentParameters
                // under the mutex, the stash is cleared, and the worker runs again while
                // RecreateRunning stays true. Missing folder arrays are treated as empty.
                if (CheckedRowTags != null && CheckedColumnTags != null)
                {
                    try
                    {
                        CheckedMutex.WaitOne();
                        LastParameters = CurrentParameters;
                        CurrentParameters = new CooccurrenceTableBuilder.Parameters(CheckedColumnTags, CheckedRowTags,
                            CheckedColumnFolders ?? [], CheckedRowFolders ?? [], RotateTable);
                        CheckedColumnTags = null;
                        CheckedRowTags = null;
                        CheckedColumnFolders = null;
                        CheckedRowFolders = null;
                    }
                    finally
                    {
                        CheckedMutex.ReleaseMutex();
                    }

                    // The recursive call runs on the same thread and repeats until no further set
                    // has been parked.
                    RecreateDataTableWorker(isCancelable);
                }
                else
                {
                    // Only the final pass clears the flag and notifies listeners.
                    RecreateRunning = false;
                    UpdateTableFinished?.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Re-renders headers, cells and diagrams from the existing builder; relies on TableBuilder
        /// being set whenever Results is non-null.
        /// </summary>
        private void UpdateDataTable()
        {
            if (Results == null)
            {
                NoData = true;
                return;
            }

            NoData = false;
            TableBuilder.UpdateHeaderData(IsExtendedHeadersEnabled);
            TableBuilder.UpdateCellData(IsShowCoefficientChecked, IsShowCountChecked, ClusterQuotations, SelectedColorChannel);
            UpdateDiagram();
        }

        /// <summary>
        /// The status names the selected cell's row, then its column; it is empty when no cell or
        /// no column entity is selected.
        /// </summary>
        private void RefreshStatus()
        {
            if (SelectedValue == null || SelectedValue.Column == null)
            {
                Status = String.Empty;
            }
            else
            {
                Status = string.Format(UiStrings.CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵,
                    SelectedValue.Row.Name, SelectedValue.Column.Name);
            }
        }

        /// <summary>
        /// Clears the header, cell and view selection, then regenerates the diagrams so they show
        /// no selection.
        /// </summary>
        protected override void ResetSelections()
        {
            SelectedHeader = null;
            SelectedValue = null;
            UiLayer.ClearSelection();
            UpdateDiagram();
        }

        /// <summary>
        /// Lists quotations for the selected cell. Candidates come from the builder in AND mode, or
        /// from the cell's co-occurring groups otherwise, without those lacking a source. They are
        /// then intersected with the column entity's own quotations that pass the result filter.
        /// Example: a group {q1, q2} where only q1 belongs to the column entity and passes the
        /// filter leaves q1. The reader then receives one context per group.
        /// </summary>
        private void RefreshQuotationLists()
        {
            ColumnQuotations.Clear();
            ColumnQuotationListHeading = String.Empty;
            if (SelectedValue == null || SelectedValue.Column == null)
            {
                // With no cell or no column entity, the reader is emptied and the list stays
                // cleared.
                ColumnQuotationsReaderViewModel.ContextList = [];
                return;
            }

            HashSet<Quotation> quotations1 = [];
            Entity firstEntity = SelectedValue.Column;
            Entity secondEntity = SelectedValue.Row;
            IQueryContext<Quotation> quotationContext = firstEntity as IQueryContext<Quotation>;
            // An entity that is not a quotation query context contributes no quotations, so the
            // intersection below leaves the list empty.
            Quotation[] allReadQuotation = quotationContext != null ? quotationContext.AllQueryElements.ToArray() : [];

            Predicate<Quotation> quotationPredicate = ResultFilterViewModel.GetPredicateForType(typeof(Quotation));
            Quotation[] filteredAllReadQuotation;
            if (quotationPredicate != null)
            {
                filteredAllReadQuotation = Array.FindAll(allReadQuotation, quotationPredicate);
            }
            else
            {
                filteredAllReadQuotation = allReadQuotation;
            }

            if (ANDOperator)
            {
                quotations1.UnionWith(
                    TableBuilder.GetQuotationsWithIdentity(SelectedValue, true, null)
                        .Where(q => q.Source != null).OrderBy(q => q, 
                        Comparer<Entity>.Create(QuotationList.CompareQuotationID)));
            }
            else
            {
                quotations1.UnionWith(
                    SelectedValue.CoocurringQuotations.SelectMany(s => s).Where(q => q.Source != null).OrderBy(q => q, 
                        Comparer<Entity>.Create(QuotationList.CompareQuotationID)));
            }

            quotations1.IntersectWith(filteredAllReadQuotation);
            ColumnQuotations.AddRange(quotations1.ToArray());
            // The unfiltered result is snapshotted as the cache before SetColumnFilteredQuotations
            // narrows ColumnQuotations with the search filter.
            CachedColumnEntities = ColumnQuotations.ToList();
            SetColumnFilteredQuotations();
            List<LocationContext> locationContexts = new List<LocationContext>();
            // Each group becomes a reader context. A single sourced quotation stands alone. For
            // two, the one starting earlier is the context and the other its co-occurring context;
            // when neither starts before the other, the one ending later becomes the context.
            // Groups of any other size, counted after dropping unsourced quotations, are skipped.
            foreach (HashSet<Quotation> cooccurences in SelectedValue.CoocurringQuotations)
            {
                HashSet<Quotation> foldedQuotations = cooccurences.Where((Quotation quot) => quot.Source != null).ToHashSet();
				if (foldedQuotations.Count == 1)
                {
					LocationContext lc = new LocationContext(foldedQuotations.First());

					locationContexts.Add(lc);
				}
                else if (foldedQuotations.Count == 2)
                {
                    var context = foldedQuotations.First();
                    var cooccurrence = foldedQuotations.Last();
                    if (cooccurrence.Location.StartsBefore(context.Location))
                    {
                        context = foldedQuotations.Last();
                        cooccurrence = foldedQuotations.First();
                    }
                    else if (context.Location.StartsBefore(cooccurrence.Location) == false &&
                        cooccurrence.Location.EndsAfter(context.Location))
                    {
                        context = foldedQuotations.Last();
                        cooccurrence = foldedQuotations.First();
                    }
					LocationContext lc = new LocationContext(context)
                    {
                        CooccurringContext = new LocationContext(cooccurrence)
                    };

                    locationContexts.Add(lc);
				}
			}
            ColumnQuotationsReaderViewModel.ContextList = locationContexts;
            UseColumnQuotationsExportAsExcelCommand?.OnCanExecuteChanged();
			// The caption names the column entity first and the row entity second; the heading
			// mirrors it.
			ColumnQuotationsReaderViewModel.Caption = (UiString)string.Format(UiStrings.CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵, firstEntity.Name, secondEntity.Name);

			ColumnQuotationListHeading = ColumnQuotationsReaderViewModel.Caption;
        }

        /// <summary>
        /// Lists every quotation of a header entity that passes the result filter, then applies the
        /// column search filter; each remaining quotation becomes a stand-alone reader context. An
        /// entity that is not a quotation query context yields an empty list.
        /// </summary>
        private void RefreshQuotationLists(Entity entity)
        {
            ColumnQuotations.Clear();
            ColumnQuotationListHeading = String.Empty;

            IQueryContext<Quotation> context = entity as IQueryContext<Quotation>;
            Quotation[] allReadQuotation = context != null ? context.AllQueryElements.ToArray() : [];
            Predicate<Quotation> quotationPredicate = ResultFilterViewModel.GetPredicateForType(typeof(Quotation));
            Quotation[] filteredAllReadQuotation;
            if (quotationPredicate != null)
            {
                filteredAllReadQuotation = Array.FindAll(allReadQuotation, quotationPredicate);
            }
            else
            {
                filteredAllReadQuotation = allReadQuotation;
            }

            ColumnQuotations.AddRange(filteredAllReadQuotation.ToArray());
            CachedColumnEntities = ColumnQuotations.ToList();
            SetColumnFilteredQuotations();
            ColumnQuotationsReaderViewModel.ContextList = new ReadOnlyCollection<LocationContext>(ColumnQuotations.Select(each => new LocationContext(each)).ToList());
            UseColumnQuotationsExportAsExcelCommand?.OnCanExecuteChanged();
            ColumnQuotationsReaderViewModel.SetCaption(entity);
            ColumnQuotationListHeading = ColumnQuotationsReaderViewModel.Caption;
        }
        /// <summary>
        /// Syncs both tag lists with the project, then updates the entity empty states.
        /// </summary>
        private void RefreshTagLists()
        {
            RefreshTagListsWorker();
            UpdateEmptyStates(typeof(Tag));
        }

        /// <summary>
        /// Refreshes both folder caches, drops the list views so they rebuild, and syncs each axis
        /// with the project tags. Models of removed tags are unhooked and removed, and project tags
        /// without a model get a new one, created with handleDefaultExpandedState false. Parameters
        /// are then recomputed, which refreshes the table, and the view is asked to refresh its
        /// list layout.
        /// </summary>
        private void RefreshTagListsWorker()
        {
            HashSet<Tag> projectTags = new HashSet<Tag>(Session.Project.Tags);
            _rowFolderCache?.RefreshFolders();
            _columnFolderCache?.RefreshFolders();

            _rowTagListView = null;
            _columnTagListView = null;

            //remove deleted codes
            List<Tag> deletedTags = [];
            List<TagViewModel> deletedFromRows = RowTagModels.Where(rtm => !projectTags.Contains(rtm.Tag)).ToList();

			// Here deletedTags collects project tags that have no row model yet; they are the ones
			// added below. Each lookup scans the whole list, so the work grows with the square of
			// the tag count.
			foreach (Tag tag in projectTags)
			{
				if (RowTagModels.FirstOrDefault(rtm => rtm.Tag == tag) == null)
				{
					deletedTags.Add(tag);
				}
			}

            foreach (TagViewModel deleted in deletedFromRows)
            {
                deleted.PropertyChanged -= ItemPropertyChanged;
                RowTagModels.Remove(deleted);
            }
            // add new created codes
            foreach (Tag tag in deletedTags)
            {
                TagViewModel viewModel = new FolderAwareTagViewModel(Session, tag, _rowFolderCache.GetFolderModel, false);
                RowTagModels.Add(viewModel);
                viewModel.PropertyChanged += ItemPropertyChanged;
            }

            deletedTags = [];
            deletedFromRows = ColumnTagModels.Where(rtm => projectTags.Contains(rtm.Tag) == false).ToList();

			foreach (Tag tag in projectTags)
			{
				if (ColumnTagModels.FirstOrDefault(rtm => rtm.Tag == tag) == null)
				{
					deletedTags.Add(tag);
				}
			}

			foreach (TagViewModel deleted in deletedFromRows)
            {
                deleted.PropertyChanged -= ItemPropertyChanged;
                ColumnTagModels.Remove(deleted);
            }

            foreach (Tag tag in deletedTags)
            {
                TagViewModel viewModel = new FolderAwareTagViewModel(Session, tag, _columnFolderCache.GetFolderModel, false);
                ColumnTagModels.Add(viewModel);
                viewModel.PropertyChanged += ItemPropertyChanged;
            }

            OnPropertyChanged(nameof(RowTagListView));
            OnPropertyChanged(nameof(ColumnTagListView));

            UpdateParameters();
            UiLayer.RefreshListLayout();
        }

        /// <summary>
        /// Only a property-change notification with this exact name triggers a refresh; all other
        /// notifications from tag and folder models are ignored.
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsTreemapPropertyChanged"))
            {
                DispatchRefresh();
            }
        }

        /// <summary>
        /// Empties the reader and shows the column quotation placeholder; ColumnQuotations itself
        /// is not cleared here.
        /// </summary>
        public void ClearSelection()
        {
			ColumnQuotationsReaderViewModel.ContextList = Array.Empty<LocationContext>();
			IsColumnQuotationEmptyStateVisible = true;
        }

        /// <summary>
        /// Collects checked tags from both lists, sorted by name, and checked folders from both
        /// caches. The locals are named inversely to their lists, but rowTags, holding the column
        /// list's checks, goes into the first Parameters slot like the column tags elsewhere.
        /// During a rebuild the sets are parked under the mutex, each call replacing any earlier
        /// one. Otherwise the previous parameters become LastParameters and a refresh is
        /// dispatched.
        /// </summary>
        private void UpdateParameters()
        {
            Tag[] columnTags = RowTagModels.Where(vm => vm.IsChecked).OrderBy(t => t.Entity.Name).Select(t => t.Tag).ToArray();
            Tag[] rowTags = ColumnTagModels.Where(vm => vm.IsChecked).OrderBy(t => t.Entity.Name).Select(t => t.Tag).ToArray();
            Folder[] columnFolders = _columnFolderCache?.FolderViewModels?.Where(fvm => fvm.IsChecked).Select(fvm => fvm.Folder).ToArray() ?? [];
            Folder[] rowFolders = _rowFolderCache?.FolderViewModels?.Where(fvm => fvm.IsChecked).Select(fvm => fvm.Folder).ToArray() ?? [];

            if (RecreateRunning)
            {
                try
                {
                    CheckedMutex.WaitOne();
                    CheckedRowTags = columnTags;
                    CheckedColumnTags = rowTags;
                    CheckedRowFolders = rowFolders;
                    CheckedColumnFolders = columnFolders;
                }
                finally
                {
                    CheckedMutex.ReleaseMutex();
                }
            }
            else
            {
                LastParameters = CurrentParameters;
                CurrentParameters = new CooccurrenceTableBuilder.Parameters(rowTags, columnTags, columnFolders, rowFolders, RotateTable);
                DispatchRefresh();
            }
        }

        /// <summary>
        /// Skips when disposed or while a rebuild runs, because UpdateParameters parks changes for
        /// that rebuild instead. While updates are suspended the request is only counted. Otherwise
        /// it rebuilds the table, relists quotations for the selected cell and regenerates the
        /// diagrams.
        /// </summary>
        protected override void Refresh()
        {
            if (IsDisposed || RecreateRunning)
            {
                return;
            }

            if (IsUpdateSupended) // do not dispatch immediately, we would get far to many recreatetable operation
            {
                RefreshCount++;
                return;
            }
            base.Refresh();
            this.RecreateDataTable(true);
            RefreshQuotationLists();
            // Cleared before UpdateDiagram, so no earlier Sankey remains when that view is hidden.
            DiagramViewModel.Diagram = null;
            UpdateDiagram();
            RefreshStatus();
        }

        /// <summary>
        /// Regenerates only the visible views, each followed by its selection update; nothing
        /// happens without a diagram view model or a builder. The force-directed graph data is
        /// built for the selected header when there is one, otherwise for the selected cell, which
        /// may be null.
        /// </summary>
        protected override void UpdateDiagram()
        {
            if (DiagramViewModel == null)
            {
                return;
            }

            if (TableBuilder != null)
            {
                if (IsSankeyVisible || IsBarChartVisible || IsForceDirectedGraphVisible)
                {
                    if (IsSankeyVisible)
                    {
                        DiagramViewModel.Diagram = TableBuilder.GetSankeyDiagram();
                        UpdateDiagramSelection();
                    }

                    if (IsBarChartVisible)
                    {
                        TableChartModel = TableBuilder.GetChartModel();
                        UpdateChartSelection();
                    }

                    if (IsForceDirectedGraphVisible)
                    {
                        if (SelectedHeader == null)
                        {
                            ForceDirectedGraphData = TableBuilder.GetForceDirectedGraphData(SelectedValue);
                        }
                        else
                        {
                            ForceDirectedGraphData = TableBuilder.GetForceDirectedGraphData(SelectedHeader);
                        }
                        UpdateForceDirectedGraphSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the selected cell's row and column, or the header entity alone, or clears the
        /// highlight.
        /// </summary>
        public void UpdateDiagramSelection()
        {
            if (DiagramViewModel == null)
            {
                return;
            }

            if (SelectedValue == null)
            {
                if (SelectedHeader == null)
                {
                    DiagramViewModel.UpdateSelection(null, null);
                }
                else
                {
                    DiagramViewModel.UpdateSelection(SelectedHeader.Entity);
                }
            }
            else
            {
                DiagramViewModel.UpdateSelection(SelectedValue.Row, SelectedValue.Column);
            }
        }

        /// <summary>
        /// Name searches change only which list items are shown; global criteria change what enters
        /// the table, so only they recompute parameters.
        /// </summary>
        private void ColumnListFilter_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (e.ChangedCriteria.Any(c => c.IsGlobal))
            {
                UpdateParameters();
            }
        }

        private void RowListFilter_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (e.ChangedCriteria.Any(c => c.IsGlobal))
            {
                UpdateParameters();
            }
        }

        /// <summary>
        /// The event arguments are ignored and the whole list is re-synced, directly on the UI
        /// thread or by dispatching at Normal priority.
        /// </summary>
        private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                RefreshTagLists();
            }
            else
            {
                this.Dispatch(RefreshTagLists, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Re-reads the project's quotation collection and diffs it against the registered set.
        /// Quotations no longer present are removed and unhooked, and new ones are added and
        /// hooked. Example: registered {q1, q2} and project {q2, q3} unhooks q1 and hooks q3. A
        /// refresh is then requested.
        /// </summary>
        private void AllQuotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AllQuotations = ((IQueryContext<Quotation>)Session.Project).AllQueryElements;
            List<Quotation> newQuotations = [];
            foreach (Quotation quotation in this.AllQuotations)
            {
                if (QuotationWithRegisteredEvent.Contains(quotation) == false)
                {
                    newQuotations.Add(quotation);
                }
            }

            List<Quotation> deletedQuotations = [];
            foreach (Quotation quotation in QuotationWithRegisteredEvent)
            {
                if (AllQuotations.Contains(quotation) == false)
                {
                    deletedQuotations.Add(quotation);
                }
            }

            foreach (Quotation quotation in deletedQuotations)
            {
                QuotationWithRegisteredEvent.Remove(quotation);
                quotation.Location.PropertyChanged -= Quotation_PropertyChanged;
            }

            foreach (Quotation quotation in newQuotations)
            {
                this.QuotationWithRegisteredEvent.Add(quotation);
                quotation.Location.PropertyChanged += Quotation_PropertyChanged;
            }

            DispatchRefresh();
        }

        /// <summary>
        /// Runs Refresh directly on the UI thread and otherwise queues it asynchronously on the
        /// dispatcher; Refresh itself drops the call when disposed or while a rebuild is running.
        /// </summary>
        private void DispatchRefresh()
        {
            if (Dispatcher.CheckAccess())
            {
                Refresh();
            }
            else
            {
                Dispatcher.InvokeAsync(Refresh);
            }
        }

        /// <summary>
        /// A second call returns at once. Managed disposal unhooks the project, quotation, tag,
        /// filter and folder events, disposes the caches, builder, reader and composite lists, and
        /// saves the layout settings. After that, IsDisposed is set and the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                this.AllQuotations.CollectionChanged -= AllQuotations_CollectionChanged;
                this.UnregisterModelEvents();
                this.Session.Project.Tags.CollectionChanged -= Tags_CollectionChanged;
                RowListFilter.Refresh -= RowListFilter_Refresh;
                ColumnListFilter.Refresh -= ColumnListFilter_Refresh;
                if (_rowFolderCache != null)
                {
                    _rowFolderCache.FoldersChanged -= FolderCache_FoldersChanged;
                    _rowFolderCache.Dispose();
                }

                if (_columnFolderCache != null)
                {
                    _columnFolderCache.FoldersChanged -= FolderCache_FoldersChanged;
                    _columnFolderCache.Dispose();
                }

                {
                    TableBuilder?.Dispose();
                    ColumnQuotationsReaderViewModel?.Dispose();
                }

                _compositeRowTagList?.Dispose();
                _compositeColumnTagList?.Dispose();

                RememberSettings();
            }

            IsDisposed = true;
            base.Dispose(disposing);
        }
    }
}
