/*
 * Backs a table that sets project tags against project documents, with lists to pick each side and
 * a list of resulting quotations. CreateViewModels builds one view model per tag, tag group,
 * document and document group. It sets up the folder caches and filter view models and subscribes
 * to the project collections and filter refreshes. Each change increments RefreshCount and then
 * runs the same chain of steps in a fixed order: rebuild the view model set, update the list view
 * models, update the current calculation parameters, update the results, and for collection
 * changes also update the empty states. Collection changes run on the dispatcher at Background
 * priority, while global filter refreshes run at once. Column widths and the selection-list state
 * are read from and written to Settings.Default.
 */
using DevExpress.Xpf.Bars;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using UiStrings2 = RENVETIX.ElsaTia.I18N.UiStrings;
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;
public partial class TagDocumentTableViewModel : TableViewModelBase
{
    /// <summary>
    /// Filled once in CreateViewModels from Session.Project.Tags; being a HashSet, entries that
    /// compare equal are kept only once.
    /// </summary>
    private HashSet<TagViewModel> AllTagViewModels;

    private HashSet<TagGroupViewModel> AllTagGroupViewModels;

    private HashSet<DocumentViewModel> AllDocumentViewModels;

    private HashSet<DocumentGroupViewModel> AllDocumentGroupViewModels;

    /// <summary>
    /// Each read builds a new instance through the parameterless constructor, which creates no
    /// folder caches, view model sets, filters or commands.
    /// </summary>
    public static TagDocumentTableViewModel DesignValue => new TagDocumentTableViewModel();

    /// <summary>
    /// Exposes the current calculation as IGetQuotations; it is null for as long as
    /// CurrentCalculation has not been assigned.
    /// </summary>
    public IGetQuotations QuotationInterface => CurrentCalculation;

    /// <summary>
    /// Built lazily: it returns null while TagModels is null, and it builds a new view only while
    /// _tagListView is null, so later reads return the same instance.
    /// </summary>
    public HierarchicalListCollectionView TagListView
    {
        get
        {
            if (_tagListView == null && TagModels != null)
            {
                // Disposes any composite list left from an earlier build before it is replaced, so
                // the old list is released and not left alongside the new one.
                _compositeTagList?.Dispose();
                // The folder delegate calls ToArray on each invocation, so the composite list gets
                // the folder cache's folders as they are at that moment rather than a snapshot
                // taken here.
                _compositeTagList = new CompositeHierarchicalList<TagViewModel>(TagModels, () => _folderCache.FolderViewModels.ToArray());
                _tagListView = new HierarchicalListCollectionView(_compositeTagList);
            }
            return _tagListView;
        }
    }

    /// <summary>
    /// Mirrors TagListView for documents, using the document folder cache instead of the tag folder
    /// cache.
    /// </summary>
    public HierarchicalListCollectionView DocumentListView
    {
        get
        {
            if (_documentListView == null && DocumentModels != null)
            {
                _compositeDocumentList?.Dispose();
                _compositeDocumentList = new CompositeHierarchicalList<DocumentViewModel>(DocumentModels, () => _documentFolderCache.FolderViewModels.ToArray());
                _documentListView = new HierarchicalListCollectionView(_compositeDocumentList);
            }
            return _documentListView;
        }
    }

    public FilterViewModel TagFilterViewModel { get; private set; }

    public FilterViewModel DocumentFilterViewModel { get; private set; }

    public bool IsTableEmpty
    {
        get
        {
            return _IsTableEmpty;
        }
        set
        {
            // The field is written on every set, but PropertyChanged is raised only when the value
            // actually differs.
            bool hasChanged = _IsTableEmpty != value;
            _IsTableEmpty = value;
            if (hasChanged)
            {
                OnPropertyChanged("IsTableEmpty");
            }
        }
    }

    public ObservableCollection<Quotation> Quotations
    {
        get
        {
            return (ObservableCollection<Quotation>)GetValue(QuotationsProperty);
        }
        set
        {
            SetValue(QuotationsProperty, value);
        }
    }

    /// <summary>
    /// Both constructors start this as an empty ObservableCollection, exposed here only through a
    /// read-only interface.
    /// </summary>
    public IReadOnlyCollection<Quotation> SelectedQuotations { get; set; }

