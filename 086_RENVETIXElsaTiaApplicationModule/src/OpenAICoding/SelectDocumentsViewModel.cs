/*
 * Backs a wizard page where the user ticks documents, document groups, codes (tags), code groups
 * and folders as the input scope for an AI coding step; every tick is written straight back into
 * the shared OpenAIToolConfiguration. Each of the two scopes keeps a master HashSet of entity view
 * models, a filtered ObservableCollection shown in the lists, and a folder cache that is merged
 * with that collection into a hierarchical list view. Tick changes enter through the internal
 * Checked...ItemsChanged methods, update the matching Configuration.Selected* list and end in
 * UpdateSelectedList, which rebuilds the summary list and the start-button state. Project
 * collection changes, folder changes and global filter refreshes are marshalled to the UI
 * dispatcher, reconcile the master sets, rebuild the shown lists and drop selections that no
 * longer qualify. OnClosed detaches these handlers; until it runs, the project collections and
 * folder caches keep references to this page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    #region entry view model

    /// <summary>
    /// Page view model that takes Configuration, ProjectUiSession, UiService and the navigation
    /// triggers from OpenAIBasePageViewModel. Most of its state lives in WPF dependency properties
    /// registered at the end of the class, so instances are bound to the dispatcher thread of their
    /// DependencyObject, and every handler that can be raised elsewhere re-enters through
    /// ProjectUiSession.Dispatcher first.
    /// </summary>
    public class SelectDocumentsViewModel : OpenAIBasePageViewModel, IItemWithHelp
    {
        #region private flags

        /// <summary>
        /// Re-entrancy guard for StartCodingCommand_Execute. It is true only while
        /// ForwardNavigationTriggered runs, so a second start request raised during that call
        /// returns at once instead of navigating twice.
        /// </summary>
        private bool IsInProcess = false;

        #endregion private flags

        #region Page keys

        /// <summary>
        /// Static key for this page within OpenAIPageKey, readable without an instance.
        /// </summary>
        public static Internal.OpenAIPageKey PageKey => Internal.OpenAIPageKey.SelectDocuments;

        #endregion

        #region data items / models

        /// <summary>
        /// Master set of view models for every searchable document, before the global filter.
        /// DocumentModels is a filtered copy of it. UpdateAllDocumentViewModelsWorker reconciles it
        /// in place, so view models of documents that are still present keep their IsChecked state
        /// across project changes.
        /// </summary>
        private HashSet<DocumentViewModel> AllDocumentViewModels;
        /// <summary>
        /// Master set of document group view models. Groups have no filter, so DocumentGroupModels
        /// always holds all of them.
        /// </summary>
        private HashSet<DocumentGroupViewModel> AllDocumentGroupViewModels;
        /// <summary>
        /// Holds the name search criterion and the project's global document filter criteria. Its
        /// Refresh event rebuilds DocumentModels when a global criterion changes.
        /// </summary>
        public FilterViewModel DocumentFilterViewModel { get; private set; }
        /// <summary>
        /// Master set of code group view models, limited to groups for which
        /// DetermineTagGroupsWithTextQuotations returns them; CodeGroupModels copies it unfiltered.
        /// </summary>
        private HashSet<TagGroupViewModel> AllCodeGroupViewModels;
        /// <summary>
        /// Code-side counterpart of DocumentFilterViewModel, seeded from the project's TagFilter.
        /// </summary>
        public FilterViewModel CodeFilterViewModel { get; private set; }
        /// <summary>
        /// Master set of code view models, limited to tags returned by
        /// DetermineTagsWithTextQuotations. CodeModels is its filtered copy.
        /// </summary>
        public HashSet<TagViewModel> AllCodeViewModels { get; private set; }

        #endregion

        /// <summary>
        /// Backing field. The setter below raises PropertyChanged on every assignment, even when
        /// the value does not change.
        /// </summary>
        private bool _StartCodingEnabled;
        /// <summary>
        /// Plain CLR property, not a dependency property, so the setter notifies by hand. It is
        /// recomputed from IsStartCodingEnabled in Setup and after each UpdateSelectedList.
        /// </summary>
        public bool StartCodingEnabled
        {
            get => _StartCodingEnabled;
            set
            {
                _StartCodingEnabled = value;
                OnPropertyChanged(nameof(StartCodingEnabled));
            }
        }
        /// <summary>
        /// Records which of the four lists was clicked last, as set by HandleListViewMouseDown. The
        /// rename and delete key bindings act on that list's row selection only.
        /// </summary>
        private LastSelectedListType LastSelectedListType;

        /// <summary>
        /// Backing field for IsDocumentScopeVisible. The setter notifies only on a real change.
        /// </summary>
        private bool _IsDocumentScopeVisible;
        public bool IsDocumentScopeVisible
        {
            get => _IsDocumentScopeVisible;
            set
            {
                // Compared before the assignment so the test sees the old value. Assigning the
                // same value again raises no PropertyChanged.
                bool raiseEvent = _IsDocumentScopeVisible != value;
                _IsDocumentScopeVisible = value;
                if (raiseEvent)
                    OnPropertyChanged(nameof(IsDocumentScopeVisible));
            }
        }

        /// <summary>
        /// Registered default is true.
        /// </summary>
        public bool ShowBackButton
        {
            get => (bool)GetValue(ShowBackButtonProperty);
            set => SetValue(ShowBackButtonProperty, value);
        }

        /// <summary>
        /// No value is assigned inside this class. The registered default is null.
        /// </summary>
        public UiString HelpText
        {
            get { return (UiString)GetValue(HelpTextProperty); }
            set { SetValue(HelpTextProperty, value); }
        }

        /// <summary>
        /// No value is assigned inside this class. The registered default is null.
        /// </summary>
        public UiString StartButtonText
        {
            get { return (UiString)GetValue(StartButtonTextProperty); }
            set { SetValue(StartButtonTextProperty, value); }
        }

        /// <summary>
        /// Chooses between the two title modes in IsDocumentScopeChanged. Its metadata has no
        /// change callback, so changing it alone does not update the titles. They change only on
        /// the next change of IsDocumentScope.
        /// </summary>
        public bool HasCodeContext
        {
            get { return (bool)GetValue(HasCodeContextProperty); }
            set { SetValue(HasCodeContextProperty, value); }
        }

        /// <summary>
        /// True shows the document side and false shows the code side. The default is false, and
        /// WPF calls the change callback only when the value actually differs. Assigning the
        /// current value again therefore does not re-run IsDocumentScopeChanged.
        /// </summary>
        public bool IsDocumentScope
        {
            get { return (bool)GetValue(IsDocumentScopeProperty); }
            set { SetValue(IsDocumentScopeProperty, value); }
        }

        /// <summary>
        /// Static change callback registered in IsDocumentScopeProperty's metadata. It forwards the
        /// new value to the instance method on the view model that changed.
        /// </summary>
        private static void IsDocumentScopeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SelectDocumentsViewModel)d).IsDocumentScopeChanged((bool)e.NewValue);
        }

        /// <summary>
        /// With a code context, the toggle also picks the AI source mode on the tool strategy,
        /// shows a neutral 'selected items' title and hides the select heading. Without one, only
        /// the heading and the 'selected documents' title are set. In both cases the summary and
        /// start-button state are then rebuilt. Example: HasCodeContext true and IsDocumentScope
        /// changes to false gives ToolStrategy.SourceMode = Codes, IsSelectTitleVisible = false.
        /// </summary>
        private void IsDocumentScopeChanged(bool isDocumentScope)
        {
            if (HasCodeContext)
            {
                SelectedScopeTitle = UiStrings.SelectDocumentsViewModel__Selected_items.UiString();
                IsSelectTitleVisible = false;
                // Writes the strategy's mode. ShowDocumentsCommand and ShowCodesCommand write
                // Configuration.SourceMode separately, after setting IsDocumentScope.
                Configuration.ToolStrategy.SourceMode = isDocumentScope ? AISourceMode.Documents : AISourceMode.Codes;
            }
            else
            {
                IsSelectTitleVisible = true;
                SelectedScopeTitle = UiStrings.SelectDocumentsViewModel__Selected_documents.UiString();
            }

            UpdateSelectedList();
        }

        /// <summary>
        /// Set only by IsDocumentScopeChanged. It stays at its false default until IsDocumentScope
        /// first changes.
        /// </summary>
        public bool IsSelectTitleVisible
        {
            get { return (bool)GetValue(IsSelectTitleVisibleProperty); }
            set { SetValue(IsSelectTitleVisibleProperty, value); }
        }

        /// <summary>
        /// Set only by IsDocumentScopeChanged. It stays null until IsDocumentScope first changes.
        /// </summary>
        public UiString SelectedScopeTitle
        {
            get { return (UiString)GetValue(SelectedScopeTitleProperty); }
            set { SetValue(SelectedScopeTitleProperty, value); }
        }

        /// <summary>
        /// Builds the commands and then all list state. Configuration must already hold any earlier
        /// selections, because Setup reads them to pre-check view models and restore folder ticks.
        /// </summary>
        public SelectDocumentsViewModel(OpenAIToolConfiguration configuration)
            : base(configuration)
        {
            CreateCommands();
            Setup();
        }

        /// <summary>
        /// Order matters. Both scopes must exist before UpdateSelectedList, because building them
        /// rewrites Configuration's selections to the checked, visible items. UpdateSelectedList
        /// then sets SelectedScopeItems, whose change callback refreshes HasItems.
        /// StartCodingEnabled is recomputed after that.
        /// </summary>
        public void Setup()
        {
            CreateDocumentScope();
            CreateCodeScope();

            UpdateSelectedList();

            StartCodingEnabled = IsStartCodingEnabled();

            // Copied once from the configuration. Later changes there do not reach this property.
            IsDocumentScopeVisible = Configuration.IsDocumentScopeVisible;
        }

        /// <summary>
        /// Only the rename and delete commands get a can-execute predicate. Both predicates are
        /// evaluated against LastSelectedListType and that list's row selection.
        /// </summary>
        private void CreateCommands()
        {
            BackCommand = new GenericCommand(BackCommand_Execute);
            StartCodingCommand = new GenericCommand(StartCodingCommand_Execute);
            CancelCommand = new GenericCommand(CancelCommand_Execute);
            HelpCommand = new GenericCommand(HelpCommand_Execute);
            ShowDocumentsCommand = new GenericCommand(ShowDocumentsCommand_Execute);
            ShowCodesCommand = new GenericCommand(ShowCodesCommand_Execute);
            KeyBindingRenameCommand = new GenericCommand(KeyBindingRename_CanExecute, KeyBindingRename_Execute);
            KeyBindingDeleteCommand = new GenericCommand(KeyBindingDelete_CanExecute, KeyBindingDelete_Execute);
        }

        /// <summary>
        /// Builds the document side: folder cache, master sets, filter, visible lists, selection
        /// snapshots, folder ticks, counts and finally event subscriptions. A null result from
        /// DetermineSearchableDocuments or DetermineSearchableDocumentGroups is treated as an empty
        /// list. Documents are ordered by Number and groups by Name.
        /// </summary>
        private void CreateDocumentScope()
        {
            // Created and populated first, because CreateDocumentViewModels hands
            // _documentFolderCache.GetFolderModel to every view model. Its FoldersChanged event
            // triggers a full document refresh.
            _documentFolderCache = new FolderViewModelCache(ProjectUiSession);
            _documentFolderCache.Populate(EntityType.Document);
            _documentFolderCache.FoldersChanged += DocumentFolderCache_FoldersChanged;

            //-------- documents ----------

            var docs = (CommonCommands.DetermineSearchableDocuments(ProjectUiSession.Project.Documents.ToList()) ?? new List<Document>())
                    .OrderBy(static g => g.Number)
                    .ToList();

            // Each view model starts ticked if its document is already in
            // Configuration.SelectedDocuments.
            AllDocumentViewModels = CreateDocumentViewModels(docs);

            //-------- groups ----------

            var groups = (CommonCommands.DetermineSearchableDocumentGroups(ProjectUiSession.Project.DocumentGroups.ToList()) ?? new List<DocumentGroup>())
                .OrderBy(static g => g.Name)
                .ToList();

            AllDocumentGroupViewModels = CreateDocumentGroupViewModels(groups);

            //-------- document filter settings ----------

            DocumentFilterViewModel = new FilterViewModel();

            // Free-text name search over the document list, labelled with the localized 'search
            // documents' text. It is the first criterion in the filter.
            var documentListFilter = new EntityViewModelNameCriterion(UiStrings.Global__Search_Documents.UiString());
            if (documentListFilter != null)
                DocumentFilterViewModel.Criteria.Add(documentListFilter);

            // Adds the project's global document filter through
            // CreateDocumentCriterionFilterViewModel, which maps each criterion kind to its global
            // view model and returns null for kinds it does not handle.
            DocumentFilterViewModel.AddGlobalFilterCriteria(ProjectUiSession.Project.DocumentFilter, CreateDocumentCriterionFilterViewModel);

            // These builds also call DocumentChecked and DocumentGroupChecked, which overwrite
            // Configuration's lists with the checked items now visible. A saved document hidden by
            // the global filter is therefore dropped from the configuration here. Its view model
            // stays ticked in the master set.
            UpdateDocumentListViewModelsWorker();
            UpdateDocumentGroupListViewModelsWorker();

            // Snapshot taken after that pruning, ordered by Number. Nothing else in this class
            // reassigns it, so later ticks do not change it.
            SelectedDocumentScopeItems = Configuration.SelectedDocuments.OrderBy(d => d.Number)
                .Select(sd => new SelectedScopeItem(sd))
                .ToList();

            SelectedDocumentGroupScopeItems = Configuration.SelectedDocumentGroups.OrderBy(d => d.Name)
                .Select(sdg => new SelectedScopeItem(sdg))
                .ToList();

            // Restores document folder ticks from Configuration.SelectedFolders. This runs after
            // the cache is populated so the folder view models can be found.
            CheckSelectedFolders(_documentFolderCache, EntityType.Document);

            // Counts the filtered, visible documents, not the master set.
            NumberOfDocuments = DocumentModels.Count;
            NumberOfSelectedDocuments = SelectedDocumentScopeItems.Count;
            NumberOfDocumentGroups = DocumentGroupModels.Count;
            NumberOfSelectedDocumentGroups = SelectedDocumentGroupScopeItems.Count;

            // Subscribed last, because every handler expects the master sets, visible lists and
            // filter view model to exist already.
            RegisterDocumentEvents();
        }

        /// <summary>
        /// Builds the code side the same way as CreateDocumentScope, except that the codes and code
        /// groups come from DetermineTagsWithTextQuotations and
        /// DetermineTagGroupsWithTextQuotations. A null result is treated as empty, and both lists
        /// are ordered by Name.
        /// </summary>
        private void CreateCodeScope()
        {
            // Populated before CreateCodeViewModels, which passes _folderCache.GetFolderModel to
            // every FolderAwareTagViewModel.
            _folderCache = new FolderViewModelCache(ProjectUiSession);
            _folderCache.Populate(EntityType.Tag);
            _folderCache.FoldersChanged += CodeFolderCache_FoldersChanged;

            //-------- codes ----------

            var codes = (CommonCommands.DetermineTagsWithTextQuotations(ProjectUiSession.Project.Tags.ToList(), true) ?? new List<Tag>())
               .OrderBy(static g => g.Name)
               .ToList();

            // Each code view model starts ticked if its tag is in Configuration.SelectedCodes, and
            // it is explicitly enabled.
            AllCodeViewModels = CreateCodeViewModels(codes);

            //-------- groups ----------

            var groups = (CommonCommands.DetermineTagGroupsWithTextQuotations(ProjectUiSession.Project.TagGroups.ToList(), true) ?? new List<TagGroup>())
               .OrderBy(static g => g.Name)
               .ToList();

            AllCodeGroupViewModels = CreateCodeGroupViewModels(groups);

            //-------- code filter settings ----------

            CodeFilterViewModel = new FilterViewModel();

            // Free-text name search over the code list, labelled with the localized 'search codes'
            // text.
            var codeListFilter = new EntityViewModelNameCriterion(UiStrings.Global__Search_Codes.UiString());
            if (codeListFilter != null)
                CodeFilterViewModel.Criteria.Add(codeListFilter);

            // Adds the project's global tag filter through CreateCodeCriterionFilterViewModel.
            CodeFilterViewModel.AddGlobalFilterCriteria(ProjectUiSession.Project.TagFilter, CreateCodeCriterionFilterViewModel);

            // Like the document build, this rewrites SelectedCodes and SelectedCodeGroups to the
            // checked items that are visible.
            UpdateCodeListViewModelsWorker();
            UpdateCodeGroupListViewModelsWorker();

            // Snapshot ordered by Name, taken after that pruning. It is not reassigned afterwards
            // in this class.
            SelectedCodeScopeItems = Configuration.SelectedCodes.OrderBy(d => d.Name)
                .Select(sd => new SelectedScopeItem(sd))
                .ToList();

            SelectedCodeGroupScopeItems = Configuration.SelectedCodeGroups.OrderBy(d => d.Name)
                .Select(sdg => new SelectedScopeItem(sdg))
                .ToList();

            // Restores tag folder ticks. Document folders in SelectedFolders are not touched here.
            CheckSelectedFolders(_folderCache, EntityType.Tag);

            // Number of visible codes after the global filter.
            NumberOfCodes = CodeModels.Count;
            NumberOfSelectedCodes = SelectedCodeScopeItems.Count;
            NumberOfCodeGroups = CodeGroupModels.Count;
            NumberOfSelectedCodeGroups = SelectedCodeGroupScopeItems.Count;

            // Subscribed only once all code-side state exists.
            RegisterCodeEvents();
        }

        /// <summary>
        /// The project collection events are routed to the sender overloads further down. Those
        /// overloads block the raising thread with Dispatcher.Invoke until the UI-thread refresh
        /// has finished.
        /// </summary>
        private void RegisterDocumentEvents()
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread.

            ProjectUiSession.Project.Documents.CollectionChanged += Documents_CollectionChanged;
            // A group change also triggers a full group reconcile, not an incremental update.
            ProjectUiSession.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;

            // Only changes to global criteria rebuild the visible document list.
            DocumentFilterViewModel.Refresh += DocumentFilterViewModel_Refresh;
        }

        /// <summary>
        /// Code-side counterpart of RegisterDocumentEvents, attaching tag and tag group collection
        /// handlers and the code filter refresh.
        /// </summary>
        private void RegisterCodeEvents()
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread

            ProjectUiSession.Project.Tags.CollectionChanged += Codes_CollectionChanged;
            // Tag group changes re-run the code group reconcile and push the checked groups back
            // into Configuration.
            ProjectUiSession.Project.TagGroups.CollectionChanged += CodeGroups_CollectionChanged;

            // Only global criterion changes rebuild CodeModels.
            CodeFilterViewModel.Refresh += CodeFilterViewModel_Refresh;
        }

        /// <summary>
        /// Mirrors both Register methods and also removes the two folder-cache handlers attached in
        /// the Create...Scope methods. Called from OnClosed.
        /// </summary>
        public void UnregisterEvents()
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread

            ProjectUiSession.Project.Documents.CollectionChanged -= Documents_CollectionChanged;
            ProjectUiSession.Project.DocumentGroups.CollectionChanged -= DocumentGroups_CollectionChanged;

            DocumentFilterViewModel.Refresh -= DocumentFilterViewModel_Refresh;

            // Checked for null before detaching the document folder-cache handler.
            if (_documentFolderCache != null)
                _documentFolderCache.FoldersChanged -= DocumentFolderCache_FoldersChanged;

            // Code-side removals, done in the same order as the document side.
            ProjectUiSession.Project.Tags.CollectionChanged -= Codes_CollectionChanged;
            ProjectUiSession.Project.TagGroups.CollectionChanged -= CodeGroups_CollectionChanged;

            CodeFilterViewModel.Refresh -= CodeFilterViewModel_Refresh;

            if (_folderCache != null)
                _folderCache.FoldersChanged -= CodeFolderCache_FoldersChanged;
        }

        /// <summary>
        /// Visible, filtered documents. Every refresh replaces the whole collection instead of
        /// editing it, so bindings see a property change and DocumentListView has to be rebuilt.
        /// </summary>
        public ObservableCollection<DocumentViewModel> DocumentModels
        {
            get => (ObservableCollection<DocumentViewModel>)GetValue(DocumentModelsProperty);
            set
            {
                SetValue(DocumentModelsProperty, value);
            }
        }

        /// <summary>
        /// Built lazily by DocumentListView and reset to null on every list rebuild.
        /// </summary>
        private HierarchicalListCollectionView _documentListView;

        /// <summary>
        /// Supplies the folder nodes for the hierarchical document list and maps a Folder to its
        /// FolderViewModel for the document view models and CheckSelectedFolders.
        /// </summary>
        private FolderViewModelCache _documentFolderCache;
        /// <summary>
        /// Owned by this view model and disposed before every replacement.
        /// </summary>
        private CompositeHierarchicalList<DocumentViewModel> _compositeDocumentList;

        /// <summary>
        /// Rebuilds the composite list and view on first read after a reset. It returns null while
        /// DocumentModels is null. Folders come from a delegate that copies the cache's current
        /// FolderViewModels into a new array on each call, or gives an empty array when there is no
        /// cache.
        /// </summary>
        public HierarchicalListCollectionView DocumentListView
        {
            get
            {
                if (_documentListView == null && DocumentModels != null)
                {
                    // The previous composite list is disposed before a new one wraps the current
                    // DocumentModels.
                    _compositeDocumentList?.Dispose();
                    _compositeDocumentList = new CompositeHierarchicalList<DocumentViewModel>(DocumentModels, () => _documentFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    _documentListView = new HierarchicalListCollectionView(_compositeDocumentList);
                }
                
                return _documentListView;
            }
        }

        /// <summary>
        /// Unfiltered copy of AllDocumentGroupViewModels, replaced on every group rebuild.
        /// </summary>
        public ObservableCollection<DocumentGroupViewModel> DocumentGroupModels
        {
            get => (ObservableCollection<DocumentGroupViewModel>)GetValue(DocumentGroupModelsProperty);
            set
            {
                SetValue(DocumentGroupModelsProperty, value);
            }
        }

        /// <summary>
        /// Summary of the configuration's selected documents as they stood when the page was built.
        /// </summary>
        public List<SelectedScopeItem> SelectedDocumentScopeItems
        {
            get => (List<SelectedScopeItem>)GetValue(SelectedDocumentScopeItemsProperty);
            set
            {
                SetValue(SelectedDocumentScopeItemsProperty, value);
            }
        }

        /// <summary>
        /// Summary of the selected document groups at build time, ordered by Name.
        /// </summary>
        public List<SelectedScopeItem> SelectedDocumentGroupScopeItems
        {
            get => (List<SelectedScopeItem>)GetValue(SelectedDocumentGroupScopeItemsProperty);
            set
            {
                SetValue(SelectedDocumentGroupScopeItemsProperty, value);
            }
        }

        /// <summary>
        /// Refreshed after every build or rebuild of DocumentModels.
        /// </summary>
        public int NumberOfDocuments
        {
            get => (int)GetValue(NumberOfDocumentsProperty);
            set
            {
                SetValue(NumberOfDocumentsProperty, value);
            }
        }

        /// <summary>
        /// Count of the checked documents last passed to DocumentChecked.
        /// </summary>
        public int NumberOfSelectedDocuments
        {
            get => (int)GetValue(NumberOfSelectedDocumentsProperty);
            set
            {
                SetValue(NumberOfSelectedDocumentsProperty, value);
            }
        }

        /// <summary>
        /// Count of all document groups, since groups are not filtered.
        /// </summary>
        public int NumberOfDocumentGroups
        {
            get => (int)GetValue(NumberOfDocumentGroupsProperty);
            set
            {
                SetValue(NumberOfDocumentGroupsProperty, value);
            }
        }

        /// <summary>
        /// Count of the checked groups last passed to DocumentGroupChecked.
        /// </summary>
        public int NumberOfSelectedDocumentGroups
        {
            get => (int)GetValue(NumberOfSelectedDocumentGroupsProperty);
            set
            {
                SetValue(NumberOfSelectedDocumentGroupsProperty, value);
            }
        }

        /// <summary>
        /// Combined summary returned by Configuration.GetSelectedScope. Its change callback derives
        /// SelectedScopeCount and HasItems from it.
        /// </summary>
        public List<SelectedScopeItem> SelectedScopeItems
        {
            get => (List<SelectedScopeItem>)GetValue(SelectedScopeItemsProperty);
            set
            {
                SetValue(SelectedScopeItemsProperty, value);
            }
        }

        /// <summary>
        /// WPF calls this only when a different list instance is assigned. Assigning the same
        /// instance again would leave the count and HasItems as they were.
        /// </summary>
        private static void SelectedScopeItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SelectDocumentsViewModel)d).SelectedScopeItemsChanged();
        }

        /// <summary>
        /// Example: a summary of three items gives SelectedScopeCount 3 and HasItems true; an empty
        /// list gives 0 and false.
        /// </summary>
        private void SelectedScopeItemsChanged()
        {
            SelectedScopeCount = SelectedScopeItems.Count;
            HasItems = SelectedScopeItems?.Any() ?? false;
        }

        /// <summary>
        /// Derived from SelectedScopeItems; not set anywhere else.
        /// </summary>
        public int SelectedScopeCount
        {
            get => (int)GetValue(SelectedScopeCountProperty);
            set
            {
                SetValue(SelectedScopeCountProperty, value);
            }
        }

        /// <summary>
        /// Registered default is true until the SelectedScopeItems callback first assigns it. It
        /// gates StartCodingEnabled.
        /// </summary>
        public bool HasItems
        {
            get => (bool)GetValue(HasItemsProperty);
            set
            {
                SetValue(HasItemsProperty, value);
            }
        }

        /// <summary>
        /// Visible, filtered codes, replaced whole on every rebuild.
        /// </summary>
        public ObservableCollection<TagViewModel> CodeModels
        {
            get => (ObservableCollection<TagViewModel>)GetValue(CodeModelsProperty);
            set
            {
                SetValue(CodeModelsProperty, value);
            }
        }

        /// <summary>
        /// Built lazily by CodeListView and reset to null on every code list rebuild.
        /// </summary>
        private HierarchicalListCollectionView _codeListView;
        /// <summary>
        /// Folder cache for tag folders; the code-side counterpart of _documentFolderCache.
        /// </summary>
        private FolderViewModelCache _folderCache;

        /// <summary>
        /// Owned here and disposed before each replacement.
        /// </summary>
        private CompositeHierarchicalList<TagViewModel> _compositeCodeList;

        /// <summary>
        /// Same lazy construction as DocumentListView, using CodeModels and the tag folder cache.
        /// </summary>
        public HierarchicalListCollectionView CodeListView
        {
            get
            {
                if (_codeListView == null && CodeModels != null)
                {
                    _compositeCodeList?.Dispose();
                    _compositeCodeList = new CompositeHierarchicalList<TagViewModel>(CodeModels, () => _folderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    _codeListView = new HierarchicalListCollectionView(_compositeCodeList);
                }

                return _codeListView;
            }
        }

        /// <summary>
        /// Unfiltered copy of AllCodeGroupViewModels.
        /// </summary>
        public ObservableCollection<TagGroupViewModel> CodeGroupModels
        {
            get => (ObservableCollection<TagGroupViewModel>)GetValue(CodeGroupModelsProperty);
            set
            {
                SetValue(CodeGroupModelsProperty, value);
            }
        }

        /// <summary>
        /// Build-time summary of the selected codes, ordered by Name.
        /// </summary>
        public List<SelectedScopeItem> SelectedCodeScopeItems
        {
            get => (List<SelectedScopeItem>)GetValue(SelectedCodeScopeItemsProperty);
            set
            {
                SetValue(SelectedCodeScopeItemsProperty, value);
            }
        }

        /// <summary>
        /// Build-time summary of the selected code groups, ordered by Name.
        /// </summary>
        public List<SelectedScopeItem> SelectedCodeGroupScopeItems
        {
            get => (List<SelectedScopeItem>)GetValue(SelectedCodeGroupScopeItemsProperty);
            set
            {
                SetValue(SelectedCodeGroupScopeItemsProperty, value);
            }
        }

        /// <summary>
        /// Refreshed after each build or rebuild of CodeModels.
        /// </summary>
        public int NumberOfCodes
        {
            get => (int)GetValue(NumberOfCodesProperty);
            set
            {
                SetValue(NumberOfCodesProperty, value);
            }
        }

        /// <summary>
        /// Count of the checked codes last passed to CodeChecked.
        /// </summary>
        public int NumberOfSelectedCodes
        {
            get => (int)GetValue(NumberOfSelectedCodesProperty);
            set
            {
                SetValue(NumberOfSelectedCodesProperty, value);
            }
        }

        /// <summary>
        /// Count of all code groups, which are unfiltered.
        /// </summary>
        public int NumberOfCodeGroups
        {
            get => (int)GetValue(NumberOfCodeGroupsProperty);
            set
            {
                SetValue(NumberOfCodeGroupsProperty, value);
            }
        }

        /// <summary>
        /// Count of the checked code groups last passed to CodeGroupChecked.
        /// </summary>
        public int NumberOfSelectedCodeGroups
        {
            get => (int)GetValue(NumberOfSelectedCodeGroupsProperty);
            set
            {
                SetValue(NumberOfSelectedCodeGroupsProperty, value);
            }
        }

        public GenericCommand HelpCommand
        {
            get => (GenericCommand)GetValue(HelpCommandProperty);
            set
            {
                SetValue(HelpCommandProperty, value);
            }
        }

        /// <summary>
        /// Passes this page as the help item, so the topic comes from GetHelpTopic.
        /// </summary>
        private void HelpCommand_Execute()
        {
            ContextHelpHelper.RequestHelp(ProjectUiSession, this);
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through IItemWithHelp. The topic is
        /// whatever HelpId the configuration carries.
        /// </summary>
        string IItemWithHelp.GetHelpTopic()
        {
            return Configuration.HelpId;
        }

        public GenericCommand BackCommand
        {
            get => (GenericCommand)GetValue(BackCommandProperty);
            set
            {
                SetValue(BackCommandProperty, value);
            }
        }

        /// <summary>
        /// Delegates to the base class navigation trigger.
        /// </summary>
        private void BackCommand_Execute()
        {
            BackNavigationTriggered();
        }

        public GenericCommand StartCodingCommand
        {
            get => (GenericCommand)GetValue(StartCodingCommandProperty);
            set
            {
                SetValue(StartCodingCommandProperty, value);
            }
        }

        /// <summary>
        /// Start needs a non-empty summary and no start request in progress. Example: one ticked
        /// document and IsInProcess false gives true. StartCodingEnabled is only recomputed in
        /// Setup and UpdateSelectedList, so a recompute during forward navigation keeps it false
        /// until the next update.
        /// </summary>
        private bool IsStartCodingEnabled()
        {
            return HasItems && !IsInProcess;
        }

        /// <summary>
        /// The finally block clears the guard even when ForwardNavigationTriggered throws, so later
        /// start requests are not blocked.
        /// </summary>
        private void StartCodingCommand_Execute()
        {
            if (IsInProcess)
                return;

            IsInProcess = true;
            try
            {
                ForwardNavigationTriggered();
            }
            finally
            {
                IsInProcess = false;
            }
        }

        public GenericCommand CancelCommand
        {
            get => (GenericCommand)GetValue(CancelCommandProperty);
            set
            {
                SetValue(CancelCommandProperty, value);
            }
        }

        /// <summary>
        /// Delegates to the base class close trigger.
        /// </summary>
        private void CancelCommand_Execute()
        {
            CloseTriggered();
        }

        public GenericCommand ShowDocumentsCommand
        {
            get => (GenericCommand)GetValue(ShowDocumentsCommandProperty);
            set
            {
                SetValue(ShowDocumentsCommandProperty, value);
            }
        }

        /// <summary>
        /// The IsDocumentScope setter runs its change callback synchronously. That callback,
        /// including UpdateSelectedList, therefore runs before Configuration.SourceMode is assigned
        /// on the next statement.
        /// </summary>
        private void ShowDocumentsCommand_Execute()
        {
            IsDocumentScope = true;
            Configuration.SourceMode = AISourceMode.Documents;
        }

        public GenericCommand ShowCodesCommand
        {
            get => (GenericCommand)GetValue(ShowCodesCommandProperty);
            set
            {
                SetValue(ShowCodesCommandProperty, value);
            }
        }

        /// <summary>
        /// Same order as ShowDocumentsCommand_Execute: the scope flag and its callback run first,
        /// then the configuration's source mode changes.
        /// </summary>
        private void ShowCodesCommand_Execute()
        {
            IsDocumentScope = false;
            Configuration.SourceMode = AISourceMode.Codes;
        }

        /// <summary>
        /// Acts on the row selection of the list clicked last. The predicate requires exactly one
        /// selected row.
        /// </summary>
        public GenericCommand KeyBindingRenameCommand
        {
            get => (GenericCommand)GetValue(KeyBindingRenameCommandProperty);
            set
            {
                SetValue(KeyBindingRenameCommandProperty, value);
            }
        }

        /// <summary>
        /// Exactly one selected row in the last clicked list. Example: two highlighted documents
        /// give false. Any other LastSelectedListType value gives false.
        /// </summary>
        private bool KeyBindingRename_CanExecute()
        {
            return LastSelectedListType switch
            {
                LastSelectedListType.Document => SelectedDocumentViewModels.Count == 1,
                LastSelectedListType.DocumentGroup => SelectedDocumentGroupViewModels.Count == 1,
                LastSelectedListType.Tag => SelectedCodeViewModels.Count == 1,
                LastSelectedListType.TagGroup => SelectedCodeGroupViewModels.Count == 1,
                _ => false
            };
        }

        /// <summary>
        /// True when the last clicked list has at least one selected row. Any other
        /// LastSelectedListType value gives false.
        /// </summary>
        private bool KeyBindingDelete_CanExecute()
        {
            return LastSelectedListType switch
            {
                LastSelectedListType.Document => SelectedDocumentViewModels.Any(),
                LastSelectedListType.DocumentGroup => SelectedDocumentGroupViewModels.Any(),
                LastSelectedListType.Tag => SelectedCodeViewModels.Any(),
                LastSelectedListType.TagGroup => SelectedCodeGroupViewModels.Any(),
                _ => false
            };
        }

        /// <summary>
        /// Re-checks the predicate because Execute can be called without a prior CanExecute. A null
        /// entity, such as a view model without a backing entity, is skipped.
        /// </summary>
        private void KeyBindingRename_Execute()
        {
            if (KeyBindingRename_CanExecute())
            {
                var e = GetSingleSelectedEntity();
                if (e != null)
                    CommonCommands.RenameEntity(ProjectUiSession!, UiService, e);
            }
        }

        /// <summary>
        /// Deletes every selected row of the last clicked list through
        /// CommonCommands.DeleteEntities.
        /// </summary>
        public GenericCommand KeyBindingDeleteCommand
        {
            get => (GenericCommand)GetValue(KeyBindingDeleteCommandProperty);
            set
            {
                SetValue(KeyBindingDeleteCommandProperty, value);
            }
        }

        /// <summary>
        /// Re-checks the predicate, then skips the call when the collected entity list is empty.
        /// </summary>
        private void KeyBindingDelete_Execute()
        {
            if (KeyBindingDelete_CanExecute())
            {
                var es = GetSelectedEntities();
                if (es.Any())
                    CommonCommands.DeleteEntities(ProjectUiSession!, UiService, es);
            }
        }

        /// <summary>
        /// Must be called to remember which list was clicked last.
        /// </summary>
        public void HandleListViewMouseDown(string listName)
        {
            // The names must match the list names the view passes in. Any other name leaves the
            // previous LastSelectedListType in place.
            switch (listName)
            {
                case "DocumentList":
                    LastSelectedListType = LastSelectedListType.Document;
                    break;
                case "DocumentGroupList":
                    LastSelectedListType = LastSelectedListType.DocumentGroup;
                    break;
                case "TagList":
                    LastSelectedListType = LastSelectedListType.Tag;
                    break;
                case "TagGroupList":
                    LastSelectedListType = LastSelectedListType.TagGroup;
                    break;
            }
        }

        /// <summary>
        /// Returns the first selected row's entity. It returns null when that list has no selection
        /// or no known list was clicked.
        /// </summary>
        private Entity GetSingleSelectedEntity()
        {
            return LastSelectedListType switch
            {
                LastSelectedListType.Document => SelectedDocumentViewModels.FirstOrDefault()?.Document,
                LastSelectedListType.DocumentGroup => SelectedDocumentGroupViewModels.FirstOrDefault()?.Group,
                LastSelectedListType.Tag => SelectedCodeViewModels.FirstOrDefault()?.Tag,
                LastSelectedListType.TagGroup => SelectedCodeGroupViewModels.FirstOrDefault()?.Group,
                _ => null,
            };
        }

        /// <summary>
        /// Collects the entities of every selected row in the last clicked list, in selection
        /// order. The result is empty when no known list was clicked.
        /// </summary>
        private List<Entity> GetSelectedEntities()
        {
            var es = new List<Entity>();
            switch (LastSelectedListType)
            {
                case LastSelectedListType.Document:
                    es.AddRange(SelectedDocumentViewModels.Select(vm => vm.Document));
                    break;
                case LastSelectedListType.DocumentGroup:
                    es.AddRange(SelectedDocumentGroupViewModels.Select(vm => vm.Group));
                    break;
                case LastSelectedListType.Tag:
                    es.AddRange(SelectedCodeViewModels.Select(vm => vm.Tag));
                    break;
                case LastSelectedListType.TagGroup:
                    es.AddRange(SelectedCodeGroupViewModels.Select(vm => vm.Group));
                    break;
            }
            return es;
        }

        /// <summary>
        /// The event arguments are ignored; any change triggers a full reconcile of documents and
        /// then groups on the UI thread.
        /// </summary>
        private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread.
            ProjectUiSession.Dispatcher.Invoke(() => { Documents_CollectionChanged(); });
        }

        /// <summary>
        /// Group changes trigger a full group reconcile on the UI thread, not an incremental
        /// update.
        /// </summary>
        private void DocumentGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread.
            ProjectUiSession.Dispatcher.Invoke(() => { DocumentGroups_CollectionChanged(); });
        }

        /// <summary>
        /// Treats items as the complete ticked set. Document folders in SelectedFolders are
        /// replaced wholesale, tag folders are kept, and SelectedDocuments becomes the ticked
        /// DocumentViewModels. Example: items [folder A, doc 4, doc 9] leaves the tag folders plus
        /// A, SelectedDocuments [4, 9] and NumberOfSelectedDocuments 2.
        /// </summary>
        internal void CheckedDocumentItemsChanged(List<IEntityViewModel> items)
        {
            var folders = items
                .OfType<FolderViewModel>()
                .Where(fvm => fvm.Folder.ContentType == EntityType.Document)
                .Select(fvm => fvm.Folder)
                .ToList();

            // Removes only document folders, so the code list's folder ticks survive.
            Configuration.SelectedFolders.RemoveAll(f => f.ContentType == EntityType.Document);
            Configuration.SelectedFolders.AddRange(folders);

            var docs = items.OfType<DocumentViewModel>().ToList();
            DocumentChecked(docs);
        }


        /// <summary>
        /// Called both from the view path and from every document list rebuild. The count and
        /// SelectedDocuments always come from the same list.
        /// </summary>
        private void DocumentChecked(List<DocumentViewModel> selected)
        {
            NumberOfSelectedDocuments = selected.Count;
            Configuration.SelectedDocuments = selected.Select(m => m.Document).ToList();

            UpdateSelectedList();
        }

        /// <summary>
        /// Document groups have no folders, so only the group view models are taken from items.
        /// </summary>
        internal void CheckedDocumentGroupItemsChanged(List<IEntityViewModel> items)
        {
            var groups = items.OfType<DocumentGroupViewModel>().ToList();
            DocumentGroupChecked(groups);
        }

        /// <summary>
        /// Replaces SelectedDocumentGroups with the given groups in list order and refreshes the
        /// summary.
        /// </summary>
        private void DocumentGroupChecked(List<DocumentGroupViewModel> selected)
        {
            NumberOfSelectedDocumentGroups = selected.Count;
            Configuration.SelectedDocumentGroups = selected.Select(m => m.Group).ToList();

            UpdateSelectedList();
        }

        /// <summary>
        /// Any tag change triggers a full code reconcile, followed by the code groups, on the UI
        /// thread.
        /// </summary>
        private void Codes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread
            ProjectUiSession.Dispatcher.Invoke(() => { Codes_CollectionChanged(); });
        }

        /// <summary>
        /// Any tag group change triggers a full code group reconcile on the UI thread.
        /// </summary>
        private void CodeGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unregistered in the UI thread
            ProjectUiSession.Dispatcher.Invoke(() => { CodeGroups_CollectionChanged(); });
        }

        /// <summary>
        /// Code-side counterpart of CheckedDocumentItemsChanged. Tag folders are replaced, document
        /// folders are kept, and SelectedCodes becomes the ticked TagViewModels.
        /// </summary>
        internal void CheckedCodeItemsChanged(List<IEntityViewModel> items)
        {
            var folders = items
                .OfType<FolderViewModel>()
                .Where(fvm => fvm.Folder.ContentType == EntityType.Tag)
                .Select(fvm => fvm.Folder)
                .ToList();

            // Removes only tag folders, so document folder ticks survive.
            Configuration.SelectedFolders.RemoveAll(f => f.ContentType == EntityType.Tag);
            Configuration.SelectedFolders.AddRange(folders);

            var codes = items.OfType<TagViewModel>().ToList();
            CodeChecked(codes);
        }

        /// <summary>
        /// Called from the view and from every code list rebuild.
        /// </summary>
        private void CodeChecked(List<TagViewModel> selected)
        {
            NumberOfSelectedCodes = selected.Count;
            Configuration.SelectedCodes = selected.Select(m => m.Tag).ToList();

            UpdateSelectedList();
        }

        /// <summary>
        /// Only the TagGroupViewModels in items count as checked groups.
        /// </summary>
        internal void CheckedCodeGroupItemsChanged(List<IEntityViewModel> items)
        {
            var groups = items.OfType<TagGroupViewModel>().ToList();
            CodeGroupChecked(groups);
        }

        /// <summary>
        /// Replaces SelectedCodeGroups and refreshes the summary.
        /// </summary>
        private void CodeGroupChecked(List<TagGroupViewModel> selected)
        {
            NumberOfSelectedCodeGroups = selected.Count;
            Configuration.SelectedCodeGroups = selected.Select(m => m.Group).ToList();

            UpdateSelectedList();
        }

        /// <summary>
        /// Row selection of the document list, separate from the IsChecked ticks that form the
        /// scope. It is read by the rename and delete key bindings. The default is an empty array,
        /// so Count and Any work before any binding writes a value.
        /// </summary>
        public IReadOnlyList<DocumentViewModel> SelectedDocumentViewModels
        {
            get => (IReadOnlyList<DocumentViewModel>)GetValue(SelectedDocumentViewModelsProperty);
            set
            {
                SetValue(SelectedDocumentViewModelsProperty, value);
            }
        }

        /// <summary>
        /// Row selection of the document group list, used by rename and delete.
        /// </summary>
        public IReadOnlyList<DocumentGroupViewModel> SelectedDocumentGroupViewModels
        {
            get => (IReadOnlyList<DocumentGroupViewModel>)GetValue(SelectedDocumentGroupsViewModelsProperty);
            set
            {
                SetValue(SelectedDocumentGroupsViewModelsProperty, value);
            }
        }

        /// <summary>
        /// Row selection of the code list, used by rename and delete.
        /// </summary>
        public IReadOnlyList<TagViewModel> SelectedCodeViewModels
        {
            get => (IReadOnlyList<TagViewModel>)GetValue(SelectedCodeViewModelsProperty);
            set
            {
                SetValue(SelectedCodeViewModelsProperty, value);
            }
        }

        /// <summary>
        /// Row selection of the code group list, used by rename and delete.
        /// </summary>
        public IReadOnlyList<TagGroupViewModel> SelectedCodeGroupViewModels
        {
            get => (IReadOnlyList<TagGroupViewModel>)GetValue(SelectedCodeGroupsViewModelsProperty);
            set
            {
                SetValue(SelectedCodeGroupsViewModelsProperty, value);
            }
        }

        /// <summary>
        /// Re-ticks the saved folders of one content type. Saved folders with no view model in the
        /// cache are skipped, and a null cache does nothing.
        /// </summary>
        private void CheckSelectedFolders(FolderViewModelCache folderCache, EntityType contentType)
        {
            if (folderCache is null) return;

            // Copied with ToList, so the loop does not enumerate SelectedFolders directly. If
            // SetChecked leads to CheckedDocumentItemsChanged or CheckedCodeItemsChanged rewriting
            // that list, a direct enumeration would throw.
            var folders = Configuration.SelectedFolders
                .Where(f => f.ContentType == contentType)
                .ToList();

            foreach (var folder in folders)
            {
                var folderViewModel = folderCache.GetFolderModel(folder);
                if (folderViewModel != null)
                    folderViewModel.SetChecked(true);
            }
        }

        /// <summary>
        /// Every selection change on either side ends here. The summary is always taken fresh from
        /// the configuration, then the start state is recomputed.
        /// </summary>
        private void UpdateSelectedList()
        {
            SelectedScopeItems = Configuration.GetSelectedScope();
            StartCodingEnabled = IsStartCodingEnabled();
        }

        /// <summary>
        /// Reconciles the master set, rebuilds the visible list, which also rewrites
        /// SelectedDocuments, and recounts. It then runs the group refresh too, so any document
        /// change also re-evaluates the groups.
        /// </summary>
        private void Documents_CollectionChanged()
        {
            UpdateAllDocumentViewModelsWorker();
            UpdateDocumentListViewModelsWorker();
            NumberOfDocuments = DocumentModels.Count;

            DocumentGroups_CollectionChanged();
        }
        /// <summary>
        /// After the rebuild, the checked groups are pushed into the configuration again. The list
        /// rebuild already does the same, so the result does not change.
        /// </summary>
        private void DocumentGroups_CollectionChanged()
        {
            UpdateAllDocumentGroupViewModelsWorker();
            UpdateDocumentGroupListViewModelsWorker();
            NumberOfDocumentGroups = DocumentGroupModels.Count;

            var groups = DocumentGroupModels.OfType<DocumentGroupViewModel>()
                .Where(vm => vm.IsChecked)
                .ToList();
            DocumentGroupChecked(groups);
        }

        /// <summary>
        /// Code-side counterpart of the document refresh. It also re-runs the code group refresh.
        /// </summary>
        private void Codes_CollectionChanged()
        {
            UpdateAllCodeViewModelsWorker();
            UpdateCodeListViewModelsWorker();
            NumberOfCodes = CodeModels.Count;

            CodeGroups_CollectionChanged();
        }
        /// <summary>
        /// Reconciles and rebuilds the code groups, then pushes the checked ones into
        /// SelectedCodeGroups.
        /// </summary>
        private void CodeGroups_CollectionChanged()
        {
            UpdateAllCodeGroupViewModelsWorker();
            UpdateCodeGroupListViewModelsWorker();
            NumberOfCodeGroups = CodeGroupModels.Count;

            var groups = CodeGroupModels.OfType<TagGroupViewModel>()
                .Where(vm => vm.IsChecked)
                .ToList();
            CodeGroupChecked(groups);
        }

        /// <summary>
        /// A folder change re-runs the whole document refresh, including the groups, on the UI
        /// thread.
        /// </summary>
        private void DocumentFolderCache_FoldersChanged(object sender, EventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unsubscribed in the UI thread.
            ProjectUiSession.Dispatcher.Invoke(() => Documents_CollectionChanged());
        }

        /// <summary>
        /// A tag folder change re-runs the whole code refresh on the UI thread.
        /// </summary>
        private void CodeFolderCache_FoldersChanged(object sender, EventArgs e)
        {
            // memo: project entities are registered only in the worker thread - have to be unsubscribed in the UI thread.
            ProjectUiSession.Dispatcher.Invoke(() => Codes_CollectionChanged());
        }

        #region documents

        /// <summary>
        /// Wraps each document in a folder-aware view model that finds its folder through the
        /// cache. It is ticked when the configuration already selects it; a null SelectedDocuments
        /// leaves it unticked.
        /// </summary>
        private HashSet<DocumentViewModel> CreateDocumentViewModels(IEnumerable<Document> docs)
        {
            var models = docs.Select(t =>
            {
                var vm = new FolderAwareDocumentViewModel(ProjectUiSession, t, _documentFolderCache.GetFolderModel);
                vm.IsChecked = Configuration.SelectedDocuments?.Contains(t) ?? false;
                return vm;
            });
            return new HashSet<DocumentViewModel>(models);
        }

        /// <summary>
        /// Rebuilds the visible list from the master set, then drops the composite view so the next
        /// DocumentListView read wraps the new collection. Finally it pushes the visible ticked
        /// documents into the configuration. Example: documents 3 and 7 ticked and a filter that
        /// hides 7 give SelectedDocuments [3]. Relaxing the filter later shows 7 ticked again and
        /// re-adds it.
        /// </summary>
        private void UpdateDocumentListViewModelsWorker()
        {
            // A null predicate means no global criterion applies to DocumentViewModel, and the
            // whole master set is shown.
            var filter = DocumentFilterViewModel.GetGloableFilterPredicateForType(typeof(DocumentViewModel));
            if (filter is null)
                DocumentModels = new ObservableCollection<DocumentViewModel>(AllDocumentViewModels);
            else
                DocumentModels = new ObservableCollection<DocumentViewModel>(
                    AllDocumentViewModels.Where(each => filter(each)));

            // The old composite list still wraps the previous DocumentModels, so it is disposed
            // and cleared together with the view.
            _compositeDocumentList?.Dispose();
            _compositeDocumentList = null;
            _documentListView = null;
            // Tells bindings to re-read DocumentListView, which lazily builds a new composite list
            // and view.
            OnPropertyChanged(nameof(DocumentListView));

            // Only ticked view models that are visible count, so selections hidden by the filter
            // leave the configuration.
            var selected = DocumentModels
                .Where(vm => vm.IsChecked)
                .ToList();
            DocumentChecked(selected);
        }

        /// <summary>
        /// Diffs the master set against the project's currently searchable documents. Example:
        /// master {1,2,3} and project {2,3,4} give remove {1} and add {4}. View models for 2 and 3
        /// are kept with their ticks, and 4 is ticked if SelectedDocuments already holds it.
        /// SelectedDocuments then keeps only documents that are still searchable.
        /// </summary>
        private void UpdateAllDocumentViewModelsWorker()
        {
            // A null result counts as no documents. The ordering is re-applied each time this
            // sequence is enumerated.
            var newDocs = (CommonCommands.DetermineSearchableDocuments(ProjectUiSession.Project.Documents.ToList()) ?? new List<Document>()).OrderBy(g => g.Number);
            var currDocList = AllDocumentViewModels.Select(m => m.Document);

            // Both queries are deferred and read AllDocumentViewModels only when enumerated, so
            // add is evaluated after the removal. Removed documents are not in newDocs, so the
            // resulting set is the same.
            var remove = currDocList.Except(newDocs);
            var add = newDocs.Except(currDocList);

            AllDocumentViewModels.RemoveWhere(each => remove.Contains(each.Document));

            AllDocumentViewModels.UnionWith(CreateDocumentViewModels(add));

            // Keeps the configuration's own order and drops documents that are no longer
            // searchable.
            var list = new List<Document>();
            foreach (var item in Configuration.SelectedDocuments)
            {
                if (newDocs.Contains(item))
                    list.Add(item);
            }
            Configuration.SelectedDocuments = list;
        }

        /// <summary>
        /// Group counterpart of the document reconcile. It diffs the master set against
        /// DetermineSearchableDocumentGroups, keeping existing view models, and prunes
        /// SelectedDocumentGroups to groups that are still present.
        /// </summary>
        private void UpdateAllDocumentGroupViewModelsWorker()
        {
            var newGroups = (CommonCommands.DetermineSearchableDocumentGroups(ProjectUiSession.Project.DocumentGroups.ToList()) ?? new List<DocumentGroup>())
                .OrderBy(static g => g.Name)
                .ToList();
            var currGroupsList = AllDocumentGroupViewModels.Select(m => m.Group);

            var remove = currGroupsList.Except(newGroups);
            var add = newGroups.Except(currGroupsList);

            AllDocumentGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));

            AllDocumentGroupViewModels.UnionWith(CreateDocumentGroupViewModels(add));

            var list = new List<DocumentGroup>();
            foreach (var item in Configuration.SelectedDocumentGroups)
            {
                if (newGroups.Contains(item))
                    list.Add(item);
            }
            Configuration.SelectedDocumentGroups = list;
        }

        /// <summary>
        /// A group view model is ticked when the configuration already selects its group; a null
        /// list leaves it unticked.
        /// </summary>
        private HashSet<DocumentGroupViewModel> CreateDocumentGroupViewModels(IEnumerable<DocumentGroup> groups)
        {
            var models = groups.Select(t =>
            {
                var vm = new DocumentGroupViewModel(t);
                vm.IsChecked = Configuration.SelectedDocumentGroups?.Contains(t) ?? false;
                return vm;
            });
            return new HashSet<DocumentGroupViewModel>(models);
        }

        /// <summary>
        /// Groups are not filtered. All groups are shown, and the ticked ones are written to the
        /// configuration.
        /// </summary>
        private void UpdateDocumentGroupListViewModelsWorker()
        {
            DocumentGroupModels = new ObservableCollection<DocumentGroupViewModel>(AllDocumentGroupViewModels);

            var selected = DocumentGroupModels
                .Where(vm => vm.IsChecked)
                .ToList();
            DocumentGroupChecked(selected);
        }

        #endregion documents

        #region codes

        /// <summary>
        /// Same as CreateDocumentViewModels for tags, and additionally sets IsEnabled to true on
        /// every code view model.
        /// </summary>
        private HashSet<TagViewModel> CreateCodeViewModels(IEnumerable<Tag> tags)
        {
            var models = tags.Select(t =>
            {
                var vm = new FolderAwareTagViewModel(ProjectUiSession, t, _folderCache.GetFolderModel);
                vm.IsChecked = Configuration.SelectedCodes?.Contains(t) ?? false;
                vm.IsEnabled = true;
                return vm;
            });
            return new HashSet<TagViewModel>(models);
        }

        /// <summary>
        /// Code-side counterpart of UpdateDocumentListViewModelsWorker. It filters, resets the
        /// composite view, then writes the visible ticked codes to SelectedCodes.
        /// </summary>
        private void UpdateCodeListViewModelsWorker()
        {
            var filter = CodeFilterViewModel.GetGloableFilterPredicateForType(typeof(TagViewModel));
            if (filter is null)
                CodeModels = new ObservableCollection<TagViewModel>(AllCodeViewModels);
            else
                CodeModels = new ObservableCollection<TagViewModel>(
                    AllCodeViewModels.Where(each => filter(each)));

            _compositeCodeList?.Dispose();
            _compositeCodeList = null;
            _codeListView = null;
            OnPropertyChanged(nameof(CodeListView));

            var selected = CodeModels
                .Where(vm => vm.IsChecked)
                .ToList();
            CodeChecked(selected);
        }

        /// <summary>
        /// Diffs the master code set against the tags currently returned with text quotations. Kept
        /// view models retain their ticks, and SelectedCodes is pruned to the remaining tags in its
        /// own order.
        /// </summary>
        private void UpdateAllCodeViewModelsWorker()
        {
            var newTags = (CommonCommands.DetermineTagsWithTextQuotations(ProjectUiSession.Project.Tags.ToList(), true) ?? new List<Tag>())
                .OrderBy(static g => g.Name)
                .ToList();
            var currTagList = AllCodeViewModels.Select(m => m.Tag);

            var remove = currTagList.Except(newTags);
            var add = newTags.Except(currTagList);

            AllCodeViewModels.RemoveWhere(each => remove.Contains(each.Tag));

            AllCodeViewModels.UnionWith(CreateCodeViewModels(add));

            var list = new List<Tag>();
            foreach (var item in Configuration.SelectedCodes)
            {
                if (newTags.Contains(item))
                    list.Add(item);
            }
            Configuration.SelectedCodes = list;
        }

        /// <summary>
        /// Same diff for code groups, pruning SelectedCodeGroups to the groups still returned.
        /// </summary>
        private void UpdateAllCodeGroupViewModelsWorker()
        {
            var newGroups = (CommonCommands.DetermineTagGroupsWithTextQuotations(ProjectUiSession.Project.TagGroups.ToList(), true) ?? new List<TagGroup>())
                .OrderBy(static g => g.Name)
                .ToList();
            var currGroupsList = AllCodeGroupViewModels.Select(m => m.Group);

            var remove = currGroupsList.Except(newGroups);
            var add = newGroups.Except(currGroupsList);

            AllCodeGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));

            AllCodeGroupViewModels.UnionWith(CreateCodeGroupViewModels(add));

            var list = new List<TagGroup>();
            foreach (var item in Configuration.SelectedCodeGroups)
            {
                if (newGroups.Contains(item))
                    list.Add(item);
            }
            Configuration.SelectedCodeGroups = list;
        }

        /// <summary>
        /// A code group view model starts ticked when SelectedCodeGroups contains its group.
        /// </summary>
        private HashSet<TagGroupViewModel> CreateCodeGroupViewModels(IEnumerable<TagGroup> groups)
        {
            var models = groups.Select(t =>
            {
                var vm = new TagGroupViewModel(t);
                vm.IsChecked = Configuration.SelectedCodeGroups?.Contains(t) ?? false;
                return vm;
            });
            return new HashSet<TagGroupViewModel>(models);
        }

        /// <summary>
        /// All code groups are shown unfiltered; the ticked ones go to the configuration.
        /// </summary>
        private void UpdateCodeGroupListViewModelsWorker()
        {
            CodeGroupModels = new ObservableCollection<TagGroupViewModel>(AllCodeGroupViewModels);

            var selected = CodeGroupModels
                .Where(vm => vm.IsChecked)
                .ToList();
            CodeGroupChecked(selected);
        }

        #endregion codes

        /// <summary>
        /// Only changes involving a global criterion rebuild the list. A rebuild also prunes
        /// selections that the new filter hides. The count is set here because the rebuild method
        /// does not set it.
        /// </summary>
        private void DocumentFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (e.ChangedCriteria.Any(c => c.IsGlobal))
            {
                UpdateDocumentListViewModelsWorker();
                NumberOfDocuments = DocumentModels.Count;
            }
        }

        /// <summary>
        /// Maps the global filter's single-item, multiple-item and empty-set criteria to their
        /// global filter view models. It returns null when there is no criterion or its kind is
        /// none of these.
        /// </summary>
        private FilterCriterionViewModel CreateDocumentCriterionFilterViewModel(Filter<Document> filter)
        {
            if (filter.Criterion is null) return null;

            if (filter.Criterion is SingleItemCriterion<Document> singleItemCriterion)
                return new GlobalDocumentSingleItemCriterion(singleItemCriterion);
            if (filter.Criterion is MultipleItemsCriterion<Document> multipleItemsCriterion)
                return new GlobalDocumentMultipleItemsCriterion(multipleItemsCriterion);
            if (filter.Criterion is EmptySetCriterion<Document> emptySetCriterion)
                return new GlobalEmptyCriterion<Document>(emptySetCriterion);

            return null;
        }

        /// <summary>
        /// Code-side counterpart of DocumentFilterViewModel_Refresh. It rebuilds and recounts only
        /// when a global criterion changed.
        /// </summary>
        private void CodeFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (e.ChangedCriteria.Any(c => c.IsGlobal))
            {
                UpdateCodeListViewModelsWorker();
                NumberOfCodes = CodeModels.Count;
            }
        }

        /// <summary>
        /// Same mapping as the document version, for Tag criteria.
        /// </summary>
        private FilterCriterionViewModel CreateCodeCriterionFilterViewModel(Filter<Tag> filter)
        {
            if (filter.Criterion is null) return null;

            if (filter.Criterion is SingleItemCriterion<Tag> singleItemCriterion)
                return new GlobalTagSingleItemCriterion(singleItemCriterion);
            if (filter.Criterion is MultipleItemsCriterion<Tag> multipleItemsCriterion)
                return new GlobalTagMultipleItemsCriterion(multipleItemsCriterion);
            if (filter.Criterion is EmptySetCriterion<Tag> emptySetCriterion)
                return new GlobalEmptyCriterion<Tag>(emptySetCriterion);

            return null;
        }




        /// <summary>
        /// Detaches every project, filter and folder-cache handler after the base close logic.
        /// Without this, those sources keep references to this page.
        /// </summary>
        public override void OnClosed()
        {
            base.OnClosed();
            UnregisterEvents();
        }

        #region Dependency-Properties

        /// <summary>
        /// Defaults to true, so the back button shows unless it is turned off.
        /// </summary>
        public static readonly DependencyProperty ShowBackButtonProperty =
            DependencyProperty.Register(nameof(ShowBackButton), typeof(bool), typeof(SelectDocumentsViewModel), new PropertyMetadata(true));

        public static readonly DependencyProperty HelpTextProperty =
                DependencyProperty.Register(nameof(HelpText), typeof(UiString), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty StartButtonTextProperty =
                    DependencyProperty.Register(nameof(StartButtonText), typeof(UiString), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty HasCodeContextProperty =
            DependencyProperty.Register(nameof(HasCodeContext), typeof(bool), typeof(SelectDocumentsViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Default false with a change callback. Because the callback only runs on a change, it
        /// does not run at construction, and the titles keep their defaults until the first switch
        /// to true.
        /// </summary>
        public static readonly DependencyProperty IsDocumentScopeProperty =
            DependencyProperty.Register(nameof(IsDocumentScope), typeof(bool), typeof(SelectDocumentsViewModel), new PropertyMetadata(false, IsDocumentScopeChanged));

        public static readonly DependencyProperty IsSelectTitleVisibleProperty =
            DependencyProperty.Register(nameof(IsSelectTitleVisible), typeof(bool), typeof(SelectDocumentsViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty SelectedScopeTitleProperty =
            DependencyProperty.Register(nameof(SelectedScopeTitle), typeof(UiString), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        #region documents - dependency properties

        public static readonly DependencyProperty DocumentModelsProperty =
            DependencyProperty.Register(nameof(DocumentModels), typeof(ObservableCollection<DocumentViewModel>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DocumentGroupModelsProperty =
            DependencyProperty.Register(nameof(DocumentGroupModels), typeof(ObservableCollection<DocumentGroupViewModel>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedDocumentScopeItemsProperty =
            DependencyProperty.Register(nameof(SelectedDocumentScopeItems), typeof(List<SelectedScopeItem>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedDocumentGroupScopeItemsProperty =
            DependencyProperty.Register(nameof(SelectedDocumentGroupScopeItems), typeof(List<SelectedScopeItem>), typeof(SelectDocumentsViewModel),
               new PropertyMetadata(null));

        public static readonly DependencyProperty NumberOfDocumentsProperty =
            DependencyProperty.Register(nameof(NumberOfDocuments), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfSelectedDocumentsProperty =
            DependencyProperty.Register(nameof(NumberOfSelectedDocuments), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfDocumentGroupsProperty =
            DependencyProperty.Register(nameof(NumberOfDocumentGroups), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfSelectedDocumentGroupsProperty =
            DependencyProperty.Register(nameof(NumberOfSelectedDocumentGroups), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        /// <summary>
        /// The change callback derives SelectedScopeCount and HasItems whenever a new summary list
        /// is assigned.
        /// </summary>
        public static readonly DependencyProperty SelectedScopeItemsProperty =
            DependencyProperty.Register(nameof(SelectedScopeItems), typeof(List<SelectedScopeItem>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null, SelectedScopeItemsChanged));

        public static readonly DependencyProperty SelectedScopeCountProperty =
            DependencyProperty.Register(nameof(SelectedScopeCount), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        /// <summary>
        /// Default true until the first summary list is assigned.
        /// </summary>
        public static readonly DependencyProperty HasItemsProperty =
            DependencyProperty.Register(nameof(HasItems), typeof(bool), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(true));

        #endregion

        #region codes - dependency properties

        public static readonly DependencyProperty CodeModelsProperty =
            DependencyProperty.Register(nameof(CodeModels), typeof(ObservableCollection<TagViewModel>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CodeGroupModelsProperty =
            DependencyProperty.Register(nameof(CodeGroupModels), typeof(ObservableCollection<TagGroupViewModel>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedCodeScopeItemsProperty =
            DependencyProperty.Register(nameof(SelectedCodeScopeItems), typeof(List<SelectedScopeItem>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedCodeGroupScopeItemsProperty =
            DependencyProperty.Register(nameof(SelectedCodeGroupScopeItems), typeof(List<SelectedScopeItem>), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty NumberOfCodesProperty =
            DependencyProperty.Register(nameof(NumberOfCodes), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfSelectedCodesProperty =
            DependencyProperty.Register(nameof(NumberOfSelectedCodes), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfCodeGroupsProperty =
            DependencyProperty.Register(nameof(NumberOfCodeGroups), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        public static readonly DependencyProperty NumberOfSelectedCodeGroupsProperty =
            DependencyProperty.Register(nameof(NumberOfSelectedCodeGroups), typeof(int), typeof(SelectDocumentsViewModel),
                new PropertyMetadata(default(int)));

        #endregion

        public static readonly DependencyProperty HelpCommandProperty =
            DependencyProperty.Register(nameof(HelpCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty BackCommandProperty =
                DependencyProperty.Register(nameof(BackCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty StartCodingCommandProperty =
             DependencyProperty.Register(nameof(StartCodingCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty CancelCommandProperty =
        DependencyProperty.Register(nameof(CancelCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowDocumentsCommandProperty =
                DependencyProperty.Register(nameof(ShowDocumentsCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowCodesCommandProperty =
                DependencyProperty.Register(nameof(ShowCodesCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty KeyBindingRenameCommandProperty =
             DependencyProperty.Register(nameof(KeyBindingRenameCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty KeyBindingDeleteCommandProperty =
             DependencyProperty.Register(nameof(KeyBindingDeleteCommand), typeof(GenericCommand), typeof(SelectDocumentsViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Defaults in PropertyMetadata are shared by every instance, so an immutable empty array
        /// is used. It lets the rename and delete predicates call Count and Any before any binding
        /// writes.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentViewModelsProperty =
                DependencyProperty.Register(nameof(SelectedDocumentViewModels), typeof(IReadOnlyList<DocumentViewModel>), typeof(SelectDocumentsViewModel), new PropertyMetadata(Array.Empty<DocumentViewModel>()));

        /// <summary>
        /// Empty-array default for the document group row selection, shared by all instances.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentGroupsViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedDocumentGroupViewModels), typeof(IReadOnlyList<DocumentGroupViewModel>), typeof(SelectDocumentsViewModel), new PropertyMetadata(Array.Empty<DocumentGroupViewModel>()));

        /// <summary>
        /// Empty-array default for the code row selection, shared by all instances.
        /// </summary>
        public static readonly DependencyProperty SelectedCodeViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedCodeViewModels), typeof(IReadOnlyList<TagViewModel>), typeof(SelectDocumentsViewModel), new PropertyMetadata(Array.Empty<TagViewModel>()));

        /// <summary>
        /// Empty-array default for the code group row selection, shared by all instances.
        /// </summary>
        public static readonly DependencyProperty SelectedCodeGroupsViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedCodeGroupViewModels), typeof(IReadOnlyList<TagGroupViewModel>), typeof(SelectDocumentsViewModel), new PropertyMetadata(Array.Empty<TagGroupViewModel>()));

        #endregion
    }

    #endregion

}
