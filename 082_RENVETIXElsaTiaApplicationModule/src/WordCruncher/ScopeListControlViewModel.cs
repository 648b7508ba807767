/*
 * Drives a checkable list of project entities that a parent view uses to choose a scope:
 * documents, tags, memos, quotations, network views and their groups. It reports the checked
 * entities through SelectionChanged. Construction and ScopeChanged run the same chain: global
 * filters are set up for the current classification, LoadScopeList builds view models from the
 * project, SetSelection restores checks remembered per classification, and RegisterEvents
 * subscribes to the matching project collection. Filter refreshes and project collection changes
 * reload or refilter, which replaces ScopeModels and rebuilds the flat or folder-hierarchical view
 * that the list binds to. BlockUpdateEvents suppresses filter handling and some selection
 * notifications while these rebuilds run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Both a DependencyObject and an INotifyPropertyChanged source. Dependency property changes
    /// are forwarded as PropertyChanged by the override below, and plain properties such as the
    /// preview ones raise PropertyChanged themselves, so bindings observe both kinds.
    /// </summary>
    public class ScopeListControlViewModel : DependencyObject, INotifyPropertyChanged, ICopyProvider
    {
        /// <summary>
        /// Holds the same session object as the UiSession dependency property; both are assigned
        /// only in the constructor. Logic reads this field, while bindings use UiSession.
        /// </summary>
        protected ProjectUiSession Session;

        public delegate void DocumentFilterChangedDelegare(bool isEnabled, bool activate);

        protected IUiService UiService;

        /// <summary>
        /// Checked entities remembered per classification, so switching away and back restores the
        /// checks. The constructor seeds the starting classification with the passed entities,
        /// ScopeChanged stores the outgoing classification's checks, and ClearCheckedItems drops
        /// the current entry.
        /// </summary>
        protected Dictionary<ScopeClassification, List<Entity>> LastScopeSelections;

        /// <summary>
        /// View models currently counted as checked. SetSelection replaces it with a new list
        /// during construction, so it is non-null afterwards. CheckedItemsChanged compares incoming
        /// lists against it, and UpdateSelection uses it as the base for its merge.
        /// </summary>
        protected List<IEntityViewModel> SelectedScope;

        /// <summary>
        /// The classification that the loaded data reflects. SelectedScopeClassification is the
        /// bound value, and ScopeChanged copies it here only when the two differ.
        /// </summary>
        protected ScopeClassification CurrentScopeClassification;
        protected ScopeListParentType ParentType;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Free-text search criterion, created once when the filter view model is first built. Its
        /// hint text is refreshed on every classification switch, and its SearchText becomes
        /// SearchFilterTerm in FilterViewModel_Changed.
        /// </summary>
        private ScopeListSearchCriterion LocalFilterCriterion;
        /// <summary>
        /// Entities behind AllScopeModels with nulls removed, rebuilt at the end of every
        /// LoadScopeList. Until then it is the constructor's list. EntitiesChanged compares it
        /// against the project's current collection to find removed entities.
        /// </summary>
        public List<Entity> AllScopeEntities;

        /// <summary>
        /// Republishes every dependency property change, including SelectedItems and ScopeModels,
        /// as PropertyChanged under the property's registered name, for example "ScopeModels".
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public delegate void SelectionChangedDelegate(ScopeClassification scope, List<Entity> selectedEntities);

        /// <summary>
        /// Text from the search criterion. Null or empty means no text filtering; otherwise each
        /// Filter method keeps entities whose text contains it, ignoring case.
        /// </summary>
        private string SearchFilterTerm;

        /// <summary>
        /// True for the whole constructor and for the body of EntitiesChanged. While it is set,
        /// FilterViewModel_Changed returns at once and ScopeChanged skips its final
        /// SelectionChanged. SelectFilteredEntities does not read it, so filtering during a rebuild
        /// still raises SelectionChanged.
        /// </summary>
        private bool BlockUpdateEvents;

        /// <summary>
        /// When set, SelectedItems is treated as the checked set: SelectedItemsChanged rewrites
        /// check state to match it, and SetSelection pushes SelectedScope into SelectedItems even
        /// when nothing was remembered.
        /// </summary>
        private bool IsGenericListView;

        /// <summary>
        /// Makes each Load method keep only entities tied to text content. The network view and
        /// network view group loaders ignore it.
        /// </summary>
        private bool ShowTextContentOnly;

        private Source _previewSource;
        private Quotation _previewQuotation;
        private Medium _previewMedium;

        /// <summary>
        /// Created and replaced only by PopulateFolderCache, which runs when a folder-capable
        /// classification loads.
        /// </summary>
        private FolderViewModelCache _folderCache;
        /// <summary>
        /// Built lazily by the view getters and cleared by ResetHierarchicalView, which must run
        /// whenever ScopeModels is replaced.
        /// </summary>
        private CompositeHierarchicalList<IEntityViewModel> _compositeList;
        private HierarchicalListCollectionView _hierarchicalView;
        private System.Windows.Data.ListCollectionView _flatListView;

        /// <summary>
        /// Every view model for the current classification, including FolderViewModels, before
        /// search or global filtering. ScopeModels is the filtered subset without folders, and
        /// CheckedItems reads from here so that hidden items still count.
        /// </summary>
        public HashSet<IEntityViewModel> AllScopeModels { get; private set; }

        /// <summary>
        /// The list passed to SelectionChanged. Most paths replace it with a new list, but
        /// EntitiesChanged and CheckSelectedFolders change it in place.
        /// </summary>
        public List<Entity> CheckedScopeEntities { get; private set; }

        public IUserInterfaceAbstraction UserInterfaceAbstraction { get; set; }

        public ProjectUiSession UiSession
        {
            get { return (ProjectUiSession)GetValue(UiSessionProperty); }
            private set { SetValue(UiSessionProperty, value); }
        }

        public static readonly DependencyProperty UiSessionProperty =
            DependencyProperty.Register("UiSession", typeof(ProjectUiSession), typeof(ScopeListControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Read by UpdatePreviewBindings. It has no change callback, so toggling it alone refreshes
        /// nothing until the next SelectedItems change or classification switch.
        /// </summary>
        public bool ShowPreview
        {
            get { return (bool)GetValue(ShowPreviewProperty); }
            set { SetValue(ShowPreviewProperty, value); }
        }

        public static readonly DependencyProperty ShowPreviewProperty =
            DependencyProperty.Register("ShowPreview", typeof(bool), typeof(ScopeListControlViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Set by SelectedItemsChanged to the only selected item, or to null when zero or several
        /// items are selected.
        /// </summary>
        public IEntityViewModel SelectedItem
        {
            get { return (IEntityViewModel)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(IEntityViewModel), typeof(ScopeListControlViewModel), new PropertyMetadata(null));

        public Source PreviewSource
        {
            get { return _previewSource; }
            private set { _previewSource = value; OnPropertyChanged(nameof(PreviewSource)); }
        }

        public Quotation PreviewQuotation
        {
            get { return _previewQuotation; }
            private set { _previewQuotation = value; OnPropertyChanged(nameof(PreviewQuotation)); }
        }

        public Medium PreviewMedium
        {
            get { return _previewMedium; }
            private set { _previewMedium = value; OnPropertyChanged(nameof(PreviewMedium)); }
        }

        /// <summary>
        /// Clears all three preview properties first, so at most one is non-null afterwards. A
        /// folder previews its comment medium in any classification. Otherwise documents and memos
        /// need a Source, quotations need a Quotation, and every other classification previews the
        /// comment medium; in a Tags scope with one tag selected, PreviewMedium becomes that tag's
        /// comment medium, or null when it has no comment.
        /// </summary>
        private void UpdatePreviewBindings()
        {
            PreviewSource = null;
            PreviewQuotation = null;
            PreviewMedium = null;

            if (!ShowPreview || SelectedItem == null)
            {
                return;
            }

            var entity = SelectedItem.Entity;
            if (entity == null)
            {
                return;
            }

            // Checked before the classification switch, because a folder in a document or memo
            // scope is not a Source and would otherwise show no preview.
            if (entity is Folder folder)
            {
                PreviewMedium = entity.Comment?.Medium;
                return;
            }

            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                case ScopeClassification.Memos:
                    if (entity is Source src) { PreviewSource = src; }
                    break;
                case ScopeClassification.Quotations:
                    if (entity is Quotation q) { PreviewQuotation = q; }
                    break;
                default:
                    PreviewMedium = entity.Comment?.Medium;
                    break;
            }
        }

        /// <summary>
        /// Hierarchical view of folders and root-level entities for document, tag, and memo scopes.
        /// Returns null for non-folder-capable scopes (quotations, groups, network views).
        /// </summary>
        public HierarchicalListCollectionView ScopeListHierarchicalView
        {
            // Returns null for scopes without folders or while ScopeModels is unset. Any earlier
            // composite list is disposed before a new one is built. The folder delegate reads
            // _folderCache each time it is called, not when it is created, so a later replacement
            // of the cache is seen.
            get
            {
                if (!SupportsFolderHierarchy(CurrentScopeClassification))
                {
                    return null;
                }

                if (_hierarchicalView == null && ScopeModels != null)
                {
                    _compositeList?.Dispose();
                    _compositeList = new CompositeHierarchicalList<IEntityViewModel>(
                        ScopeModels, () => _folderCache?.FolderViewModels?.ToArray() ?? Array.Empty<FolderViewModel>());
                    _hierarchicalView = new HierarchicalListCollectionView(_compositeList);
                }

                return _hierarchicalView;
            }
        }

        /// <summary>
        /// Flat ListCollectionView wrapping ScopeModels for scopes that don't support folders
        /// (quotations, groups, network views).
        /// </summary>
        public object EffectiveItemsSource
        {
            // The single items source the list binds to: the hierarchical view for folder-capable
            // scopes and a flat ListCollectionView over ScopeModels otherwise. The flat view wraps
            // one specific ScopeModels instance, which is why ResetHierarchicalView drops it
            // whenever ScopeModels is replaced.
            get
            {
                if (SupportsFolderHierarchy(CurrentScopeClassification))
                {
                    return ScopeListHierarchicalView;
                }

                if (_flatListView == null && ScopeModels != null)
                {
                    _flatListView = new System.Windows.Data.ListCollectionView(ScopeModels);
                }

                return _flatListView;
            }
        }

        /// <summary>
        /// Drops every cached view and raises PropertyChanged for both view properties, so bindings
        /// call the getters again and those rebuild over the current ScopeModels.
        /// </summary>
        private void ResetHierarchicalView()
        {
            _compositeList?.Dispose();
            _compositeList = null;
            _hierarchicalView = null;
            _flatListView = null;
            OnPropertyChanged(nameof(ScopeListHierarchicalView));
            OnPropertyChanged(nameof(EffectiveItemsSource));
        }

        /// <summary>
        /// Documents, tags and memos are the only classifications with folders; every other
        /// classification uses the flat view.
        /// </summary>
        private bool SupportsFolderHierarchy(ScopeClassification classification)
        {
            return classification == ScopeClassification.Documents ||
                   classification == ScopeClassification.Tags ||
                   classification == ScopeClassification.Memos;
        }

        /// <summary>
        /// Gets the project root folder ID for folder-capable scopes.
        /// </summary>
        private Guid? GetRootFolderId(ScopeClassification classification)
        {
            // A null project yields null, as does any classification without folders.
            switch (classification)
            {
                case ScopeClassification.Documents:
                    return Session.Project?.DocumentFolderId;
                case ScopeClassification.Tags:
                    return Session.Project?.TagFolderId;
                case ScopeClassification.Memos:
                    return Session.Project?.MemoFolderId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Populates the FolderViewModelCache for folder-capable scopes.
        /// </summary>
        private void PopulateFolderCache(EntityType entityType)
        {
            // Unsubscribes before disposing, so the old cache can no longer trigger a reload after
            // it is replaced. Populate runs before the new subscription, so any FoldersChanged
            // raised while populating does not reach this class.
            if (_folderCache != null)
            {
                _folderCache.FoldersChanged -= FolderCache_FoldersChanged;
            }

            _folderCache?.Dispose();
            _folderCache = new FolderViewModelCache(Session);
            _folderCache.Populate(entityType);
            _folderCache.FoldersChanged += FolderCache_FoldersChanged;
        }

        /// <summary>
        /// LoadScopeList(false) keeps CheckedScopeEntities, so checks survive the rebuild. For a
        /// folder classification, the load also calls PopulateFolderCache, which replaces the cache
        /// that raised this event.
        /// </summary>
        private void FolderCache_FoldersChanged(object sender, EventArgs e)
        {
            // Folder hierarchy changed — refresh the view without resetting selection
            LoadScopeList(false);
        }

        /// <summary>
        /// Starts as a default command and is replaced in CreateCommands at the end of the
        /// constructor.
        /// </summary>
        public ICommand CopyCommand { get; protected set; } = new DefaultCutCopyPasteCommand();

        /// <summary>
        /// The order of steps matters: filters exist before the load because the load ends by
        /// filtering, SetSelection needs the fresh AllScopeModels, and events are registered last.
        /// BlockUpdateEvents is reset in the finally block even if a step throws. The passed
        /// entities become the starting checked selection through LastScopeSelections;
        /// LoadScopeList clears CheckedScopeEntities, so checks come back only through
        /// SetSelection.
        /// </summary>
        public ScopeListControlViewModel(ScopeClassification scope,
            ProjectUiSession session,
            List<Entity> entities,
            ScopeListParentType parentType,
            IUiService service,
            bool showTextContentOnly,
            IUserInterfaceAbstraction userInterface,
            bool isGenericListView = false)
        {
            try
            {
                BlockUpdateEvents = true;
                UserInterfaceAbstraction = userInterface;
                CurrentScopeClassification = scope;
                // Kept equal to the current classification, so a ScopeChanged call before the
                // bound value changes returns immediately.
                SelectedScopeClassification = CurrentScopeClassification;
                ParentType = parentType;
                Session = session;
                UiSession = session;
                UiService = service;
                CheckedScopeEntities = entities;
                AllScopeEntities = entities;
                LastScopeSelections = new Dictionary<ScopeClassification, List<Entity>>();
                // Seeds the remembered selection that SetSelection applies after the first load.
                LastScopeSelections[CurrentScopeClassification] = entities;
                IsGenericListView = isGenericListView;
                ShowTextContentOnly = showTextContentOnly;
                
                SetupGlobalFilters();
                SetupSupportedClassifications();
                LoadScopeList(inSetup: true);
                SetSelection();
                RegisterEvents();
                CreateCommands();
            }
            finally
            {
                BlockUpdateEvents = false;
            }
        }

        /// <summary>
        /// The copy command is given a selector on SelectedItems, and its handlers read
        /// SelectedItems.
        /// </summary>
        private void CreateCommands()
        {
            DeleteKeyBindingCommand = new GenericCommand(DeleteKeyBindingCommand_CanExecute, DeleteKeyBindingCommand_Execute);
            RenameKeyBindingCommand = new GenericCommand(RenameKeyBindingCommand_CanExecute, RenameKeyBindingCommand_Execute);

            CopyCommand = this.CreatePropertyObserverCommand(CopyScope_CanExecute, CopyScope_Execute, subject => subject.SelectedItems);
        }

        public GenericCommand DeleteKeyBindingCommand { get; private set; }

        /// <summary>
        /// Asks CommonCommands for delete work info on the selected entities. With no selection,
        /// workInfo stays null and the command is disabled.
        /// </summary>
        private bool DeleteKeyBindingCommand_CanExecute()
        {
            ExecuteWorkInfo workInfo = null;
            if (SelectedItems != null && SelectedItems.Any())
            {
                workInfo = CommonCommands.GetDeleteExecuteWorkInfo(Session, SelectedItems.Select(m => m.Entity).ToList(), false);
            }

            return workInfo != null && workInfo.IsValid();
        }

        private void DeleteKeyBindingCommand_Execute()
        {
            if (SelectedItems != null && SelectedItems.Any())
            {
                CommonCommands.DeleteEntities(Session, UiService, SelectedItems.Select(m => m.Entity).ToList());
            }
        }

        public GenericCommand RenameKeyBindingCommand { get; private set; }

        private bool RenameKeyBindingCommand_CanExecute()
        {
            // Enabled only for exactly one selected item; a null SelectedItems gives a null count,
            // which is not equal to one.
            if (SelectedItems?.Count == 1)
            {
                return true;
            }

            return false;
        }

        private void RenameKeyBindingCommand_Execute()
        {
            if (SelectedItems?.Count == 1)
            {
                // The single item's entity can be null, and then nothing is renamed.
                var entity = SelectedItems.FirstOrDefault()?.Entity;
                if (entity != null)
                {
                    CommonCommands.RenameEntity(Session, UiService, entity);
                }
            }
        }

        public PropertyObserverCommand CopyScopeCommand
        {
            get { return (PropertyObserverCommand)GetValue(CopyScopeCommandProperty); }
            set { SetValue(CopyScopeCommandProperty, value); }
        }

        public static readonly DependencyProperty CopyScopeCommandProperty =
            DependencyProperty.Register("CopyScopeCommand", typeof(PropertyObserverCommand), typeof(ScopeListControlViewModel), new PropertyMetadata(null));

        private void CopyScope_Execute(object @sender, ObserverCommand.ExecuteEventArgs e)
        {
            // A null SelectedItems makes the lifted comparison false, so nothing is copied.
            if (SelectedItems?.Count > 0)
            {
                var scopedEntities = SelectedItems.Select(s => s.Entity).ToList();

                if (scopedEntities.Any())
                {
                    ClipboardHelper.CopyToClipboard(scopedEntities, Session);
                }
            }
        }

        private void CopyScope_CanExecute(object @sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems?.Count > 0;
        }

        /// <summary>
        /// The first call builds the filter view model with the search criterion and subscribes to
        /// its Refresh event. Later calls first remove the global criteria of all four project
        /// filters, then add back only the one for the current classification. Group and network
        /// classifications get no global criterion. The search hint and criterion visibility are
        /// then updated.
        /// </summary>
        private void SetupGlobalFilters()
        {
            if (ScopeListFilter == null)
            {
                ScopeListFilter = new FilterViewModel();
                LocalFilterCriterion  = new ScopeListSearchCriterion(GetSearchTypeTerm());
                if (LocalFilterCriterion != null)
                {
                    ScopeListFilter.Criteria.Add(LocalFilterCriterion);
                }

                ScopeListFilter.Refresh += FilterViewModel_Changed;
            }
            else
            {
                // we currently don't destroy and recreate the filters per classification immediately. Here, we take care of pruning obsolete filters
                // after a list derived view model has switched
                ScopeListFilter.RemoveGlobalFilterCriteria(Session.Project.DocumentFilter);
                ScopeListFilter.RemoveGlobalFilterCriteria(Session.Project.TagFilter);
                ScopeListFilter.RemoveGlobalFilterCriteria(Session.Project.QuotationFilter);
                ScopeListFilter.RemoveGlobalFilterCriteria(Session.Project.MemoFilter);
            }

            // DocumentGroups, TagGroups, MemoGroups, NetworkViews and NetworkViewGroups match no
            // case here, so those scopes carry no global filter.
            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                    ScopeListFilter.AddGlobalFilterCriteria(Session.Project.DocumentFilter, CreateDocumentCriterionFilterViewModel);
                    break;
                case ScopeClassification.Tags:
                    ScopeListFilter.AddGlobalFilterCriteria(Session.Project.TagFilter, CreateTagCriterionFilterViewModel);
                    break;
                case ScopeClassification.Quotations:
                    ScopeListFilter.AddGlobalFilterCriteria(Session.Project.QuotationFilter, CreateQuotationCriterionFilterViewModel);
                    break;
                case ScopeClassification.Memos:
                    ScopeListFilter.AddGlobalFilterCriteria(Session.Project.MemoFilter, CreateMemoCriterionFilterViewModel);
                    break;
            }

            if (LocalFilterCriterion != null)
            {
                LocalFilterCriterion.HintText = GetSearchTypeTerm();
            }

            VisualizeFilters();
        }

        /// <summary>
        /// Maps the document filter's criterion to a global criterion view model by its kind:
        /// single item, multiple items or empty set. It returns null when there is no criterion or
        /// the kind is unrecognised.
        /// </summary>
        private FilterCriterionViewModel CreateDocumentCriterionFilterViewModel(Filter<Document> filter)
        {
            if (filter.Criterion == null) return null;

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

        /// <summary>
        /// Same mapping as for documents, applied to the tag filter's criterion.
        /// </summary>
        private FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
        {
            if (filter.Criterion == null) return null;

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
        /// Same mapping as for documents, applied to the quotation filter's criterion.
        /// </summary>
        private FilterCriterionViewModel CreateQuotationCriterionFilterViewModel(Filter<Quotation> filter)
        {
            if (filter.Criterion == null) return null;

            if (filter.Criterion is SingleItemCriterion<Quotation> singleItemCriterion)
            {
                return new GlobalQuotationSingleItemCriterion(singleItemCriterion);
            }
            if (filter.Criterion is MultipleItemsCriterion<Quotation> multipleItemsCriterion)
            {
                return new GlobalQuotationMultipleItemsCriterion(multipleItemsCriterion);
            }
            if (filter.Criterion is EmptySetCriterion<Quotation> emptySetCriterion)
            {
                return new GlobalEmptyCriterion<Quotation>(emptySetCriterion);
            }

            return null;
        }

        /// <summary>
        /// Same mapping as for documents, applied to the memo filter's criterion.
        /// </summary>
        private FilterCriterionViewModel CreateMemoCriterionFilterViewModel(Filter<Memo> filter)
        {
            if (filter.Criterion == null) return null;

            if (filter.Criterion is SingleItemCriterion<Memo> singleItemCriterion)
            {
                return new GlobalMemoSingleItemCriterion(singleItemCriterion);
            }
            if (filter.Criterion is MultipleItemsCriterion<Memo> multipleItemsCriterion)
            {
                return new GlobalMemoMultipleItemsCriterion(multipleItemsCriterion);
            }
            if (filter.Criterion is EmptySetCriterion<Memo> emptySetCriterion)
            {
                return new GlobalEmptyCriterion<Memo>(emptySetCriterion);
            }

            return null;
        }

        /// <summary>
        /// The filtered, folder-free items shown in the list. It is registered as "ScopeModels"
        /// even though its field is named AllScopeItemsProperty. This class always replaces it with
        /// a new collection, and each replacement is followed by ResetHierarchicalView.
        /// </summary>
        public ObservableCollection<IEntityViewModel> ScopeModels
        {
            get { return (ObservableCollection<IEntityViewModel>) GetValue(AllScopeItemsProperty); }
            set { SetValue(AllScopeItemsProperty, value); }
        }

        public static readonly DependencyProperty AllScopeItemsProperty =
            DependencyProperty.Register("ScopeModels", typeof(ObservableCollection<IEntityViewModel>), typeof(ScopeListControlViewModel),
            new PropertyMetadata(null));

        /// <summary>
        /// Defaults to "Name"; LoadScopeList resets it to "Name" and switches it to
        /// "HierarchyColorIconAndName" for folder-capable classifications.
        /// </summary>
        public string AutoSizeColumnName
        {
            get { return (string)GetValue(AutoSizeColumnNameProperty); }
            set { SetValue(AutoSizeColumnNameProperty, value); }
        }

        public static readonly DependencyProperty AutoSizeColumnNameProperty =
            DependencyProperty.Register("AutoSizeColumnName", typeof(string), typeof(ScopeListControlViewModel), new PropertyMetadata("Name"));

        public string SortOrderColumnName
        {
            get { return (string)GetValue(SortOrderColumnNameProperty); }
            set { SetValue(SortOrderColumnNameProperty, value); }
        }

        public static readonly DependencyProperty SortOrderColumnNameProperty =
            DependencyProperty.Register("SortOrderColumnName", typeof(string), typeof(ScopeListControlViewModel), new PropertyMetadata("Name"));

        /// <summary>
        /// The comparison is by element and in order, so the same items in a different order count
        /// as a change: [A, B] after [B, A] raises SelectionChanged. The caller's list instance is
        /// stored as SelectedScope.
        /// </summary>
        internal void CheckedItemsChanged(List<IEntityViewModel> ckeckedItems)
        {
            if (SelectedScope == null)
            {
                SelectedScope = new List<IEntityViewModel>();
            }

            if (!SelectedScope.SequenceEqual(ckeckedItems))
            {
                SelectedScope = ckeckedItems;
                CheckedScopeEntities = ckeckedItems.Select(s => s.Entity).ToList();
                SelectionChanged?.Invoke(CurrentScopeClassification, CheckedScopeEntities);
            }
        }

        /// <summary>
        /// Unchecks every view model in SelectedScope, empties all selection lists and forgets the
        /// remembered selection for this classification, so switching back does not restore it.
        /// SelectionChanged fires with an empty list even when nothing was checked.
        /// </summary>
        internal void ClearCheckedItems()
        {
            foreach (var entity in SelectedScope)
            {
                entity.IsChecked = false;
            }

            SelectedScope = new List<IEntityViewModel>();
            SelectedItems = new List<IEntityViewModel>();
            CheckedScopeEntities = new List<Entity>();

            if (LastScopeSelections.ContainsKey(CurrentScopeClassification))
            {
                LastScopeSelections.Remove(CurrentScopeClassification);
            }

            SelectionChanged?.Invoke(CurrentScopeClassification, CheckedScopeEntities);
        }

        /// <summary>
        /// Performs incremental selection updates after multi-item checkbox toggles.
        /// Adds newly checked items and removes unchecked items from the previous selection.
        /// </summary>
        /// <param name="added">Items that were just checked.</param>
        /// <param name="removed">Items that were just unchecked.</param>
        internal void UpdateSelection(List<IEntityViewModel> added, List<IEntityViewModel> removed)
        {
            // Starts from SelectedScope rather than the current SelectedItems. Additions run
            // before removals, so an item in both lists ends up absent: with SelectedScope [A],
            // added [B] and removed [B], the result is [A]. Only SelectedItems is assigned;
            // SelectedScope and CheckedScopeEntities change only through SelectedItemsChanged in a
            // generic list view.
            var updated = new List<IEntityViewModel>(SelectedScope);

            foreach (var item in added)
            {
                if (!updated.Contains(item))
                {
                    updated.Add(item);
                }
            }

            foreach (var item in removed)
            {
                if (updated.Contains(item))
                {
                    updated.Remove(item);
                }
            }

            SelectedItems = updated;
        }

        /// <summary>
        /// Defaults to an empty array. Every assignment runs SelectedItemsChanged.
        /// </summary>
        public IReadOnlyList<IEntityViewModel> SelectedItems
        {
            get { return (IReadOnlyList<IEntityViewModel>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(IReadOnlyList<IEntityViewModel>), typeof(ScopeListControlViewModel),
                new PropertyMetadata(Array.Empty<IEntityViewModel>(), SelectedItemsChanged));

        /// <summary>
        /// SelectedItem and the preview are updated on every change. The check-state rewrite runs
        /// only when HasArrayChanged reports a difference, the new value is non-null and the view
        /// is a generic list view.
        /// </summary>
        private static void SelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var subject = (ScopeListControlViewModel)d;
            var oldItems = (IReadOnlyList<IEntityViewModel>)e.OldValue;
            var newItems = (IReadOnlyList<IEntityViewModel>)e.NewValue;

            subject.SelectedItem = (subject.SelectedItems != null && subject.SelectedItems.Count == 1)
                                        ? subject.SelectedItems[0]
                                        : null;

            subject.UpdatePreviewBindings();

            if (ViewModelUtilities.HasArrayChanged(oldItems, newItems))
            {
                if (newItems != null)
                {
                    // if it is a secondary scope list, we select all entities in this scope list if they are selected in the Scope list selection (as this list represents those scope list items selected)
                    // here we thus overwrite the last selection, with the selection that comes from the combobox
                    if (subject.IsGenericListView)
                    {
                        // first we clear the current selection
                        if (oldItems != null)
                        {
                            // Unchecks the previous items first, so items missing from the new
                            // list end up unchecked.
                            foreach (var selectedEntity in oldItems)
                            {
                                selectedEntity.IsChecked = false;
                            }
                        }
                        // A fresh list, so adding the new items never alters the list instance
                        // that was just assigned to SelectedItems.
                        subject.SelectedScope = new List<IEntityViewModel>();

                        // now we set the new selection from the combobox
                        foreach (var entity in newItems)
                        {
                            entity.IsChecked = true;
                            subject.SelectedScope.Add(entity);
                        }

                        var newCheckedScopeEntities = newItems.Select(s => s.Entity).ToList();

                        // A null CheckedScopeEntities counts as different. An equal, same-order
                        // entity list raises no SelectionChanged.
                        if (!(subject.CheckedScopeEntities?.SequenceEqual(newCheckedScopeEntities) ?? false))
                        {
                            subject.CheckedScopeEntities = newCheckedScopeEntities;
                            subject.SelectionChanged?.Invoke(subject.CurrentScopeClassification, subject.CheckedScopeEntities);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Filled once in the constructor from ParentType; it lists the classifications the user
        /// can switch between.
        /// </summary>
        public List<ScopeClassification> SupportedScopeListClassifications
        {
            get { return (List<ScopeClassification>)GetValue(SupportedScopeListClassificationsProperty); }
            set { SetValue(SupportedScopeListClassificationsProperty, value); }
        }

        public static readonly DependencyProperty SupportedScopeListClassificationsProperty =
            DependencyProperty.Register("SupportedScopeListClassifications", typeof(List<ScopeClassification>), typeof(ScopeListControlViewModel), new PropertyMetadata(null));


        /// <summary>
        /// Defaults to Documents and has no change callback, so the owner must call ScopeChanged
        /// after changing it.
        /// </summary>
        public ScopeClassification SelectedScopeClassification
        {
            get { return (ScopeClassification)GetValue(ScopeProperty); }
            set { SetValue(ScopeProperty, value); }
        }

        public static readonly DependencyProperty ScopeProperty =
            DependencyProperty.Register("SelectedScopeClassification", typeof(ScopeClassification), typeof(ScopeListControlViewModel),
                new PropertyMetadata(ScopeClassification.Documents));

        /// <summary>
        /// Does nothing when the classification is unchanged. Events are deregistered first, so
        /// collection changes on the old classification cannot reload the list mid-switch. The
        /// outgoing checks are stored under the old classification before it is overwritten.
        /// </summary>
        internal void ScopeChanged()
        {
            if (CurrentScopeClassification == SelectedScopeClassification)
            {
                return;
            }
            else
            {
                DeRegisterEvents();
                LastScopeSelections[CurrentScopeClassification] = CheckedScopeEntities;
                CurrentScopeClassification = SelectedScopeClassification;
                // SetupGlobalFilters comes before the load because the load filters the list with
                // the criteria chosen for the new CurrentScopeClassification. SetSelection must
                // then run after the load, because it looks up models in the fresh AllScopeModels.
                SetupGlobalFilters();
                LoadScopeList(inSetup: true);
                SetSelection();
                RegisterEvents();
                // The kind of preview depends on the classification, so the preview is recomputed
                // even when SelectedItems itself did not change.
                UpdatePreviewBindings();

                // we dont signal the selection change in case we are about to change the data context which will also lead to a selection change event to be fired
                // the following call with the last selection is then the last selection change event
                if (!BlockUpdateEvents && SelectionChanged != null)
                {
                    SelectionChanged(CurrentScopeClassification, CheckedScopeEntities);
                }
            }
        }

        /// <summary>
        /// With inSetup, CheckedScopeEntities is emptied, so every new model starts unchecked and
        /// checks return only through SetSelection. Without it, each model is checked when its
        /// entity is in CheckedScopeEntities by reference. Folder-capable cases repopulate the
        /// folder cache before loading, so the freshly built folders are the ones appended. The
        /// method ends with folder checks, a view reset and FilterEntities, which may replace
        /// CheckedScopeEntities and raise SelectionChanged.
        /// </summary>
        private void LoadScopeList(bool inSetup)
        {
            AllScopeModels = new HashSet<IEntityViewModel>();
            if (inSetup)
            {
                CheckedScopeEntities = new List<Entity>();
            }
            var entities = new List<Entity>();
            AutoSizeColumnName = "Name";
            SortOrderColumnName = "Name";

            Guid? rootFolderId;

            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                    // Must precede LoadDocuments, which appends the cache's folders to the entity
                    // list.
                    PopulateFolderCache(EntityType.Document);
                    entities = LoadDocuments();
                    rootFolderId = GetRootFolderId(ScopeClassification.Documents);
                    AutoSizeColumnName = "HierarchyColorIconAndName"; SortOrderColumnName = "HierarchyColorIconAndName";
                    AllScopeModels = new HashSet<IEntityViewModel>();
                    foreach (var entity in entities)
                    {
                        // A folder is represented by its cached FolderViewModel and is skipped if
                        // the cache has none. Any other entity becomes a ScopeListItem that
                        // receives the folder lookup and the project root folder id.
                        if (entity is Folder folder)
                        {
                            var folderVm = _folderCache.GetFolderModel(folder);
                            if (folderVm != null) AllScopeModels.Add(folderVm);
                        }
                        else
                        {
                            AllScopeModels.Add(new ScopeListItem(EntityType.Document, entity,
                                _folderCache.GetFolderModel, rootFolderId)
                            {
                                IsChecked = CheckedScopeEntities.Any(c => c == entity)
                            });
                        }
                    }
                    break;

                case ScopeClassification.DocumentGroups:
                    entities = LoadDocumentGroups();
                    // Every group classification uses EntityType.CodeGroup for its items.
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(dg => new ScopeListItem(EntityType.CodeGroup, dg)
                    {
                        IsChecked = CheckedScopeEntities.Any(c => c == dg)
                    }));
                    break;

                case ScopeClassification.Tags:
                    // Must precede LoadTags, which appends the cache's folders to the entity list.
                    PopulateFolderCache(EntityType.Code);
                    entities = LoadTags();
                    rootFolderId = GetRootFolderId(ScopeClassification.Tags);
                    AutoSizeColumnName = "HierarchyColorIconAndName"; SortOrderColumnName = "HierarchyColorIconAndName";
                    AllScopeModels = new HashSet<IEntityViewModel>();
                    foreach (var entity in entities)
                    {
                        if (entity is Folder folder)
                        {
                            var folderVm = _folderCache.GetFolderModel(folder);
                            if (folderVm != null) AllScopeModels.Add(folderVm);
                        }
                        else
                        {
                            AllScopeModels.Add(new ScopeListItem(EntityType.Code, entity,
                                _folderCache.GetFolderModel, rootFolderId)
                            {
                                IsChecked = CheckedScopeEntities.Any(c => c == entity)
                            });
                        }
                    }
                    break;

                case ScopeClassification.TagGroups:
                    entities = LoadTagGroups();
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(tg => new ScopeListItem(EntityType.CodeGroup, tg)
                    {
                        IsChecked = CheckedScopeEntities.Any(c => c == tg)
                    }));
                    break;

                case ScopeClassification.Quotations:
                    entities = LoadQuotations();
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(q => new ScopeListItem(EntityType.Quotation, q)
                    {
                        IsChecked = CheckedScopeEntities.Any(c => c == q)
                    }));
                    break;

                case ScopeClassification.Memos:
                    // Must precede LoadMemos, which appends the cache's folders to the entity
                    // list.
                    PopulateFolderCache(EntityType.Memo);
                    entities = LoadMemos();
                    rootFolderId = GetRootFolderId(ScopeClassification.Memos);
                    AutoSizeColumnName = "HierarchyColorIconAndName"; SortOrderColumnName = "HierarchyColorIconAndName";
                    AllScopeModels = new HashSet<IEntityViewModel>();
                    foreach (var entity in entities)
                    {
                        if (entity is Folder folder)
                        {
                            var folderVm = _folderCache.GetFolderModel(folder);
                            if (folderVm != null) AllScopeModels.Add(folderVm);
                        }
                        else
                        {
                            AllScopeModels.Add(new ScopeListItem(EntityType.Memo, entity,
                                _folderCache.GetFolderModel, rootFolderId)
                            {
                                IsChecked = CheckedScopeEntities.Any(c => c == entity)
                            });
                        }
                    }
                    break;

                case ScopeClassification.MemoGroups:
                    entities = LoadMemoGroups();
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(mg => new ScopeListItem(EntityType.CodeGroup, mg)
                    {
                        IsChecked = CheckedScopeEntities.Any(c => c == mg)
                    }));
                    break;

                case ScopeClassification.NetworkViews:
                    entities = LoadNetworkViews();
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(nv => new ScopeListItem(EntityType.NetworkView, nv) { IsChecked = CheckedScopeEntities.Any(c => c == nv) }));
                    break;

                case ScopeClassification.NetworkViewGroups:
                    entities = LoadNetworkViewGroups();
                    AllScopeModels = new HashSet<IEntityViewModel>(entities.Select(nvg => new ScopeListItem(EntityType.CodeGroup, nvg) { IsChecked = CheckedScopeEntities.Any(c => c == nvg) }));
                    break;
            }

            // Set ScopeModels to non-folder models so that CollectionView only works with actual items
            // This ensures proper sorting while keeping folders in AllScopeModels
            ScopeModels = new ObservableCollection<IEntityViewModel>(AllScopeModels.Where(m => !(m is FolderViewModel)));
            // Entities are taken from all models, folders included, with null entities removed.
            AllScopeEntities = AllScopeModels.Select(m => m.Entity).ExceptNulls().ToList();

            // Populate folder checked state from saved selections
            CheckSelectedFolders(CheckedScopeEntities);

            // Reset hierarchical view to rebuild composite list from updated data
            ResetHierarchicalView();

            // Applies the search term and global filters to the fresh models, so a reload never
            // shows unfiltered items.
            FilterEntities();
        }

        /// <summary>
        /// Returns all checked (selected) items from the full scope model set,
        /// including items hidden by the text search filter.
        /// </summary>
        public List<IEntityViewModel> CheckedItems
        {
            // Read from AllScopeModels, not ScopeModels, so checked items hidden by the search
            // still appear, and checked folders do too.
            get
            {
                return AllScopeModels.Where(m => m.IsChecked).ToList();
            }
        }

        /// <summary>
        /// Counts only global, enabled and visible criteria that affect documents. VisualizeFilters
        /// hides criteria of other types, so only filters relevant to the current classification
        /// can switch the document source.
        /// </summary>
        internal bool DocumentFilterEnabled
        {
            get
            {
                if (ScopeListFilter != null)
                {
                    return ScopeListFilter.Criteria.Any(c => c.IsGlobal && c.IsEnabled && c.IsVisible && c.AffectsType(typeof(Document)));
                }

                return false;
            }
        }

        /// <summary>
        /// Same test as DocumentFilterEnabled, applied to tags.
        /// </summary>
        internal bool TagFilterEnabled
        {
            get
            {
                if (ScopeListFilter != null)
                {
                    return ScopeListFilter.Criteria.Any(c => c.IsGlobal && c.IsEnabled && c.IsVisible && c.AffectsType(typeof(Tag)));
                }

                return false;
            }
        }

        /// <summary>
        /// Same test as DocumentFilterEnabled, applied to quotations.
        /// </summary>
        internal bool QuotationFilterEnabled
        {
            get
            {
                if (ScopeListFilter != null)
                {
                    return ScopeListFilter.Criteria.Any(c => c.IsGlobal && c.IsEnabled && c.IsVisible && c.AffectsType(typeof(Quotation)));
                }

                return false;
            }
        }

        /// <summary>
        /// Same test as DocumentFilterEnabled, applied to memos.
        /// </summary>
        internal bool MemoFilterEnabled
        {
            get
            {
                if (ScopeListFilter != null)
                {
                    return ScopeListFilter.Criteria.Any(c => c.IsGlobal && c.IsEnabled && c.IsVisible && c.AffectsType(typeof(Memo)));
                }

                return false;
            }
        }

        public FilterViewModel ScopeListFilter
        {
            get { return (FilterViewModel)GetValue(ScopeListFilterProperty); }
            set { SetValue(ScopeListFilterProperty, value); }
        }

        public static readonly DependencyProperty ScopeListFilterProperty =
            DependencyProperty.Register("ScopeListFilter", typeof(FilterViewModel), typeof(ScopeListControlViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Dispatches on the current classification. Only documents and memos replace ScopeModels;
        /// the other Filter methods only recompute the checked entities.
        /// </summary>
        private void FilterEntities()
        {
            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                    FilterDocuments();
                    break;
                case ScopeClassification.DocumentGroups:
                    FilterDocumentGroups();
                    break;
                case ScopeClassification.Tags:
                    FilterTags();
                    break;
                case ScopeClassification.TagGroups:
                    FilterTagGroups();
                    break;
                case ScopeClassification.Quotations:
                    FilterQuotations();
                    break;
                case ScopeClassification.Memos:
                    FilterMemos();
                    break;
                case ScopeClassification.MemoGroups:
                    FilterMemoGroups();
                    break;
                case ScopeClassification.NetworkViews:
                    FilterNetworkViews();
                    break;
                case ScopeClassification.NetworkViewGroups:
                    FilterNetworkViewGroups();
                    break;
            }
        }

        /// <summary>
        /// Starts from all documents, or from the project's FilteredDocuments when a document
        /// filter is active, then matches the search term against "D{Number}:{Name}". Document 3
        /// named "Interview" becomes "D3:Interview", so the search "d3" finds it. Matches are
        /// intersected with AllScopeModels, so documents dropped at load by ShowTextContentOnly
        /// stay out.
        /// </summary>
        private void FilterDocuments()
        {
            var documents = Session.Project.Documents.ToList();

            if (DocumentFilterEnabled)
            {
                documents = Session.Project.FilteredDocuments.ToList();
            }

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                documents = documents.Where(d => DocumentDisplayName(d).IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var documentSet = new HashSet<Document>(documents);

            // keep AllScopeModels unchanged, we set only the new collection
            var vms = AllScopeModels
                .Where(m => documentSet.Contains(m.Entity as Document) ||
                            (m is FolderViewModel fvm && FolderEntityHelper.ContainsEntity(fvm.Folder, documentSet)))
                .ToList();

            // Folders are excluded here and reach the hierarchical view through the folder cache
            // instead.
            ScopeModels = new ObservableCollection<IEntityViewModel>(vms.Where(m => !(m is FolderViewModel)));
            ResetHierarchicalView();

            // CheckNeedsUpdate recomputes CheckedScopeEntities from the visible checked items, so
            // checked items hidden by the filter drop out of it while keeping IsChecked.
            // SelectionChanged is raised whether or not the checks changed.
            CheckNeedsUpdate(vms);
            SelectFilteredEntities();
        }

        /// <summary>
        /// Does not replace ScopeModels. The search only decides which checked groups count in
        /// CheckedScopeEntities, and SelectionChanged fires only when that list changes.
        /// </summary>
        private void FilterDocumentGroups()
        {
            var groups = Session.Project.DocumentGroups.ToList();

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                groups = groups.Where(d => d.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var groupSet = new HashSet<DocumentGroup>(groups);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => groupSet.Contains(sm.Entity as DocumentGroup)).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Applies the tag filter and a name search to decide which models count. Matching tags and
        /// folders containing them supply the checked entities, but ScopeModels is not replaced.
        /// </summary>
        private void FilterTags()
        {
            var tags = Session.Project.Tags.ToList();

            if (TagFilterEnabled)
            {
                tags = Session.Project.FilteredTags.ToList();
            }

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                tags = tags.Where(d => d.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var tagSet = new HashSet<Tag>(tags);

            // A folder counts when FolderEntityHelper.ContainsEntity reports it holds a matching
            // tag.
            if (CheckNeedsUpdate(AllScopeModels.Where(sm => tagSet.Contains(sm.Entity as Tag) ||
                                                            (sm is FolderViewModel fvm && FolderEntityHelper.ContainsEntity(fvm.Folder, tagSet))).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Narrows only the checked tag groups by name, and raises SelectionChanged only when they
        /// change.
        /// </summary>
        private void FilterTagGroups()
        {
            var groups = Session.Project.TagGroups.ToList();

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                groups = groups.Where(d => d.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var groupSet = new HashSet<TagGroup>(groups);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => groupSet.Contains(sm.Entity as TagGroup)).ToList()))
            {
                SelectFilteredEntities();
            }
        }
        
        /// <summary>
        /// Searches SearchCriteriaContent rather than a name. The starting list is every quotation,
        /// or FilteredQuotations when a quotation filter is active.
        /// </summary>
        private void FilterQuotations()
        {
            var quotations = GetQuotations();

            if (QuotationFilterEnabled)
            {
                quotations = Session.Project.FilteredQuotations.ToList();
            }

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                quotations = quotations.Where(d => d.SearchCriteriaContent.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var quotationSet = new HashSet<Quotation>(quotations);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => quotationSet.Contains(sm.Entity as Quotation)).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Follows the same steps as FilterDocuments, but matches the search term against the
        /// memo's plain name.
        /// </summary>
        private void FilterMemos()
        {
            var memos = Session.Project.Memos.ToList();

            if (MemoFilterEnabled)
            {
                memos = Session.Project.FilteredMemos.ToList();
            }

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                memos = memos.Where(m => m.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var memoSet = new HashSet<Memo>(memos);

            // A folder stays when FolderEntityHelper.ContainsEntity reports it holds a matching
            // memo.
            var vms = AllScopeModels
                .Where(m => memoSet.Contains(m.Entity as Memo) ||
                            (m is FolderViewModel fvm && FolderEntityHelper.ContainsEntity(fvm.Folder, memoSet)))
                .ToList();

            ScopeModels = new ObservableCollection<IEntityViewModel>(vms.Where(m => !(m is FolderViewModel)));
            ResetHierarchicalView();

            CheckNeedsUpdate(vms);
            SelectFilteredEntities();
        }

        /// <summary>
        /// Narrows only the checked memo groups by name; ScopeModels stays as loaded.
        /// </summary>
        private void FilterMemoGroups()
        {
            var groups = Session.Project.MemoGroups.ToList();

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                groups = groups.Where(g => g.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var groupSet = new HashSet<MemoGroup>(groups);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => groupSet.Contains(sm.Entity as MemoGroup)).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Network views have no global filter, so only the name search applies.
        /// </summary>
        private void FilterNetworkViews()
        {
            var networkViews = Session.Project.NetworkViews.ToList();

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                networkViews = networkViews.Where(nv => nv.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var networkViewSet = new HashSet<NetworkView>(networkViews);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => networkViewSet.Contains(sm.Entity as NetworkView)).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Network view groups have no global filter, so only the name search applies.
        /// </summary>
        private void FilterNetworkViewGroups()
        {
            var groups = Session.Project.NetworkViewGroups.ToList();

            if (!string.IsNullOrEmpty(SearchFilterTerm))
            {
                groups = groups.Where(nvg => nvg.Name.IndexOf(SearchFilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            var groupSet = new HashSet<NetworkViewGroup>(groups);

            if (CheckNeedsUpdate(AllScopeModels.Where(sm => groupSet.Contains(sm.Entity as NetworkViewGroup)).ToList()))
            {
                SelectFilteredEntities();
            }
        }

        /// <summary>
        /// Raises SelectionChanged with the current checks without reading BlockUpdateEvents, so it
        /// also fires during the constructor and EntitiesChanged.
        /// </summary>
        private void SelectFilteredEntities()
        {
            SelectionChanged?.Invoke(CurrentScopeClassification, CheckedScopeEntities);
        }

        /// <summary>
        /// Subscribes only to the collection of the current classification; quotations are watched
        /// through AllQueryElements. ScopeChanged calls DeRegisterEvents before switching, which
        /// keeps at most one subscription active.
        /// </summary>
        public void RegisterEvents()
        {
            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                    Session.Project.Documents.CollectionChanged += Documents_CollectionChanged;
                    break;
                case ScopeClassification.DocumentGroups:
                    Session.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
                    break;
                case ScopeClassification.Tags:
                    Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
                    break;
                case ScopeClassification.TagGroups:
                    Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
                    break;
                case ScopeClassification.Quotations:
                    Session.Project.AllQueryElements.CollectionChanged += Quotations_CollectionChanged;
                    break;
                case ScopeClassification.Memos:
                    Session.Project.Memos.CollectionChanged += Memos_CollectionChanged;
                    break;
                case ScopeClassification.MemoGroups:
                    Session.Project.MemoGroups.CollectionChanged += MemoGroups_CollectionChanged;
                    break;
                case ScopeClassification.NetworkViews:
                    Session.Project.NetworkViews.CollectionChanged += NetworkViews_CollectionChanged;
                    break;
                case ScopeClassification.NetworkViewGroups:
                    Session.Project.NetworkViewGroups.CollectionChanged += NetworkViewGroups_CollectionChanged;
                    break;
            }
        }

        /// <summary>
        /// Removes all nine handlers regardless of classification; removing a delegate that is not
        /// attached leaves an event unchanged. Every ScopeListItem is then reset.
        /// </summary>
        public void DeRegisterEvents()
        {
            Session.Project.Documents.CollectionChanged -= Documents_CollectionChanged;
            Session.Project.DocumentGroups.CollectionChanged -= DocumentGroups_CollectionChanged;
            Session.Project.Tags.CollectionChanged -= Tags_CollectionChanged;
            Session.Project.TagGroups.CollectionChanged -= TagGroups_CollectionChanged;
            Session.Project.AllQueryElements.CollectionChanged -= Quotations_CollectionChanged;
            Session.Project.Memos.CollectionChanged -= Memos_CollectionChanged;
            Session.Project.MemoGroups.CollectionChanged -= MemoGroups_CollectionChanged;
            Session.Project.NetworkViews.CollectionChanged -= NetworkViews_CollectionChanged;
            Session.Project.NetworkViewGroups.CollectionChanged -= NetworkViewGroups_CollectionChanged;

            foreach (var item in AllScopeModels)
            {
                if (item is ScopeListItem scopeListItem)
                {
                    scopeListItem.Reset();
                }
            }
        }

        /// <summary>
        /// Runs the reload synchronously on the dispatcher thread and passes a snapshot of the
        /// whole collection instead of the change details.
        /// </summary>
        private void Documents_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.Documents));
            }));
        }
        private void DocumentGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.DocumentGroups));
            }));
        }
        private void Tags_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.Tags));
            }));
        }
        private void TagGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.TagGroups));
            }));
        }
        /// <summary>
        /// Uses the same quotation snapshot as filtering, taken from AllQueryElements.
        /// </summary>
        private void Quotations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(GetQuotations()));
            }));
        }
        private void Memos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.Memos));
            }));
        }

        private void MemoGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.MemoGroups));
            }));
        }

        private void NetworkViews_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.NetworkViews));
            }));
        }

        private void NetworkViewGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.Invoke((Action)(() =>
            {
                EntitiesChanged(new List<Entity>(Session.Project.NetworkViewGroups));
            }));
        }

        /// <summary>
        /// Finds non-folder entities in AllScopeEntities that are missing from the new collection,
        /// removes them from AllScopeEntities and from the checks, then reloads while keeping the
        /// checks. With AllScopeEntities [A, B, C] and a project list of [A, C, D], B is removed,
        /// hasChanged becomes true, and D appears through the reload. A change that only adds
        /// entities does not set hasChanged.
        /// </summary>
        private void EntitiesChanged(List<Entity> entities)
        {
            BlockUpdateEvents = true;
            bool hasChanged = false;
            try
            {
                HashSet<Entity> entitySet = new HashSet<Entity>(entities);

                List<Entity> removedEntities = new List<Entity>();
                // Removals are collected first because removing from AllScopeEntities while
                // enumerating it would throw.
                foreach (var entity in AllScopeEntities)
                {
                    if (!(entity is Folder) && !entitySet.Contains(entity))
                    {
                        removedEntities.Add(entity);
                        hasChanged = true;
                    }
                }

                foreach (var removedEntity in removedEntities)
                {
                    AllScopeEntities.Remove(removedEntity);

                    if (CheckedScopeEntities.Contains(removedEntity))
                    {
                        CheckedScopeEntities.Remove(removedEntity);
                        hasChanged = true;
                    }
                }

               // The reload rebuilds AllScopeEntities from the project, so the removals above
               // matter mainly for CheckedScopeEntities, which the reload keeps.
               LoadScopeList(false);
            }
            finally
            {
                BlockUpdateEvents = false;
            }

            // Raised after the finally block, so listeners never see BlockUpdateEvents set. Any
            // removal triggers it, even of an entity that was not checked.
            if (hasChanged && SelectionChanged != null)
            {
                SelectionChanged(CurrentScopeClassification, CheckedScopeEntities);
            }
        }

        /// <summary>
        /// Receives the current classification and the live CheckedScopeEntities list, not a copy.
        /// </summary>
        public event SelectionChangedDelegate SelectionChanged;

        /// <summary>
        /// Ignored while BlockUpdateEvents is set. A changed search criterion updates
        /// SearchFilterTerm. A changed global criterion that belongs to this filter also marks a
        /// change, and a change makes visibility and filtering run again.
        /// </summary>
        private void FilterViewModel_Changed(object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (BlockUpdateEvents) return;

            var hasChanged = false;

            FilterCriterionViewModel filterCriterion = e.ChangedCriteria.FirstOrDefault(c => c is ScopeListSearchCriterion);
            if (filterCriterion != null)
            {
                SearchFilterTerm = ((ScopeListSearchCriterion)filterCriterion).SearchText;
                hasChanged = true;
            }

            foreach (var criterion in e.ChangedCriteria)
            {
                if (criterion.IsGlobal && ScopeListFilter.Criteria.Contains(criterion))
                {
                    hasChanged = true;
                }

                if (hasChanged)
                {
                    VisualizeFilters();
                    FilterEntities();
                }
            }            
        }



        /// <summary>
        /// Builds the classifications offered for each parent type. Only the network view editor
        /// offers network views and their groups, the concepts, opinion mining and quotation-insert
        /// parents offer no quotations, and the default set has no memos.
        /// </summary>
        private void SetupSupportedClassifications()
        {
            var classifications = new List<ScopeClassification>();
            switch (ParentType)
            {
                case ScopeListParentType.WordCruncher:
                    classifications.Add(ScopeClassification.Documents);
                    classifications.Add(ScopeClassification.DocumentGroups);
                    classifications.Add(ScopeClassification.Tags);
                    classifications.Add(ScopeClassification.TagGroups);
                    classifications.Add(ScopeClassification.Memos);
                    classifications.Add(ScopeClassification.MemoGroups);
                    classifications.Add(ScopeClassification.Quotations);
                    break;
                case ScopeListParentType.Concepts:
                case ScopeListParentType.OpinionMining:
                case ScopeListParentType.InsertQuotations:
                    classifications.Add(ScopeClassification.Documents);
                    classifications.Add(ScopeClassification.DocumentGroups);
                    classifications.Add(ScopeClassification.Tags);
                    classifications.Add(ScopeClassification.TagGroups);
                    classifications.Add(ScopeClassification.Memos);
                    classifications.Add(ScopeClassification.MemoGroups);
                    break;
                case ScopeListParentType.NetworkViewEditor:
                    classifications.Add(ScopeClassification.Documents);
                    classifications.Add(ScopeClassification.DocumentGroups);
                    classifications.Add(ScopeClassification.Tags);
                    classifications.Add(ScopeClassification.TagGroups);
                    classifications.Add(ScopeClassification.Quotations);
                    classifications.Add(ScopeClassification.Memos);
                    classifications.Add(ScopeClassification.MemoGroups);
                    classifications.Add(ScopeClassification.NetworkViews);
                    classifications.Add(ScopeClassification.NetworkViewGroups);
                    break;
                default:
                    classifications.Add(ScopeClassification.Documents);
                    classifications.Add(ScopeClassification.DocumentGroups);
                    classifications.Add(ScopeClassification.Tags);
                    classifications.Add(ScopeClassification.TagGroups);
                    classifications.Add(ScopeClassification.Quotations);
                    break;
            }

            SupportedScopeListClassifications = classifications;
        }

        /// <summary>
        /// Remembered entities are matched by reference against AllScopeModels, so entities that
        /// are no longer loaded are dropped: a memory of [A, X] after X was deleted yields [A].
        /// With nothing remembered, SelectedScope stays empty and only generic list views push it
        /// to SelectedItems.
        /// </summary>
        private void SetSelection()
        {
            // The selection does not change if the data source is changed, therefore we re-select the previously selected entites
            SelectedScope = new List<IEntityViewModel>();

            if (LastScopeSelections.ContainsKey(CurrentScopeClassification))
            {
                var items = LastScopeSelections[CurrentScopeClassification];
                foreach (var entity in items)
                {
                    var selectedItem = AllScopeModels.FirstOrDefault(m => m.Entity == entity);
                    if (selectedItem != null)
                    {
                        var checkableItem = selectedItem as ICheckableItem;
                        checkableItem?.SetChecked(true);

                        SelectedScope.Add(selectedItem);
                    }
                }

                CheckedScopeEntities = SelectedScope.Select(s => s.Entity).ToList();
                // SelectedItems receives the SelectedScope list instance itself, which runs
                // SelectedItemsChanged.
                SelectedItems = SelectedScope;
                CheckSelectedFolders(items);
            }

            if (IsGenericListView)
            {
                SelectedItems = SelectedScope;
            }
        }

        /// <summary>
        /// Does nothing until a folder cache exists. Folders found in the cache are checked and
        /// appended to CheckedScopeEntities without duplicates; non-folder entities are ignored.
        /// </summary>
        private void CheckSelectedFolders(List<Entity> entities)
        {
            if (_folderCache == null)
            {
                return;
            }

            foreach (var entity in entities)
            {
                if (entity is Folder folder)
                {
                    var folderModel = _folderCache.GetFolderModel(folder);
                    if (folderModel != null)
                    {
                        folderModel.SetChecked(true);

                        if (!CheckedScopeEntities.Contains(folder))
                        {
                            CheckedScopeEntities.Add(folder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A snapshot of AllQueryElements in collection order, so later project changes do not
        /// alter the returned list.
        /// </summary>
        private List<Quotation> GetQuotations()
        {
            return Session.Project.AllQueryElements.ToList();
        }

        /// <summary>
        /// Sorted with QuotationList.CompareQuotationID; used only for loading, while filtering and
        /// change handling use the unsorted snapshot.
        /// </summary>
        private List<Quotation> GetSortedQuotations()
        {
            var quotations = GetQuotations();

            quotations.Sort(QuotationList.CompareQuotationID);

            return quotations;
        }

        /// <summary>
        /// For the current family, global criteria affecting that entity type are shown and all
        /// other global criteria are hidden, while non-global criteria such as the search stay as
        /// they are. Quotations have no group classification here, and network classifications
        /// match no branch, so criterion visibility is left as it was.
        /// </summary>
        protected void VisualizeFilters()
        {
            if (CurrentScopeClassification == ScopeClassification.Documents || CurrentScopeClassification == ScopeClassification.DocumentGroups)
            {
                var documentFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal && c.AffectsType(typeof(Document))).ToList();

                var otherGlobalFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal).ToList().Except(documentFilters).ToList();

                foreach (var enableCrit in documentFilters)
                {
                    enableCrit.IsVisible = true;
                }

                foreach (var disableCrit in otherGlobalFilters)
                {
                    disableCrit.IsVisible = false;
                }
            }

            if (CurrentScopeClassification == ScopeClassification.Tags || CurrentScopeClassification == ScopeClassification.TagGroups)
            {
                var tagFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal && c.AffectsType(typeof(Tag))).ToList();

                var otherGlobalFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal).ToList().Except(tagFilters).ToList();

                foreach (var enableCrit in tagFilters)
                {
                    enableCrit.IsVisible = true;
                }

                foreach (var disableCrit in otherGlobalFilters)
                {
                    disableCrit.IsVisible = false;
                }
            }

            if (CurrentScopeClassification == ScopeClassification.Quotations)
            {
                var quotationFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal && c.AffectsType(typeof(Quotation))).ToList();

                var otherGlobalFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal).ToList().Except(quotationFilters).ToList();

                foreach (var enableCrit in quotationFilters)
                {
                    enableCrit.IsVisible = true;
                }

                foreach (var disableCrit in otherGlobalFilters)
                {
                    disableCrit.IsVisible = false;
                }
            }

            if (CurrentScopeClassification == ScopeClassification.Memos || CurrentScopeClassification == ScopeClassification.MemoGroups)
            {
                var memoFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal && c.AffectsType(typeof(Memo))).ToList();

                var otherGlobalFilters = ScopeListFilter.Criteria.Where(c => c.IsGlobal).ToList().Except(memoFilters).ToList();

                foreach (var enableCrit in memoFilters)
                {
                    enableCrit.IsVisible = true;
                }

                foreach (var disableCrit in otherGlobalFilters)
                {
                    disableCrit.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the checked entities from the given items, in their order, and replaces
        /// CheckedScopeEntities only when the sequences differ. With checks [A, B] and visible
        /// checked items [A], the list becomes [A] and the method returns true.
        /// </summary>
        private bool CheckNeedsUpdate(List<IEntityViewModel> items)
        {
            var newSelection = items.Where(m => m.IsChecked).Select(m => m.Entity).ToList();

            var result = !CheckedScopeEntities.SequenceEqual(newSelection);
            if (result)
            {
                CheckedScopeEntities = newSelection;
            }

            return result;
        }

        /// <summary>
        /// Classifications without a matching case keep the empty term.
        /// </summary>
        private UiString GetSearchTypeTerm()
        {
            var term = UiString.Empty;

            switch (CurrentScopeClassification)
            {
                case ScopeClassification.Documents:
                    term = UiStrings.Global__Search_Documents.UiString();
                    break;
                case ScopeClassification.DocumentGroups:
                    term = UiStrings.Global__Search_Document_Groups.UiString();
                    break;
                case ScopeClassification.Tags:
                    term = UiStrings.Global__Search_Codes.UiString();
                    break;
                case ScopeClassification.TagGroups:
                    term = UiStrings.Global__Search_Code_Groups.UiString();
                    break;
                case ScopeClassification.Quotations:
                    term = UiStrings.Global__Search_Quotations.UiString();
                    break;
                case ScopeClassification.Memos:
                    term = UiStrings.Global__Search_Memos.UiString();
                    break;
                case ScopeClassification.MemoGroups:
                    term = UiStrings.Global__Search_Memo_Groups.UiString();
                    break;
                case ScopeClassification.NetworkViews:
                    term = UiStrings.Global__Search_Networks.UiString();
                    break;
                case ScopeClassification.NetworkViewGroups:
                    term = UiStrings.Global__Search_Network_Groups.UiString();
                    break;
            }

            return term;
        }

        /// <summary>
        /// Used only for search matching, so typing the document number prefix finds a document.
        /// </summary>
        private string DocumentDisplayName(Document document)
        {
            return $"D{document.Number}:{document.Name}".NlsNeutral();
        }

        /// <summary>
        /// Documents are ordered by number, and the cache's folders are appended after them.
        /// ShowTextContentOnly keeps only documents that CommonCommands.IsSearchableDocument
        /// accepts.
        /// </summary>
        private List<Entity> LoadDocuments()
        {
            List<Entity> entities;
            if (ShowTextContentOnly)
            {
                entities = new List<Entity>(Session.Project.Documents.Where(d => CommonCommands.IsSearchableDocument(d, true)).OrderBy(d => d.Number));
            }
            else
            {
                entities = new List<Entity>(Session.Project.Documents.OrderBy(d => d.Number));
            }

            // Add Folder entities from cache (only non-empty folders survive pruning)
            if (_folderCache != null)
            {
                foreach (var folderVm in _folderCache.FolderViewModels)
                {
                    entities.Add(folderVm.Folder);
                }
            }

            return entities;
        }

        /// <summary>
        /// Groups are ordered by name; the text-only mode keeps groups holding at least one
        /// searchable document.
        /// </summary>
        private List<Entity> LoadDocumentGroups()
        {
            if (ShowTextContentOnly)
            {
                return new List<Entity>(Session.Project.DocumentGroups.Where(dg => DocumentGroupHasTextualContent(dg)).OrderBy(dg => dg.Name));
            }
            else
            {
                return new List<Entity>(Session.Project.DocumentGroups.OrderBy(dg => dg.Name));
            }
        }

        /// <summary>
        /// Tags are ordered by name, with the cache's folders appended. The text-only mode keeps
        /// tags with a query element located in text or PDF text.
        /// </summary>
        private List<Entity> LoadTags()
        {
            List<Entity> entities;
            if (ShowTextContentOnly)
            {
                entities = new List<Entity>(Session.Project.Tags.Where(t => TagCodesDocumentsWithTextualContent(t)).OrderBy(t => t.Name));
            }
            else
            {
                entities = new List<Entity>(Session.Project.Tags.OrderBy(t => t.Name));
            }

            if (_folderCache != null)
            {
                foreach (var folderVm in _folderCache.FolderViewModels)
                {
                    entities.Add(folderVm.Folder);
                }
            }

            return entities;
        }

        private List<Entity> LoadTagGroups()
        {
            if (ShowTextContentOnly)
            {
                return new List<Entity>(Session.Project.TagGroups.Where(tg => TagGroupContainsTagsCodingTextualContent(tg)).OrderBy(tg => tg.Name));
            }
            else
            {
                return new List<Entity>(Session.Project.TagGroups.OrderBy(tg => tg.Name));
            }
        }

        /// <summary>
        /// Quotations are sorted by ID; the text-only mode keeps those whose location is a text or
        /// PDF text location, which also rules out a null location.
        /// </summary>
        private List<Entity> LoadQuotations()
        {
            if (ShowTextContentOnly)
            {
                return new List<Entity>(GetSortedQuotations().Where(q => q.Location != null && ((q.Location is TextLocation) || (q.Location is PDFTextLocation))));
            }

            return new List<Entity>(GetSortedQuotations());
        }

        /// <summary>
        /// Memos are ordered by name, with the cache's folders appended. The text-only mode keeps
        /// memos reporting textual content.
        /// </summary>
        private List<Entity> LoadMemos()
        {
            List<Entity> entities;
            if (ShowTextContentOnly)
            {
                entities = new List<Entity>(Session.Project.Memos.Where(m => m.HasTextualContent).OrderBy(m => m.Name));
            }
            else
            {
                entities = new List<Entity>(Session.Project.Memos.OrderBy(m => m.Name));
            }

            if (_folderCache != null)
            {
                foreach (var folderVm in _folderCache.FolderViewModels)
                {
                    entities.Add(folderVm.Folder);
                }
            }

            return entities;
        }

        /// <summary>
        /// Groups are ordered by name; the text-only mode keeps groups holding a memo with textual
        /// content.
        /// </summary>
        private List<Entity> LoadMemoGroups()
        {
            if (ShowTextContentOnly)
            {
                return new List<Entity>(Session.Project.MemoGroups.Where(mg => MemoGroupHasTextualContent(mg)).OrderBy(mg => mg.Name));
            }
            else
            {
                return new List<Entity>(Session.Project.MemoGroups.OrderBy(mg => mg.Name));
            }
        }

        /// <summary>
        /// Ordered by name; ShowTextContentOnly has no effect here.
        /// </summary>
        private List<Entity> LoadNetworkViews()
        {
            return new List<Entity>(Session.Project.NetworkViews.OrderBy(nv => nv.Name));
        }


        /// <summary>
        /// Ordered by name; ShowTextContentOnly has no effect here.
        /// </summary>
        private List<Entity> LoadNetworkViewGroups()
        {
            return new List<Entity>(Session.Project.NetworkViewGroups.OrderBy(nvg => nvg.Name));
        }

        /// <summary>
        /// True when any query element reports textual content; false for an empty group.
        /// </summary>
        private bool MemoGroupHasTextualContent(MemoGroup group)
        {
            return group.AllQueryElements.Any(m => m.HasTextualContent);
        }

        /// <summary>
        /// True when any query element is a searchable document; false for an empty group.
        /// </summary>
        private bool DocumentGroupHasTextualContent(DocumentGroup group)
        {
            return group.AllQueryElements.Any(d => CommonCommands.IsSearchableDocument(d, true));
        }

        /// <summary>
        /// True when any query element has a text or PDF text location; a null location never
        /// matches.
        /// </summary>
        private bool TagCodesDocumentsWithTextualContent(Tag tag)
        {
            return tag.AllQueryElements.Any(q => q.Location != null && ((q.Location is TextLocation) || (q.Location is PDFTextLocation)));
        }

        /// <summary>
        /// True when any tag in the group passes TagCodesDocumentsWithTextualContent, so a group
        /// qualifies through a single such tag.
        /// </summary>
        private bool TagGroupContainsTagsCodingTextualContent(TagGroup group)
        {
            return group.AllQueryElements.Any(t => TagCodesDocumentsWithTextualContent(t));
        }
    }
}