    public QuotationReaderViewModel ResultListViewModel
    {
        get
        {
            return _ResultListViewModel;
        }
        set
        {
            // ReadPrivateSettings runs on the assigned view model on every set, including when the
            // same instance is assigned again; only the notification depends on the value
            // changing.
            bool hasChanged = _ResultListViewModel != value;
            _ResultListViewModel = value;
            _ResultListViewModel.ReadPrivateSettings();
            if (hasChanged)
            {
                OnPropertyChanged("ResultListViewModel");
            }
        }
    }

    private FolderViewModelCache _folderCache { get; set; }

    private FolderViewModelCache _documentFolderCache { get; set; }

    private HierarchicalListCollectionView _tagListView { get; set; }

    private CompositeHierarchicalList<TagViewModel> _compositeTagList { get; set; }

    private HierarchicalListCollectionView _documentListView { get; set; }

    private CompositeHierarchicalList<DocumentViewModel> _compositeDocumentList { get; set; }

    private TagsDocumentsCalculation CurrentCalculation { get; set; }

    /// <summary>
    /// Holds the parameters for the next calculation; the UpdateCurrent…Parameters methods are
    /// called on it after each tag, document or group change.
    /// </summary>
    private TagsDocumentsCalculation.Parameters CurrentParameters { get; set; }

    private TagsDocumentsCalculation.Parameters LastParameters { get; set; }

    /// <summary>
    /// Defaults to true and is passed into every folder-aware tag and document view model when it
    /// is created, so it must hold its final value before CreateViewModels runs.
    /// </summary>
    private bool HandleDefaultExpandedState { get; set; } = true;

	protected IEnumerable<Entity> CachedEntities;

	private bool IsDisposed { get; set; }

	private readonly object SyncLock = new object();

    private bool _IsNormalizedEnabled = true;

    private bool _IsNormalizedSelected;

    private GenericCommand _NormalizeCommand;

    private bool _IsBinarizeEnabled = true;

    private bool _IsBinarized;

    private GenericCommand _RefreshCommand;

    private bool _IsAbsoluteFrequenciesSelected;

    private bool _IsTableRelativeFrequenciesSelected;

    private bool _IsRowRelativeFrequenciesSelected;

    private bool _IsColumnRelativeFrequenciesSelected;

    private GenericCommand _ToggleAbsoluteFrequenciesCommand;

    private GenericCommand _ToggleRowRelativeFrequenciesCommand;

    private GenericCommand _ToggleColumnRelativeFrequenciesCommand;

    private bool _IsTableEmpty;

    private QuotationReaderViewModel _ResultListViewModel;

    public FilterCriterionViewModel SearchNameCriterion
    {
        get
        {
            return (FilterCriterionViewModel)GetValue(SearchNameCriterionProperty);
        }
        set
        {
            SetValue(SearchNameCriterionProperty, value);
        }
    }

    public GenericListView ItemsSimpleList
    {
        get
        {
            return (GenericListView)GetValue(ItemsSimpleListProperty);
        }
        set
        {
            SetValue(ItemsSimpleListProperty, value);
        }
    }

    public GenericListView ItemsPreviewList
    {
        get
        {
            return (GenericListView)GetValue(ItemsPreviewListProperty);
        }
        set
        {
            SetValue(ItemsPreviewListProperty, value);
        }
    }

    private static void ItemsPreviewListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
    }

    public bool UsePreviewList
    {
        get
        {
            return (bool)GetValue(UsePreviewListProperty);
        }
        set
        {
            SetValue(UsePreviewListProperty, value);
        }
    }

    /// <summary>
    /// Design-time constructor: it sets only the display flags and the empty selection. It has no
    /// session, so no view models, filters, commands or parameters exist afterwards.
    /// </summary>
    public TagDocumentTableViewModel()
    {
        IsAbsoluteFrequenciesSelected = true;
        IsNormalizedSelected = false;
        IsRowRelativeFrequenciesSelected = false;
        IsColumnRelativeFrequenciesSelected = false;
        IsTableRelativeFrequenciesSelected = false;
        IsEmptyWarningEnabled = true;
        CodesAsRows = true;
        ShowSelectionLists = true;
        SelectedQuotations = new ObservableCollection<Quotation>();
    }

    public TagDocumentTableViewModel(ProjectUiSession session, IUserInterfaceAbstraction uiLayer, bool handleDefaultExpandedState)
        : base(session, uiLayer)
    {
        // Both arguments are checked before any member uses Session or the UI layer.
        Contract.RequiresNotNull(session, "session");
        Contract.RequiresNotNull(uiLayer, "uiLayer");
        IsAbsoluteFrequenciesSelected = true;
        IsRowRelativeFrequenciesSelected = false;
        IsColumnRelativeFrequenciesSelected = false;
        IsTableRelativeFrequenciesSelected = false;
        IsEmptyWarningEnabled = true;
        CodesAsRows = true;
        ShowSelectionLists = true;
        ShowChartTitle = false;
        SelectedQuotations = new ObservableCollection<Quotation>();
        // Parameters are created before the view models, because the change handlers wired in
        // CreateViewModels update CurrentParameters.
        InitializeParameters();
        // Must come before CreateViewModels, because CreateTagViewModels and
        // CreateDocumentViewModels read this flag for each item they create.
        HandleDefaultExpandedState = handleDefaultExpandedState;
        CreateViewModels();
        SelectedColorChannel = ColorChannel.ColorMap;
        TableColumnWidth = Settings.Default.CDTableColumnWidth;
        // Commands, empty states and the filter are set up only after the view model sets and list
        // views exist.
        CreateCommands();
        InitializeEmptyStates();
        InitializeFilter();
	}

	private void InitializeParameters()
    {
        // Current and last parameters are built from the same arguments but as separate instances,
        // so later changes to CurrentParameters do not touch LastParameters.
        CurrentParameters = new TagsDocumentsCalculation.Parameters(true, true, false, false, false, false, true);
        LastParameters = new TagsDocumentsCalculation.Parameters(true, true, false, false, false, false, true);
    }

    internal override void UpdateUiService(IUiService uiService)
    {
        base.UpdateUiService(uiService);
        // The result list is optional here; if none is assigned, only the base class receives the
        // new UI service.
        ResultListViewModel?.UpdateUiService(uiService);
    }

    protected override void ReadPrivateSettings()
    {
        LastSelectorWidth = Settings.Default.CDTableSelectionListsWidth;
        TableWidth = Settings.Default.CDTableResultsWidth;
        ResultListViewModel?.ReadPrivateSettings();
    }

    /// <summary>
    /// Before saving, widens whichever width is under a tenth of the other. Example: selector 50
    /// and table 1000 give 0.05, so the selector becomes 100. Selector 1000 and table 40 give 0.04,
    /// so the table becomes 100. A table width of 0 makes the first ratio infinite, so the second
    /// branch sets the table to a tenth of the selector. If both are 0, the ratios are NaN, every
    /// comparison fails, and both values are stored unchanged.
    /// </summary>
    private void RememberSettings()
    {
        double minimumWidthRatio = 0.1;
        // While the selection lists are hidden, LastSelectorWidth is stored instead of the live
        // SelectorWidth.
        double selectorWidth = (ShowSelectionLists ? SelectorWidth : LastSelectorWidth);
        double tableWidth = TableWidth;
        if (selectorWidth / tableWidth < minimumWidthRatio)
        {
            selectorWidth = tableWidth * minimumWidthRatio;
        }
        else if (tableWidth / selectorWidth < minimumWidthRatio)
        {
            tableWidth = selectorWidth * minimumWidthRatio;
        }

        ResultListViewModel?.RememberSettings();
        Settings.Default.CDTableShowSelectionLists = ShowSelectionLists;
        Settings.Default.CDTableSelectionListsWidth = selectorWidth;
        Settings.Default.CDTableResultsWidth = tableWidth;
        Settings.Default.SilentSave();
        Settings.Default.Reload();
    }

    private void CreateViewModels()
    {
        // Folder caches are created and populated first, because the folder resolver lambdas
        // captured by the tag and document view models read from them.
        _folderCache = new FolderViewModelCache(Session);
        _folderCache.Populate(EntityType.Tag);
        _folderCache.FoldersChanged += TagFolders_Changed;
        _documentFolderCache = new FolderViewModelCache(Session);
        _documentFolderCache.Populate(EntityType.Document);
        _documentFolderCache.FoldersChanged += DocumentFolders_Changed;
        AllTagViewModels = CreateTagViewModels(Session.Project.Tags);
        AllTagGroupViewModels = CreateTagGroupViewModels(Session.Project.TagGroups);
        AllDocumentViewModels = CreateDocumentViewModels(Session.Project.Documents);
        AllDocumentGroupViewModels = CreateDocumentGroupViewModels(Session.Project.DocumentGroups);
        TagFilterViewModel = new FilterViewModel();
        // The free-text name search is added as the first criterion, ahead of the global criteria
        // copied from the project's tag filter.
        FilterCriterionViewModel filterCriterionViewModel = new TagViewModelNameCriterion(UiStrings2.Global__Search_Codes.UiString());
        if (filterCriterionViewModel != null)
        {
            TagFilterViewModel.Criteria.Add(filterCriterionViewModel);
        }

        // Each criterion in the project's tag filter is turned into a view model by
        // CreateTagCriterionFilterViewModel, which returns null for kinds it does not map.
        TagFilterViewModel.AddGlobalFilterCriteria(Session.Project.TagFilter, CreateTagCriterionFilterViewModel);
        DocumentFilterViewModel = new FilterViewModel();
        FilterCriterionViewModel filterCriterionViewModel2 = new EntityViewModelNameCriterion(UiStrings2.Global__Search_Documents.UiString());
        if (filterCriterionViewModel != null)
        {
            DocumentFilterViewModel.Criteria.Add(filterCriterionViewModel2);
        }

        DocumentFilterViewModel.AddGlobalFilterCriteria(Session.Project.DocumentFilter, CreateDocumentCriterionFilterViewModel);
        // The initial list contents are built directly here; the collection and filter handlers
        // are subscribed only afterwards.
        UpdateTagListViewModelsWorker();
        UpdateDocumentListViewModelsWorker();
        UpdateTagGroupListViewModelsWorker();
        UpdateDocumentGroupListViewModelsWorker();
        Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
        Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
        Session.Project.Documents.CollectionChanged += Documents_CollectionChanged;
        Session.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
        TagFilterViewModel.Refresh += TagFilterViewModel_Refresh;
        DocumentFilterViewModel.Refresh += DocumentFilterViewModel_Refresh;
    }

    /// <summary>
    /// Maps single-item, multiple-item and empty-set tag criteria to their global view models, in
    /// that order. It returns null for a filter without a criterion or for any other criterion
    /// type.
    /// </summary>
    private FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
    {
        if (filter.Criterion == null)
        {
            return null;
        }

        if (filter.Criterion is SingleItemCriterion<Tag> singleItemCriterion)
        {
            return new GlobalTagSingleItemCriterion(singleItemCriterion);
        }

        if (filter.Criterion is MultipleItemsCriterion<Tag> multipleItemsCriterion)
        {
            return new GlobalTagMultipleItemsCriterion(multipleItemsCriterion);
        }

        if (filter.Criterion is EmptySetCriterion<Tag> emptySetCriterion)
        {
            return new GlobalEmptyCriterion<Tag>(emptySetCriterion);
        }

        return null;
    }

    /// <summary>
    /// Document counterpart of CreateTagCriterionFilterViewModel, with the same order of type
    /// checks and the same null results.
    /// </summary>
    private FilterCriterionViewModel CreateDocumentCriterionFilterViewModel(Filter<Document> filter)
    {
        if (filter.Criterion == null)
        {
            return null;
        }

        if (filter.Criterion is SingleItemCriterion<Document> singleItemCriterion)
        {
            return new GlobalDocumentSingleItemCriterion(singleItemCriterion);
        }

        if (filter.Criterion is MultipleItemsCriterion<Document> multipleItemsCriterion)
        {
            return new GlobalDocumentMultipleItemsCriterion(multipleItemsCriterion);
        }

        if (filter.Criterion is EmptySetCriterion<Document> emptySetCriterion)
        {
            return new GlobalEmptyCriterion<Document>(emptySetCriterion);
        }

        return null;
    }

    private HashSet<TagViewModel> CreateTagViewModels(IEnumerable<Tag> tags)
    {
        // Wraps each tag in a FolderAwareTagViewModel whose resolver turns a Folder into its view
        // model through _folderCache at the time it is called.
        return new HashSet<TagViewModel>(from t in tags
                                         select new FolderAwareTagViewModel(Session, t, (Folder f) => _folderCache.GetFolderModel(f), HandleDefaultExpandedState));
    }

    private HashSet<DocumentViewModel> CreateDocumentViewModels(IEnumerable<Document> docs)
    {
        // Same wrapping for documents, resolving folders through the document folder cache
        // instead.
        return new HashSet<DocumentViewModel>(from t in docs
                                              select new FolderAwareDocumentViewModel(Session, t, (Folder f) => _documentFolderCache.GetFolderModel(f), HandleDefaultExpandedState));
    }

    private static HashSet<TagGroupViewModel> CreateTagGroupViewModels(IEnumerable<TagGroup> groups)
    {
        // Group view models are created with no second argument (null), unlike tags and documents,
        // which get folder resolvers.
        return new HashSet<TagGroupViewModel>(from t in groups
                                              select new TagGroupViewModel(t, null));
    }

    private static HashSet<DocumentGroupViewModel> CreateDocumentGroupViewModels(IEnumerable<DocumentGroup> groups)
    {
        return new HashSet<DocumentGroupViewModel>(from t in groups
                                                   select new DocumentGroupViewModel(t));
    }

    private void DocumentGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // RefreshCount is incremented at once when the event fires, while the rebuild is queued at
        // Background priority and runs after higher-priority dispatcher work.
        RefreshCount++;
        Dispatch(delegate
        {
            // The order matters: the full view model set is rebuilt before the list view models,
            // the list before the parameters, and the parameters before the results are
            // recomputed.
            UpdateAllDocumentGroupViewModelsWorker();
            UpdateDocumentGroupListViewModelsWorker();
            UpdateCurrentDocumentGroupParameters();
            UpdateResultsWorker();
            UpdateEmptyStates(typeof(DocumentGroup));
        }, DispatcherPriority.Background);
    }

    private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshCount++;
        Dispatch(delegate
        {
            UpdateAllTagViewModelsWorker();
            UpdateTagListViewModelsWorker();
            UpdateCurrentTagParameters();
            UpdateResultsWorker();
            UpdateEmptyStates(typeof(Tag));
        }, DispatcherPriority.Background);
    }

    /// <summary>
    /// A folder change is replayed as a Reset of the tag collection, so the whole tag chain reruns.
    /// Because of InvokeAsync here and Dispatch inside the handler, the work is queued twice, and
    /// RefreshCount rises only when the first queued call runs.
    /// </summary>
    private void TagFolders_Changed(object sender, EventArgs e)
    {
        Dispatcher.InvokeAsync(delegate
        {
            Tags_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }, DispatcherPriority.Background);
    }

    /// <summary>
    /// Same sequence as for tags, applied to tag groups and ending with the tag group empty state.
    /// </summary>
    private void TagGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshCount++;
        Dispatch(delegate
        {
            UpdateAllTagGroupViewModelsWorker();
            UpdateTagGroupListViewModelsWorker();
            UpdateCurrentTagGroupParameters();
            UpdateResultsWorker();
            UpdateEmptyStates(typeof(TagGroup));
        }, DispatcherPriority.Background);
    }

    /// <summary>
    /// Same sequence for documents: rebuild the set, update the list, update the parameters, update
    /// the results, then update the document empty state.
    /// </summary>
    private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshCount++;
        Dispatch(delegate
        {
            UpdateAllDocumentViewModelsWorker();
            UpdateDocumentListViewModelsWorker();
            UpdateCurrentDocumentParameters();
            UpdateResultsWorker();
            UpdateEmptyStates(typeof(Document));
        }, DispatcherPriority.Background);
    }

    /// <summary>
    /// Document counterpart of TagFolders_Changed, replaying a Reset through
    /// Documents_CollectionChanged.
    /// </summary>
    private void DocumentFolders_Changed(object sender, EventArgs e)
    {
        Dispatcher.InvokeAsync(delegate
        {
            Documents_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }, DispatcherPriority.Background);
    }

    private void DocumentFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
    {
        // Only refreshes in which at least one changed criterion is global trigger a
        // recalculation; a change limited to the name search does not. This path runs
        // synchronously rather than through the dispatcher.
        if (e.ChangedCriteria.Any((FilterCriterionViewModel c) => c.IsGlobal))
        {
            RefreshCount++;
            UpdateDocumentListViewModelsWorker();
            UpdateCurrentDocumentParameters();
            UpdateResultsWorker();
            TriggerCanExecuteChanged();
        }
    }

    private void TagFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
    {
        if (e.ChangedCriteria.Any((FilterCriterionViewModel c) => c.IsGlobal))
        {
            RefreshCount++;
            // Tag folders are refreshed before the tag list is rebuilt, so the list is built
            // against the refreshed folders; the document path has no such step.
            _folderCache?.RefreshFolders();
            UpdateTagListViewModelsWorker();
            UpdateCurrentTagParameters();
            UpdateResultsWorker();
            TriggerCanExecuteChanged();
        }
    }

    /// <summary>
    /// Rebuilds no tag or document view models; it only recomputes the results and updates the
    /// quotation empty state, again deferred at Background priority.
    /// </summary>
    private void ResultQuotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshCount++;
        Dispatch(delegate
        {
            UpdateResultsWorker();
            UpdateEmptyStates(typeof(Quotation));
        }, DispatcherPriority.Background);
    }
}
