/*
 * Backs a wizard page where the user picks what a text retrieval runs over: either documents and
 * document groups, or codes (tags) and code groups, plus folders of the matching content type. At
 * construction it filters the project down to text-bearing entities and wraps them in view models
 * cached in hash sets. Global filter predicates derive the shown observable collections from those
 * caches, and folder-aware hierarchical views are built lazily on top. Check changes flow back
 * through the *Checked methods into Configuration and SelectedScopeViewModel, and they re-evaluate
 * the Continue button. Project collection changes are marshalled through Session.Dispatcher and
 * diff the caches. On Continue the checked entities are written to Configuration, text is gathered
 * per document or quotation inside a work unit, and the detected languages are stored before
 * control passes to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    #region Ctors and Private Fields

    /// <summary>
    /// Libraries to select scope for the search operation.
    /// </summary>
    public class ScopePageViewModel : BasePageViewModel, IItemWithHelp {
        #region Ctors and Private Fields
        //This flag is true while constructing and reconstructing all document and tag lists.
        private bool IsInSetup;

        //The wrapper around the document and tag scope lists allows them to hold folders and entities.
        //The wrappers allow to select whole folders and reset the selections
        //in the folders list when the selection in the entity list changes and vide versa.
        //The wrappers are stored here in separate fields to ensure that
        //they are not being garbage collected as long as this page view model exists.
        private FolderViewModelCache _documentFolderCache;
        /// <summary>
        /// Built lazily by the DocumentListView getter from DocumentModels plus the document
        /// folders. Every document list rebuild disposes it and sets it to null, so the next getter
        /// call makes a fresh one.
        /// </summary>
        private CompositeHierarchicalList<DocumentViewModel> _compositeDocumentList;

        /// <summary>
        /// Folder cache for the code side, populated with EntityType.Quotation folders. Its
        /// GetFolderModel is handed to every FolderAwareTagViewModel, and TagListView uses its
        /// folders.
        /// </summary>
        private FolderViewModelCache _folderCache;
        private CompositeHierarchicalList<TagViewModel> _compositeTagList;

        /// <summary>
        /// Set by HandleListViewMouseDown. It decides which of the four Selected*ViewModels lists
        /// the rename and delete key bindings act on. Until a list has been clicked it holds the
        /// enum's default value.
        /// </summary>
        private LastSelectedListType LastSelectedListType;

        //All document and tag view models, for documents and document groups also cached here.
        private HashSet<DocumentViewModel> AllDocumentViewModels;
        /// <summary>
        /// Filled at construction from every group in Session.Project.DocumentGroups. After a group
        /// collection change it is diffed against DetermineGroupsWithTextDocuments, so existing
        /// view models, and their IsChecked state, survive.
        /// </summary>
        private HashSet<DocumentGroupViewModel> AllDocumentGroupViewModels;
        /// <summary>
        /// Cache of code group view models, limited to groups that
        /// DetermineTagGroupsWithTextQuotations keeps. It is diffed in place on TagGroups
        /// collection changes.
        /// </summary>
        private HashSet<TagGroupViewModel> AllTagGroupViewModels;
        #endregion

        /// <summary>
        /// Create the instance of this page view model.
        /// </summary>
        /// <param name="wizard">The wizard that contains this page view model.</param>
        public ScopePageViewModel(RetrievalToolWizard wizard) : base(wizard) {
            // IsInSetup makes the Update*Worker methods skip their selection resync, which calls
            // SelectedScopeViewModel, Configuration and telemetry. During setup the selection
            // counts are instead taken straight from Configuration. The finally block clears the
            // flag even if building a list throws, so later updates resync normally.
            try {
                this.IsInSetup = true;

                this.CreateScopeLists();
            } finally {
                this.IsInSetup = false;
            }
        }

        /// <summary>
        /// IsDocumentScope is set first so the pane title matches the stored scope.
        /// EnableDisableContinueButton must run last because it reads DocumentModels, TagModels and
        /// both group collections, which stay null until both scopes have been created.
        /// </summary>
        private void CreateScopeLists() {
            this.IsDocumentScope = this.Configuration.IsDocumentScope;

            this.CreateDocumentScope();
            this.CreateTagScope();

            this.EnableDisableContinueButton();
        }

        #region Document and Tag Scopes

        /// <summary>
        /// Order matters here. The folder cache must be populated before CreateDocumentViewModels,
        /// which passes its GetFolderModel to each view model. DocumentFilterViewModel must exist
        /// before UpdateDocumentListViewModelsWorker reads its predicate. Events are registered
        /// only after every collection exists.
        /// </summary>
        private void CreateDocumentScope() {
            this._documentFolderCache = new FolderViewModelCache(this.Session);
            this._documentFolderCache.Populate(EntityType.Document);
            this._documentFolderCache.FoldersChanged += DocumentFolderCache_FoldersChanged;
            // Re-applies the check state of folders that Configuration already lists as selected,
            // so returning to this page shows previously chosen document folders as checked.
            this.CheckSelectedFolders(this._documentFolderCache, EntityType.Document);

            var docs = this.DetermineTextDocuments();
            this.AllDocumentViewModels = this.CreateDocumentViewModels(docs);
            this.AllDocumentGroupViewModels = this.CreateDocumentGroupViewModels(this.Session.Project.DocumentGroups);

            this.DocumentFilterViewModel = new FilterViewModel();

            // The filter holds a name search criterion labelled with the document search string.
            // The project's global document filter criteria are then added, each converted by
            // CreateDocumentCriterionFilterViewModel.
            var dFilter = new EntityViewModelNameCriterion(UiStrings.Global__Search_Documents.UiString());
            if (dFilter != null)
                this.DocumentFilterViewModel.Criteria.Add(dFilter);

            this.DocumentFilterViewModel.AddGlobalFilterCriteria(
                this.Session.Project.DocumentFilter,
                this.CreateDocumentCriterionFilterViewModel);

            this.UpdateDocumentListViewModelsWorker();
            this.UpdateDocumentGroupListViewModelsWorker();

            // The summary of selected items comes from Configuration, not from the view models,
            // ordered by document Number. For example, stored documents numbered 7, 2 and 5 appear
            // as 2, 5, 7.
            this.SelectedDocumentScopeItems = this.Configuration.SelectedDocuments.OrderBy(d => d.Number).Select(sd => new SelectedScopeItem(sd)).ToList();

            // DocumentModels already has the global filter applied, so this counts only the
            // documents that pass it, not every text document in AllDocumentViewModels.
            this.NumberOfDocuments = this.DocumentModels.Count;
            this.NumberOfSelectedDocuments = this.SelectedDocumentScopeItems.Count;

            this.NumberOfDocumentGroups = this.DocumentGroupModels.Count;
            this.NumberOfSelectedDocumentGroups = this.Configuration.SelectedDocumentGroups.Count;

            this.RegisterDocumentEvents();
        }

        /// <summary>
        /// Mirrors CreateDocumentScope for codes. Folders use EntityType.Quotation. Tags and tag
        /// groups are narrowed by the CommonCommands helpers to those with text quotations before
        /// view models are built, and the same setup order applies.
        /// </summary>
        private void CreateTagScope() {
            this._folderCache = new FolderViewModelCache(this.Session);
            this._folderCache.Populate(EntityType.Quotation);
            this._folderCache.FoldersChanged += TagFolderCache_FoldersChanged;
            this.CheckSelectedFolders(this._folderCache, EntityType.Quotation);

            var tags = this.Session.Project.Tags?.ToList();
            var filteredTags = CommonCommands.DetermineTagsWithTextQuotations(tags, false);
            this.AllTagViewModels = this.CreateTagViewModels(filteredTags);

            var tagGroups = this.Session.Project.TagGroups?.ToList();
            var filteredTagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(tagGroups, false);
            this.AllTagGroupViewModels = this.CreateTagGroupViewModels(filteredTagGroups);

            this.TagFilterViewModel = new FilterViewModel();

            var tFilter = new EntityViewModelNameCriterion(UiStrings.Global__Search_Codes.UiString());
            if (tFilter != null)
                this.TagFilterViewModel.Criteria.Add(tFilter);

            this.TagFilterViewModel.AddGlobalFilterCriteria(
                this.Session.Project.TagFilter,
                this.CreateTagCriterionFilterViewModel);

            this.UpdateTagListViewModelsWorker();
            this.UpdateTagGroupListViewModelsWorker();

            // Tags and tag groups are listed by Name, unlike documents, which use Number.
            this.SelectedTagScopeItems = this.Configuration.SelectedTags.OrderBy(d => d.Name).Select(sd => new SelectedScopeItem(sd)).ToList();
            this.SelectedTagGroupScopeItems = this.Configuration.SelectedTagGroups.OrderBy(d => d.Name).Select(sdg => new SelectedScopeItem(sdg)).ToList();

            this.NumberOfTags = this.TagModels.Count;
            this.NumberOfSelectedTags = this.SelectedTagScopeItems.Count;

            this.NumberOfTagGroups = this.TagGroupModels.Count;
            this.NumberOfSelectedTagGroups = this.SelectedTagGroupScopeItems.Count;

            this.RegisterTagEvents();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Rename and delete carry CanExecute callbacks that depend on LastSelectedListType and the
        /// current row selection. The scope switch commands can always run.
        /// </summary>
        protected override void CreateCommands() {
            base.CreateCommands();

            this.ShowDocumentsCommand = new GenericCommand(this.ShowDocumentsCommand_Execute);
            this.ShowCodesCommand = new GenericCommand(this.ShowCodesCommand_Execute);
            this.KeyBindingRenameCommand = new GenericCommand(this.KeyBindingRename_CanExecute, this.KeyBindingRename_Execute);
            this.KeyBindingDeleteCommand = new GenericCommand(this.KeyBindingDelete_CanExecute, this.KeyBindingDelete_Execute);
        }
        #endregion

        #region Observed Updates to Documents and Tags

        // Events are processed via the Dispatcher because these events could kick in
        // while the WorkUnit executes that migth update lists in this scope.
        // Allowing this could have the effect that the change of the collection would be processed while the collection changes
        // causing inconsistencies via reentrant iteration.
        // Running the event code while the work unit is executing could also change expectations in sequencing.

        private void RegisterDocumentEvents() {
            // These handlers rebuild the caches and lists whenever documents or groups are added
            // or removed in the project, or when the document filter reports a refresh.
            this.Session.Project.Documents.CollectionChanged += Documents_CollectionChanged;
            this.Session.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
            this.DocumentFilterViewModel.Refresh += DocumentFilterViewModel_Refresh;
        }

        private void RegisterTagEvents() {
            this.Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
            this.Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
            this.TagFilterViewModel.Refresh += TagFilterViewModel_Refresh;
        }

        /// <summary>
        /// The event arguments are discarded. The parameterless overload recomputes the whole
        /// document set from project state, so it does not matter which items changed.
        /// </summary>
        private void Documents_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.Documents_CollectionChanged();
            });
        }

        private void DocumentGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.DocumentGroups_CollectionChanged();
            });
        }

        private void Tags_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.Tags_CollectionChanged();
            });
        }

        private void TagGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.TagGroups_CollectionChanged();
            });
        }

        /// <summary>
        /// Pushes one document selection to every consumer: the selection summary, the counter,
        /// Configuration (whose list later decides IsChecked for newly created view models), the
        /// Continue button and telemetry.
        /// </summary>
        private void DocumentChecked(List<DocumentViewModel> selected) {

            this.SelectedScopeViewModel.DocumentsSelected(selected);
            this.NumberOfSelectedDocuments = selected.Count;

            // Configuration.SelectedDocuments is replaced, not merged. Any document absent from
            // the given list, for example one hidden by the filter, drops out of the stored
            // selection.
            this.Configuration.SelectedDocuments = selected.Select(m => m.Document).ToList();

            this.EnableDisableContinueButton();

            this.ReportMetric();
        }

        private void DocumentGroupChecked(List<DocumentGroupViewModel> selected) {

            this.SelectedScopeViewModel.DocumentGroupsSelected(selected);
            this.NumberOfSelectedDocumentGroups = selected.Count;

            this.Configuration.SelectedDocumentGroups = selected.Select(m => m.Group).ToList();

            this.EnableDisableContinueButton();

            this.ReportMetric();
        }

        /// <summary>
        /// Same steps as DocumentChecked for codes. Configuration.SelectedTags then feeds
        /// CreateTagViewModels when tags are re-added after a project change.
        /// </summary>
        private void TagChecked(List<TagViewModel> selected) {

            this.SelectedScopeViewModel.TagsSelected(selected);
            this.NumberOfSelectedTags = selected.Count;

            this.Configuration.SelectedTags = selected.Select(m => m.Tag).ToList();

            this.EnableDisableContinueButton();

            this.ReportMetric();
        }

        private void TagGroupChecked(List<TagGroupViewModel> selected) {
            this.SelectedScopeViewModel.TagGroupsSelected(selected);
            this.NumberOfSelectedTagGroups = selected.Count;
            
            this.Configuration.SelectedTagGroups = selected.Select(m => m.Group).ToList();
            
            this.EnableDisableContinueButton();

            this.ReportMetric();
        }

        /// <summary>
        /// Items from the hierarchical list mix folders and tags. Folders are stored first, because
        /// TagChecked ends in EnableDisableContinueButton, which reads
        /// Configuration.SelectedFolders to decide whether a folder alone enables Continue.
        /// </summary>
        internal void CheckedTagItemsChanged(List<IEntityViewModel> items) {

            // Do not update the list viewmodels, they are already updated since they created the items.

            this.UpdateFolderSelection(items.OfType<FolderViewModel>().ToList(), EntityType.Quotation);

            List<TagViewModel> selected = items.OfType<TagViewModel>().ToList();
            this.TagChecked(selected);
        }

        /// <summary>
        /// Folder items never reach the group list, so only TagGroupViewModel items are kept and
        /// any other item type is dropped by OfType.
        /// </summary>
        internal void CheckedTagGroupItemsChanged(List<IEntityViewModel> items) {

            // Do not update the list viewmodels, they are already updated since they created the items.
            // Currently, only entities can be selected in this list view.

            List<TagGroupViewModel> selected = items.OfType<TagGroupViewModel>().ToList();
            this.TagGroupChecked(selected);
        }

        internal void CheckedDocumentGroupItemsChanged(List<IEntityViewModel> items) {

            // Do not update the list viewmodels, they are already updated since they created the items.
            // Currently, only entities can be selected in this list view.

            List<DocumentGroupViewModel> selected = items.OfType<DocumentGroupViewModel>().ToList();
            this.DocumentGroupChecked(selected);
        }

        /// <summary>
        /// Same split as CheckedTagItemsChanged, with EntityType.Document, so only document folders
        /// are replaced in Configuration.SelectedFolders.
        /// </summary>
        internal void CheckedDocumentItemsChanged(List<IEntityViewModel> items) {

            // Do not update the list viewmodels, they are already updated since they created the items.

            this.UpdateFolderSelection(items.OfType<FolderViewModel>().ToList(), EntityType.Document);

            List<DocumentViewModel> selected = items.OfType<DocumentViewModel>().ToList();
            this.DocumentChecked(selected);
        }

        #endregion

        #region Observable Properties
        /// <summary>
        /// A filter manager that allows to select documents.
        /// </summary>
        public FilterViewModel DocumentFilterViewModel { get; private set; }

        /// <summary>
        /// A filter manager that allows to select codes.
        /// </summary>
        public FilterViewModel TagFilterViewModel { get; private set; }

        /// <summary>
        /// All cached tag view models.
        /// </summary>
        public HashSet<TagViewModel> AllTagViewModels { get; private set; }

        /// <summary>
        /// Short name of the search type.
        /// </summary>
        public UiString SearchTypeName {
            // Maps the chosen retrieval category to its display label. Any category not listed
            // falls back to the text search label.
            get {
                switch (this.Configuration.RetrievalCategory) {
                    case RetrievalCategory.PhrasalSearch:
                        return UiStrings.Global__Text_Search.UiString();
                    case RetrievalCategory.RegularExpression:
                        return UiStrings.Global__Regular_Expression_Search.UiString();
                    case RetrievalCategory.NamedEntityRecognition:
                        return UiStrings.PDFDocumentToolbarTemplates__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵.UiString();
                    case RetrievalCategory.SentimentAnalysis:
                        return UiStrings.PDFDocumentToolbarTemplates__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵.UiString();
                    default:
                        return UiStrings.Global__Text_Search.UiString();
                }
            }
        }


        /// <summary>
        /// Flag on whether to select the scope based on documents or on codes. 
        /// </summary>
        public bool IsDocumentScope {
            get => this._IsDocumentScope;
            // Every assignment re-runs all side effects, even when the value does not change: the
            // titles, the SelectedScopeViewModel scope (skipped while it is null),
            // Configuration.IsDocumentScope and the change notification.
            set {
                this._IsDocumentScope = value;
                if (value) {
                    this.TitleName = UiStrings.Global__Search_Documents.UiString();
                    this.TitleDescription = UiStrings.ScopePageView__Select_text_documents_and_document_groups_to_search.UiString();
                }
                else {
                    this.TitleName = UiStrings.Global__Search_Codes.UiString();
                    this.TitleDescription = UiStrings.ScopePageViewModel__Select_codes_and_code_groups_to_search.UiString();
                }

                this.SelectedScopeViewModel?.UpdateScope(value);

                this.Configuration.IsDocumentScope = value;
                this.OnPropertyChanged(nameof(this.IsDocumentScope));
            }
        }

        /// <summary>
        /// Title of the selection pane.
        /// </summary>
        public UiString TitleName {
            get => this._TitleName;
            set {
                this._TitleName = value;
                this.OnPropertyChanged(nameof(this.TitleName));
            }
        }

        /// <summary>
        /// Description within the selection pane.
        /// </summary>
        public UiString TitleDescription {
            get => this._TitleDescription;
            set {
                this._TitleDescription = value;
                this.OnPropertyChanged(nameof(this.TitleDescription));
            }
        }
        /// <summary>
        /// Backing fields for the plain notifying properties above. These are not dependency
        /// properties, so OnPropertyChanged is raised by hand in each setter.
        /// </summary>
        UiString _TitleName;
        UiString _TitleDescription;
        bool _IsDocumentScope;

        /// <summary>
        /// The view models of the text documents that are currently shown for selection.
        /// </summary>
        public static readonly DependencyProperty DocumentModelsProperty =
            DependencyProperty.Register("DocumentModels", typeof(ObservableCollection<DocumentViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        /// <summary>
        /// The list workers replace this collection wholesale on every rebuild rather than editing
        /// it. Bindings therefore see a new instance, and the cached DocumentListView is reset
        /// alongside.
        /// </summary>
        public ObservableCollection<DocumentViewModel> DocumentModels {
            get { return (ObservableCollection<DocumentViewModel>)GetValue(DocumentModelsProperty); }
            set { SetValue(DocumentModelsProperty, value); }
        }

        /// <summary>
        /// The view of the cache that wraps entities and folders for documents into a hierarchical list.
        /// </summary>
        private HierarchicalListCollectionView _documentListView;
        public HierarchicalListCollectionView DocumentListView {
            get {
                // Built only when no view is cached and DocumentModels exists. The folder lambda
                // is evaluated by the composite list at call time and yields an empty array when
                // no folder cache exists, so a missing cache shows entities without folders.
                if (this._documentListView == null && this.DocumentModels != null) {
                    this._compositeDocumentList?.Dispose();
                    this._compositeDocumentList = new CompositeHierarchicalList<DocumentViewModel>(this.DocumentModels, () => this._documentFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    this._documentListView = new HierarchicalListCollectionView(this._compositeDocumentList);
                }

                return this._documentListView;
            }
        }

        /// <summary>
        /// The view model that wraps all document groups available in the current project.
        /// </summary>
        public static readonly DependencyProperty DocumentGroupModelsProperty =
            DependencyProperty.Register("DocumentGroupModels", typeof(ObservableCollection<DocumentGroupViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public ObservableCollection<DocumentGroupViewModel> DocumentGroupModels {
            get { return (ObservableCollection<DocumentGroupViewModel>)GetValue(DocumentGroupModelsProperty); }
            set { SetValue(DocumentGroupModelsProperty, value); }
        }
         

        /// <summary>
        /// All selected document scope items, which should be full populated.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentScopeItemsProperty =
            DependencyProperty.Register("SelectedDocumentScopeItems", typeof(List<SelectedScopeItem>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Set at construction and in Reset from Configuration.SelectedDocuments. The live check
        /// state is held in the view models' IsChecked.
        /// </summary>
        public List<SelectedScopeItem> SelectedDocumentScopeItems {
            get { return (List<SelectedScopeItem>)GetValue(SelectedDocumentScopeItemsProperty); }
            set { SetValue(SelectedDocumentScopeItemsProperty, value); }
        }

        /// <summary>
        /// The number of document view models currently available.
        /// </summary>
        public static readonly DependencyProperty NumberOfDocumentsProperty =
            DependencyProperty.Register("NumberOfDocuments", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfDocuments {
            get { return (int)GetValue(NumberOfDocumentsProperty); }
            set { SetValue(NumberOfDocumentsProperty, value); }
        }

        /// <summary>
        /// The number of selected document view models currently available.
        /// </summary>
        public static readonly DependencyProperty NumberOfSelectedDocumentsProperty =
            DependencyProperty.Register("NumberOfSelectedDocuments", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfSelectedDocuments {
            get { return (int)GetValue(NumberOfSelectedDocumentsProperty); }
            set { SetValue(NumberOfSelectedDocumentsProperty, value); }
        }

        /// <summary>
        /// The number of document groups available in the current project.
        /// </summary>
        public static readonly DependencyProperty NumberOfDocumentGroupsProperty =
            DependencyProperty.Register("NumberOfDocumentGroups", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfDocumentGroups {
            get { return (int)GetValue(NumberOfDocumentGroupsProperty); }
            set { SetValue(NumberOfDocumentGroupsProperty, value); }
        }

        /// <summary>
        /// The number of document groups that are currently selected.
        /// </summary>
        public static readonly DependencyProperty NumberOfSelectedDocumentGroupsProperty =
            DependencyProperty.Register("NumberOfSelectedDocumentGroups", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfSelectedDocumentGroups {
            get { return (int)GetValue(NumberOfSelectedDocumentGroupsProperty); }
            set { SetValue(NumberOfSelectedDocumentGroupsProperty, value); }
        }

        /// <summary>
        /// The view model that wraps all tags available in the current project.
        /// </summary>
        public static readonly DependencyProperty TagModelsProperty =
            DependencyProperty.Register("TagModels", typeof(ObservableCollection<TagViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public ObservableCollection<TagViewModel> TagModels {
            get { return (ObservableCollection<TagViewModel>)GetValue(TagModelsProperty); }
            set { SetValue(TagModelsProperty, value); }
        }

        /// <summary>
        /// The view of the cache that wraps entities and folders for codes into a hierarchical list.
        /// </summary>
        private HierarchicalListCollectionView _tagListView;
        /// <summary>
        /// Lazy counterpart of DocumentListView for codes. It combines TagModels with the quotation
        /// folders of _folderCache, and UpdateTagListViewModelsWorker resets it after each rebuild.
        /// </summary>
        public HierarchicalListCollectionView TagListView {
            get {
                if (this._tagListView == null && this.TagModels != null) {
                    this._compositeTagList?.Dispose();
                    this._compositeTagList = new CompositeHierarchicalList<TagViewModel>(this.TagModels, () => this._folderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    this._tagListView = new HierarchicalListCollectionView(this._compositeTagList);
                }

                return this._tagListView;
            }
        }

        /// <summary>
        /// The view model that wraps all tag groups available in the current project.
        /// </summary>
        public static readonly DependencyProperty TagGroupModelsProperty =
            DependencyProperty.Register("TagGroupModels", typeof(ObservableCollection<TagGroupViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public ObservableCollection<TagGroupViewModel> TagGroupModels {
            get { return (ObservableCollection<TagGroupViewModel>)GetValue(TagGroupModelsProperty); }
            set { SetValue(TagGroupModelsProperty, value); }
        }

        /// <summary>
        /// All selected tag scope items, which should be full populated.
        /// </summary>
        public static readonly DependencyProperty SelectedTagScopeItemsProperty =
            DependencyProperty.Register("SelectedTagScopeItems", typeof(List<SelectedScopeItem>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public List<SelectedScopeItem> SelectedTagScopeItems {
            get { return (List<SelectedScopeItem>)GetValue(SelectedTagScopeItemsProperty); }
            set { SetValue(SelectedTagScopeItemsProperty, value); }
        }

        /// <summary>
        /// All selected tag group scope items, which should be full populated.
        /// </summary>
        public static readonly DependencyProperty SelectedTagGroupScopeItemsProperty =
            DependencyProperty.Register("SelectedTagGroupScopeItems", typeof(List<SelectedScopeItem>), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public List<SelectedScopeItem> SelectedTagGroupScopeItems
        {
            get { return (List<SelectedScopeItem>)GetValue(SelectedTagGroupScopeItemsProperty); }
            set { SetValue(SelectedTagGroupScopeItemsProperty, value); }
        }

        /// <summary>
        /// The number of tag view models available in the current project.
        /// </summary>
        public static readonly DependencyProperty NumberOfTagsProperty =
            DependencyProperty.Register("NumberOfTags", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfTags {
            get { return (int)GetValue(NumberOfTagsProperty); }
            set { SetValue(NumberOfTagsProperty, value); }
        }

        /// <summary>
        /// The number of tag view models that are currently selected.
        /// </summary>
        public static readonly DependencyProperty NumberOfSelectedTagsProperty =
            DependencyProperty.Register("NumberOfSelectedTags", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfSelectedTags {
            get { return (int)GetValue(NumberOfSelectedTagsProperty); }
            set { SetValue(NumberOfSelectedTagsProperty, value); }
        }

        /// <summary>
        /// The number of tag group view models available.
        /// </summary>
        public static readonly DependencyProperty NumberOfTagGroupsProperty =
            DependencyProperty.Register("NumberOfTagGroups", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfTagGroups {
            get { return (int)GetValue(NumberOfTagGroupsProperty); }
            set { SetValue(NumberOfTagGroupsProperty, value); }
        }

        /// <summary>
        /// The number of tag group view models that are currently selected.
        /// </summary>
        public static readonly DependencyProperty NumberOfSelectedTagGroupsProperty =
            DependencyProperty.Register("NumberOfSelectedTagGroups", typeof(int), typeof(ScopePageViewModel), new PropertyMetadata(0));
        public int NumberOfSelectedTagGroups {
            get { return (int)GetValue(NumberOfSelectedTagGroupsProperty); }
            set { SetValue(NumberOfSelectedTagGroupsProperty, value); }
        }
        #endregion

        #region Commands

        public static readonly DependencyProperty ShowDocumentsCommandProperty =
            DependencyProperty.Register("ShowDocumentsCommand", typeof(GenericCommand), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public GenericCommand ShowDocumentsCommand {
            get { return (GenericCommand)GetValue(ShowDocumentsCommandProperty); }
            set { SetValue(ShowDocumentsCommandProperty, value); }
        }
        /// <summary>
        /// Switching through the property setter also persists the scope in Configuration and
        /// updates the titles and the selection summary.
        /// </summary>
        private void ShowDocumentsCommand_Execute() {
            this.IsDocumentScope = true;
        }

        public static readonly DependencyProperty ShowCodesCommandProperty =
            DependencyProperty.Register("ShowCodesCommand", typeof(GenericCommand), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public GenericCommand ShowCodesCommand {
            get { return (GenericCommand)GetValue(ShowCodesCommandProperty); }
            set { SetValue(ShowCodesCommandProperty, value); }
        }
        private void ShowCodesCommand_Execute() {
            this.IsDocumentScope = false;
        }

        public static readonly DependencyProperty KeyBindingRenameCommandProperty =
            DependencyProperty.Register("KeyBindingRenameCommand", typeof(GenericCommand), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public GenericCommand KeyBindingRenameCommand {
            get { return (GenericCommand)GetValue(KeyBindingRenameCommandProperty); }
            set { SetValue(KeyBindingRenameCommandProperty, value); }
        }
        /// <summary>
        /// Rename needs exactly one selected row in the list clicked last. For example, two
        /// selected documents with Document as the last list gives false, even if exactly one tag
        /// is still selected in the tag list.
        /// </summary>
        private bool KeyBindingRename_CanExecute() {
            switch (this.LastSelectedListType) {
                case LastSelectedListType.Document:
                    return this.SelectedDocumentViewModels.Count == 1;
                case LastSelectedListType.DocumentGroup:
                    return this.SelectedDocumentGroupViewModels.Count == 1;
                case LastSelectedListType.Tag:
                    return this.SelectedTagViewModels.Count == 1;
                case LastSelectedListType.TagGroup:
                    return this.SelectedTagsGroupViewModels.Count == 1;
                default:
                    return false;
            }
        }

        public static readonly DependencyProperty KeyBindingDeleteCommandProperty =
            DependencyProperty.Register("KeyBindingDeleteCommand", typeof(GenericCommand), typeof(ScopePageViewModel), new PropertyMetadata(null));
        public GenericCommand KeyBindingDeleteCommand {
            get { return (GenericCommand)GetValue(KeyBindingDeleteCommandProperty); }
            set { SetValue(KeyBindingDeleteCommandProperty, value); }
        }
        /// <summary>
        /// Delete needs at least one selected row in the list clicked last. Selections left over in
        /// the other lists are ignored.
        /// </summary>
        private bool KeyBindingDelete_CanExecute() {
            switch (this.LastSelectedListType) {
                case LastSelectedListType.Document:
                    return this.SelectedDocumentViewModels.Any();
                case LastSelectedListType.DocumentGroup:
                    return this.SelectedDocumentGroupViewModels.Any();
                case LastSelectedListType.Tag:
                    return this.SelectedTagViewModels.Any();
                case LastSelectedListType.TagGroup:
                    return this.SelectedTagsGroupViewModels.Any();
                default:
                    return false;
            }
        }

        /// <summary>
        /// The key binding may fire without the command system checking CanExecute first, so the
        /// check is repeated. The entity is then taken from the same list the check used.
        /// </summary>
        private void KeyBindingRename_Execute() {
            if (this.KeyBindingRename_CanExecute()) {
                var singleEntity = this.GetSingleSelectedEntity();
                if (singleEntity != null) {
                    CommonCommands.RenameEntity(this.Session, this.Service, singleEntity);
                }
            }
        }

        /// <summary>
        /// Entities are collected from the last clicked list only. The empty check avoids calling
        /// DeleteEntities with nothing to delete.
        /// </summary>
        private void KeyBindingDelete_Execute() {
            if (this.KeyBindingDelete_CanExecute()) {
                var entities = this.GetSelectedEntities();
                if (entities.Any()) {
                    CommonCommands.DeleteEntities(this.Session, this.Service, entities);
                }
            }
        }

        #endregion

        #region Instrumentation of SelectedRowViewModels
        /// <summary>
        /// The default is an empty array, not null, so Count and Any in the CanExecute methods work
        /// before the view binds a selection.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentViewModelsProperty =
            DependencyProperty.Register("SelectedDocumentViewModels", typeof(IReadOnlyList<DocumentViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(Array.Empty<DocumentViewModel>()));
        public IReadOnlyList<DocumentViewModel> SelectedDocumentViewModels {
            get { return (IReadOnlyList<DocumentViewModel>)GetValue(SelectedDocumentViewModelsProperty); }
            set { SetValue(SelectedDocumentViewModelsProperty, value); }
        }

        public static readonly DependencyProperty SelectedDocumentGroupsViewModelsProperty =
            DependencyProperty.Register("SelectedDocumentGroupViewModels", typeof(IReadOnlyList<DocumentGroupViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(Array.Empty<DocumentGroupViewModel>()));
        public IReadOnlyList<DocumentGroupViewModel> SelectedDocumentGroupViewModels {
            get { return (IReadOnlyList<DocumentGroupViewModel>)GetValue(SelectedDocumentGroupsViewModelsProperty); }
            set { SetValue(SelectedDocumentGroupsViewModelsProperty, value); }
        }

        public static readonly DependencyProperty SelectedTagViewModelsProperty =
            DependencyProperty.Register("SelectedTagViewModels", typeof(IReadOnlyList<TagViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(Array.Empty<TagViewModel>()));
        public IReadOnlyList<TagViewModel> SelectedTagViewModels {
            get { return (IReadOnlyList<TagViewModel>)GetValue(SelectedTagViewModelsProperty); }
            set { SetValue(SelectedTagViewModelsProperty, value); }
        }

        public static readonly DependencyProperty SelectedTagsGroupViewModelsProperty =
            DependencyProperty.Register("SelectedTagsGroupViewModels", typeof(IReadOnlyList<TagGroupViewModel>), typeof(ScopePageViewModel), new PropertyMetadata(Array.Empty<TagGroupViewModel>()));
        public IReadOnlyList<TagGroupViewModel> SelectedTagsGroupViewModels {
            get { return (IReadOnlyList<TagGroupViewModel>)GetValue(SelectedTagsGroupViewModelsProperty); }
            set { SetValue(SelectedTagsGroupViewModelsProperty, value); }
        }

        // Track from where last key-selection was done. A selected item in TagsList could still remain selected
        // even if use focus is already on DocumentsList
        public void HandleListViewMouseDown(string listName) {

            // Names other than the four shown leave LastSelectedListType unchanged, so key
            // commands keep targeting the previously clicked list.
            switch (listName) {
                case "DocumentList" :
                    this.LastSelectedListType = LastSelectedListType.Document;
                    break;
                case "DocumentGroupList":
                    this.LastSelectedListType = LastSelectedListType.DocumentGroup;
                    break;
                case "TagList":
                    this.LastSelectedListType = LastSelectedListType.Tag;
                    break;
                case "TagGroupList":
                    this.LastSelectedListType = LastSelectedListType.TagGroup;
                    break;
            }
        }

        /// <summary>
        /// Returns the first selected entity of the last clicked list, or null when that list has
        /// no selection or no list has been clicked.
        /// </summary>
        private Entity GetSingleSelectedEntity() {
            switch (this.LastSelectedListType) {
                case LastSelectedListType.Document:
                    return this.SelectedDocumentViewModels.FirstOrDefault()?.Document;
                case LastSelectedListType.DocumentGroup:
                    return this.SelectedDocumentGroupViewModels.FirstOrDefault()?.Group;
                case LastSelectedListType.Tag:
                    return this.SelectedTagViewModels.FirstOrDefault()?.Tag;
                case LastSelectedListType.TagGroup:
                    return this.SelectedTagsGroupViewModels.FirstOrDefault()?.Group;
            }

            return null;
        }

        /// <summary>
        /// Maps each selected view model of the last clicked list to its entity. The result is
        /// empty for the default case or an empty selection.
        /// </summary>
        private List<Entity> GetSelectedEntities() {
            List<Entity> selectedEntities = new List<Entity>();

            switch (this.LastSelectedListType) {
                case LastSelectedListType.Document:
                    selectedEntities.AddRange(this.SelectedDocumentViewModels.Select(vm => vm.Document));
                    break;
                case LastSelectedListType.DocumentGroup:
                    selectedEntities.AddRange(this.SelectedDocumentGroupViewModels.Select(vm => vm.Group));
                    break;
                case LastSelectedListType.Tag:
                    selectedEntities.AddRange(this.SelectedTagViewModels.Select(vm => vm.Tag));
                    break;
                case LastSelectedListType.TagGroup:
                    selectedEntities.AddRange(this.SelectedTagsGroupViewModels.Select(vm => vm.Group));
                    break;
                default:
                    break;
            }

            return selectedEntities;
        }
        #endregion

        #region Pages
        #region Navigation
        /// <summary>
        /// The next page depends on the retrieval category. Any category not listed yields
        /// PageKey.None.
        /// </summary>
        public override PageKey KeyForNextPage {
            get {
                var key = PageKey.None;
                switch (this.Configuration.RetrievalCategory) {
                    case RetrievalCategory.PhrasalSearch:
                        key = PageKey.RetrievalPhrase;
                        break;
                    case RetrievalCategory.RegularExpression:
                        key = PageKey.RetrievalRegex;
                        break;
                    case RetrievalCategory.NamedEntityRecognition:
                        key = PageKey.RetrievalEnity;
                        break;
                    case RetrievalCategory.SentimentAnalysis:
                        key = PageKey.RetrievalSentiment;
                        break;
                }

                return key;
            }
        }

        public override PageKey KeyForPreviousPage {
            get {
                return PageKey.Start;
            }
        }

        /// <summary>
        /// Reloads the selection summaries and the document group counter from Configuration, using
        /// the same ordering as construction: documents by Number, tags and tag groups by Name.
        /// </summary>
        public override void Reset() {
            this.NumberOfSelectedDocumentGroups = this.Configuration.SelectedDocumentGroups.Count;
            this.SelectedDocumentScopeItems = this.Configuration.SelectedDocuments.OrderBy(d => d.Number).Select(sd => new SelectedScopeItem(sd)).ToList();
            this.SelectedTagScopeItems = this.Configuration.SelectedTags.OrderBy(d => d.Name).Select(sd => new SelectedScopeItem(sd)).ToList();
            this.SelectedTagGroupScopeItems = this.Configuration.SelectedTagGroups.OrderBy(d => d.Name).Select(sdg => new SelectedScopeItem(sdg)).ToList(); ;
        }

        /// <summary>
        /// Only checked view models in the currently shown, filtered collections are passed on. A
        /// checked document hidden by the active global filter is not included.
        /// </summary>
        protected override void Continue_Execute() {
            if (this.IsDocumentScope) {
                this.Configuration.CreateDocumentLists(
                    this.DocumentModels.Where(m => m.IsChecked).Select(m => m.Document).ToList(),
                    this.DocumentGroupModels.Where(m => m.IsChecked).Select(m => m.Group).ToList()
                );
            }
            else {
                this.Configuration.CreateTagLists(
                    this.TagModels.Where(m => m.IsChecked).Select(m => m.Tag).ToList(),
                    this.TagGroupModels.Where(m => m.IsChecked).Select(m => m.Group).ToList()
                );
            }

            ((IBasicUiService)this.Service).ExecuteWorkTransactionless(false, UiStrings.ScopePageViewModel__Determine_Languages_for_Machine_Learning.UiString(), wu => {
                // The work unit reads the query lists from Configuration, so the Create*Lists
                // calls above must run first. It returns Commit once the languages are stored.
                var contents = this.IsDocumentScope ? this.GetDocumentsTextContent() : this.GetTagsTextContent();
                this.DetermineLanguages(contents);
                return WorkUnit.WorkOutcome.Commit;
            });

            this.Wizard.BringToTop();

            base.Continue_Execute();
        }
        #endregion
        #endregion

        #region Update Document Scope
        /// <summary>
        /// Also reached when the document folder cache reports a change. It diffs the cache,
        /// rebuilds the filtered list and refreshes the count.
        /// </summary>
        private void Documents_CollectionChanged() {
            this.UpdateAllDocumentViewModelsWorker();
            this.UpdateDocumentListViewModelsWorker();
            this.NumberOfDocuments = this.DocumentModels.Count;
        }

        private void DocumentGroups_CollectionChanged() {
            // Only the difference is applied. For example, old groups {A, B} and new groups {B, C}
            // remove A's view model and add one for C, while B keeps its existing view model and
            // IsChecked state.
            var newGroups = this.DetermineGroupsWithTextDocuments();

            var oldGroups = this.AllDocumentGroupViewModels.Select(m => m.Group);

            var remove = oldGroups.Except(newGroups);
            var add = newGroups.Except(oldGroups);

            this.AllDocumentGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));
            this.AllDocumentGroupViewModels.UnionWith(this.CreateDocumentGroupViewModels(add));

            this.UpdateDocumentGroupListViewModelsWorker();
        }

        /// <summary>
        /// Each new view model starts checked when its document is in
        /// Configuration.SelectedDocuments, so selections survive view models being recreated after
        /// project changes.
        /// </summary>
        private HashSet<DocumentViewModel> CreateDocumentViewModels(IEnumerable<Document> docs) {
            return new HashSet<DocumentViewModel>(docs.Select(t =>
                new FolderAwareDocumentViewModel(this.Session, t, this._documentFolderCache.GetFolderModel, false)
                {
                    IsChecked = this.Configuration.SelectedDocuments.Contains(t)
                }));
        }

        /// <summary>
        /// A null predicate means no global document filter applies, so every cached view model is
        /// shown. The order follows the hash set's enumeration.
        /// </summary>
        private void UpdateDocumentListViewModelsWorker() {
            var docFilter = this.DocumentFilterViewModel.GetGloableFilterPredicateForType(typeof(DocumentViewModel));
            if (docFilter == null) {
                this.DocumentModels = new ObservableCollection<DocumentViewModel>(this.AllDocumentViewModels);
            }
            else {
                this.DocumentModels = new ObservableCollection<DocumentViewModel>(
                    this.AllDocumentViewModels.Where(each => docFilter(each)
                ));
            }

            // The old composite list is disposed and the cached view dropped. The raised
            // notification makes bindings call DocumentListView again, which builds a view over
            // the new DocumentModels.
            this._compositeDocumentList?.Dispose();
            this._compositeDocumentList = null;
            this._documentListView = null;
            this.OnPropertyChanged(nameof(this.DocumentListView));

            // Outside setup the selection is recomputed from visible checked items only. For
            // example, three checked documents with one hidden by the filter leave two in
            // Configuration.SelectedDocuments.
            if (!this.IsInSetup) {
                // not in setup, so selection mus trestored
                var selected = this.DocumentModels.Where(vm => vm.IsChecked).ToList();
                this.DocumentChecked(selected);
            }
        }

        /// <summary>
        /// Diffs the cached document view models against the current text documents. View models of
        /// unchanged documents are kept, so their check state is preserved.
        /// </summary>
        private void UpdateAllDocumentViewModelsWorker() {
            var newDocs = this.DetermineTextDocuments();

            var oldDocs = this.AllDocumentViewModels.Select(m => m.Document);

            var remove = oldDocs.Except(newDocs);
            var add = newDocs.Except(oldDocs);

            this.AllDocumentViewModels.RemoveWhere(each => remove.Contains(each.Document));
            this.AllDocumentViewModels.UnionWith(this.CreateDocumentViewModels(add));
        }


        /// <summary>
        /// New group view models take IsChecked from Configuration.SelectedDocumentGroups, just as
        /// document view models do.
        /// </summary>
        private HashSet<DocumentGroupViewModel> CreateDocumentGroupViewModels(IEnumerable<DocumentGroup> groups) {
            return new HashSet<DocumentGroupViewModel>(groups.Select(t =>
                new DocumentGroupViewModel(t)
                {
                    IsChecked = this.Configuration.SelectedDocumentGroups.Contains(t)
                }));
        }

        /// <summary>
        /// The group list has no filter applied, so it always mirrors the whole group cache.
        /// </summary>
        private void UpdateDocumentGroupListViewModelsWorker() {
            this.DocumentGroupModels = new ObservableCollection<DocumentGroupViewModel>(this.AllDocumentGroupViewModels);

            if (!this.IsInSetup) {
                // not in setup, so selection must be restored
                var selected = this.DocumentGroupModels.Where(vm => vm.IsChecked).ToList();
                this.DocumentGroupChecked(selected);
            }
        }

        #endregion Update Document Scope


        #region Update Tag Scope
        /// <summary>
        /// After the tag list is rebuilt, the checked tags of the new list are reported again, so
        /// the selection reflects tags that were removed from the project.
        /// </summary>
        private void Tags_CollectionChanged() {
            this.UpdateAllTagViewModelsWorker();
            this.UpdateTagListViewModelsWorker();
            this.NumberOfTags = this.TagModels.Count;

            var selected = this.TagModels.Where(vm => vm.IsChecked).ToList();
            this.TagChecked(selected);
        }

        /// <summary>
        /// Same diff as for document groups. Existing code group view models are kept, and only
        /// added groups get new ones, seeded from Configuration.SelectedTagGroups.
        /// </summary>
        private void TagGroups_CollectionChanged() {
            var tagGroups = this.Session.Project.TagGroups?.ToList();
            var newGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(tagGroups, false);

            var oldGroups = this.AllTagGroupViewModels.Select(m => m.Group);

            var remove = oldGroups.Except(newGroups);
            var add = newGroups.Except(oldGroups);

            this.AllTagGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));
            this.AllTagGroupViewModels.UnionWith(this.CreateTagGroupViewModels(add));

            this.UpdateTagGroupListViewModelsWorker();
        }

        /// <summary>
        /// Any change in the document folder cache triggers the full document refresh, so
        /// folder-aware view models and the hierarchical view are rebuilt.
        /// </summary>
        private void DocumentFolderCache_FoldersChanged(object sender, EventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.Documents_CollectionChanged();
            });
        }

        private void TagFolderCache_FoldersChanged(object sender, EventArgs e) {
            this.Session.Dispatcher.Invoke(() => {
                this.Tags_CollectionChanged();
            });
        }

        /// <summary>
        /// Replaces only the folders of this content type and keeps the others. For example, stored
        /// [document folder D1, quotation folder Q1] with D2 checked in the document list becomes
        /// [D2, Q1].
        /// </summary>
        private void UpdateFolderSelection(List<FolderViewModel> checkedFolders, EntityType contentType) {
            // reset the selected folders for the current content type
            var normalizedCheckedFolders = checkedFolders.Select(f => f.Folder).ToList();
            // A null SelectedFolders is treated as holding no folders of the other type.
            var otherFolders = this.Configuration.SelectedFolders?.Where(f => f.ContentType != contentType).ToList();
            if (otherFolders == null)
                otherFolders = new List<Folder>();
            this.Configuration.SelectedFolders = normalizedCheckedFolders.Concat(otherFolders).ToList();

            // update the scope selection
            this.SelectedScopeViewModel.UpdateSelectedFolders(this.Configuration.SelectedFolders);
        }

        /// <summary>
        /// Does nothing when no folders are stored. Stored folders the cache cannot resolve return
        /// null from GetFolderModel and are skipped.
        /// </summary>
        private void CheckSelectedFolders(FolderViewModelCache cache, EntityType contentType) {
            if (this.Configuration.SelectedFolders == null)
                return;

            foreach (var f in this.Configuration.SelectedFolders) {
                if (f.ContentType == contentType) {
                    var folderModel = cache.GetFolderModel(f);
                    folderModel?.SetChecked(true);
                }
            }
        }

        /// <summary>
        /// Sends one telemetry event for the active scope, and only when one of its two change
        /// flags is set. Each flag is sent as a True or False string.
        /// </summary>
        private void ReportMetric()
        {
            if (this.IsDocumentScope)
            {
                if (this.DocumentGroupsChanged || this.DocumentsChanged)
                {
                    string docValue = this.DocumentsChanged ? "True".NlsNeutral() : "False".NlsNeutral();
                    string docGroupValue = this.DocumentGroupsChanged ? "True".NlsNeutral() : "False".NlsNeutral();
                    ITelemetry.TrackEvent("Retrieval Tool - Change Scope", ("Documents".NlsNeutral(), docValue), ("Document Groups".NlsNeutral(), docGroupValue));
                }
            }
            else
            {
                if (this.TagGroupsChanged || this.TagsChanged)
                {
                    string tagValue = this.TagsChanged ? "True".NlsNeutral() : "False".NlsNeutral();
                    string tagGroupValue = this.TagGroupsChanged ? "True".NlsNeutral() : "False".NlsNeutral();
                    ITelemetry.TrackEvent("Retrieval Tool - Change Scope", ("Code".NlsNeutral(), tagValue), ("Code Groups".NlsNeutral(), tagGroupValue));
                }
            }
        }

        /// <summary>
        /// Change flags read by ReportMetric. Only the pair matching the current scope is
        /// consulted.
        /// </summary>
        private bool DocumentsChanged;
        private bool DocumentGroupsChanged;

        private bool TagsChanged;
        private bool TagGroupsChanged;
        #endregion Update Tag Scope

        /// <summary>
        /// Do not include any document group that does not contain a text document (transitively all documents inside).
        /// </summary>
        private List<DocumentGroup> DetermineGroupsWithTextDocuments() {
            // Each group is tested over AllEntities, so a document anywhere inside counts. A group
            // whose documents all have other media types is left out, and the result is sorted by
            // Name.
            List<DocumentGroup> result = new List<DocumentGroup>();

            foreach(DocumentGroup documentGroup in this.Session.Project.DocumentGroups) {
                if (documentGroup.AllEntities.Any(e =>
                    e is Document document
                    && this.IsTextOrPDFDocument(document)
                    )) {
                    result.Add(documentGroup);
                }
            }

            return result.OrderBy(g => g.Name).ToList();
        }

        /// <summary>
        /// Create a traversable list of all text documents.
        /// </summary>
        /// <returns></returns>
        private List<Document> DetermineTextDocuments() {
            // The project documents are copied first, then narrowed to Text, PDF and Survey media,
            // then ordered by Number.
            var docs = this.Session.Project.Documents.ToList();
            var textDocuments = docs.Where(d => this.IsTextOrPDFDocument(d));

            return textDocuments.OrderBy(d => d.Number).ToList();
        }

        // For the document scope, we show Text, PDF and Survey Documents
        private bool IsTextOrPDFDocument(Document document) {
            // A null document or a document without a medium is excluded. Survey media count as
            // well, despite the method's name.
            if (document == null) { return false; }

            Medium medium = document.Medium;
            if (medium == null) { return false; }

            return medium.MediaType == MediaContentType.Text ||
                medium.MediaType == MediaContentType.PDF ||
                medium.MediaType == MediaContentType.Surveys; 
        }

        #region Updates To Code Scope
        /// <summary>
        /// Tag view models take IsChecked from Configuration.SelectedTags and resolve folders
        /// through the quotation folder cache.
        /// </summary>
        private HashSet<TagViewModel> CreateTagViewModels(IEnumerable<Tag> tag) {
            return new HashSet<TagViewModel>(tag.Select(t =>
                new FolderAwareTagViewModel(this.Session, t, this._folderCache.GetFolderModel, true)
                {
                    IsChecked = this.Configuration.SelectedTags.Contains(t)
                }));
        }
        /// <summary>
        /// Same rebuild as the document worker: optional global predicate, reset of the composite
        /// list and view, then a selection resync outside setup.
        /// </summary>
        private void UpdateTagListViewModelsWorker() {

            // Use the tag filter to prefilter this list
            Predicate<TagViewModel> tagFilter = this.TagFilterViewModel.GetGloableFilterPredicateForType(typeof(TagViewModel));
            if (tagFilter == null) {
                this.TagModels = new ObservableCollection<TagViewModel>(this.AllTagViewModels);
            } else {
                this.TagModels = new ObservableCollection<TagViewModel>(
                    this.AllTagViewModels.Where(each => tagFilter(each)
                ));
            }

            this._compositeTagList?.Dispose();
            this._compositeTagList = null;
            this._tagListView = null;
            this.OnPropertyChanged(nameof(this.TagListView));

            if (!this.IsInSetup) {
                // not in setup, so selection must be restored
                var selected = this.TagModels.Where(vm => vm.IsChecked).ToList();
                this.TagChecked(selected);
            }
        }

        /// <summary>
        /// Recomputes the tags with text quotations and applies only the difference to
        /// AllTagViewModels, keeping existing view models and their check state.
        /// </summary>
        private void UpdateAllTagViewModelsWorker() {
            var tags = this.Session.Project.Tags?.ToList();
            var newTags = CommonCommands.DetermineTagsWithTextQuotations(tags, false);
            
            var oldTags = this.AllTagViewModels.Select(m => m.Tag);

            var remove = oldTags.Except(newTags);
            var add = newTags.Except(oldTags);

            this.AllTagViewModels.RemoveWhere(each => remove.Contains(each.Tag));
            this.AllTagViewModels.UnionWith(this.CreateTagViewModels(add));
        }

        private HashSet<TagGroupViewModel> CreateTagGroupViewModels(IEnumerable<TagGroup> groups) {
            return new HashSet<TagGroupViewModel>(groups.Select(t =>
                new TagGroupViewModel(t)
                {
                    IsChecked = this.Configuration.SelectedTagGroups.Contains(t)
                }));
        }
        /// <summary>
        /// No filter applies to code groups. Outside setup the checked groups are reported again
        /// through TagGroupChecked.
        /// </summary>
        private void UpdateTagGroupListViewModelsWorker() {
            this.TagGroupModels = new ObservableCollection<TagGroupViewModel>(this.AllTagGroupViewModels);

            if (!this.IsInSetup) {
                // not in setup, so selection must be restored
                var selected = this.TagGroupModels.Where(vm => vm.IsChecked).ToList();
                this.TagGroupChecked(selected);
            }
        }

        #endregion

        /// <summary>
        /// Continue is enabled by any checked entity or group in the active scope, or by a stored
        /// folder of the matching content type. For example, in code scope with nothing checked but
        /// one Quotation folder selected, Continue is enabled.
        /// </summary>
        private void EnableDisableContinueButton() {
            bool hasSelection = this.IsDocumentScope 
                ? this.DocumentModels.Where(m => m.IsChecked).Any()
                : this.TagModels.Where(m => m.IsChecked).Any();

            hasSelection = hasSelection || (
                this.IsDocumentScope 
                    ? this.DocumentGroupModels.Where(m => m.IsChecked).Any()
                    : this.TagGroupModels.Where(m => m.IsChecked).Any());

            // If scope selection in the tree                
            EntityType scopeContentType = this.IsDocumentScope ? EntityType.Document : EntityType.Quotation;
            hasSelection = hasSelection || (this.Configuration.SelectedFolders?.Any(f => f.ContentType == scopeContentType) ?? false);

            this.CanNavigateToNextPage = hasSelection;
        }
        #region Retrieve Content
        /// <summary>
        /// Retreive the content of all selected peices of evidence and store it in the configuration information.
        /// </summary>
        /// <returns>List of all content</returns>
        private List<string> GetDocumentsTextContent() {
            // ContentList is recreated, so content from an earlier pass does not remain. Only
            // non-empty texts are stored, keyed by document Id, and the same texts are returned
            // for language detection.
            this.Configuration.ContentList = new Dictionary<Guid, string>();
            var contents = new List<string>();

            // Add details - we have to get the contents of each document anyway
            foreach (var document in this.Configuration.DocumentsForQuery) {
                // Only the first segment returned by the text enumeration is used as the
                // document's content.
                if (document.IsTextDocument) {
                    var textEnumerationParameters = new TextEnumerationService.Parameters
                    {
                        Medium = document.Medium,
                        EnumerationType = TextEnumerationType.EstimatedRegexTraverser
                    };
                    var serResult = TextEnumerationService.Execute(this.Session, textEnumerationParameters);
                    var textSegment = serResult.Result.FirstOrDefault();
                    if (textSegment != null) {
                        string content = textSegment.Text;
                        if (!string.IsNullOrEmpty(content)) {
                            this.Configuration.AddContent(document.Id, content);
                            contents.Add(content);
                        }
                    }
                } else if (document.IsPDFDocument) {
                    // The PDF model is loaded within the ambient work unit and cached in
                    // Configuration by document, even when its text turns out empty.
                    var pdfModel = new LoadPDFDocumentModelAction(new MediaAccessor(this.Session, document.Medium), this.Session).Execute(WorkUnit.FromAmbientTransaction());
                    this.Configuration.CachedPDFModels[document] = pdfModel;

                    // Page texts are concatenated with no separator between pages.
                    StringWriter output = new StringWriter();
                    foreach (PdfModelPage page in pdfModel.Pages) {
                        output.Write(page.GetText(true));
                    }
                    string content = output.ToString();

                    if (!string.IsNullOrEmpty(content)) {
                        this.Configuration.AddContent(document.Id, content);
                        contents.Add(content);
                    }
                } else if (document.IsSurveyDocument) {
                    // Survey texts are cached and stored only when the provider returns a
                    // non-empty text.
                    SurveyAnalysisText sat = SurveyAnalysisTextProvider.ForMedium(this.Session, document.Medium, SurveyAnalysisTextOptions.ForAnalysis);
                    if (sat != null && !String.IsNullOrEmpty(sat.Text)) {
                        this.Configuration.CachedSurveyTexts[document] = sat;
                        this.Configuration.AddContent(document.Id, sat.Text);
                        contents.Add(sat.Text);
                    }
                }
            }

            return contents;
        }

        /// <summary>
        /// Retrieves the content of tags and stores it in the configuration information.
        /// </summary>
        /// <returns>List of all content</returns>
        private List<string> GetTagsTextContent() {
            // Each text quotation of each tag's query elements is stored by quotation Id along
            // with the quotation itself. A quotation reached through two tags adds its text to
            // contents once per tag.
            this.Configuration.ContentList = new Dictionary<Guid, string>();
            var contents = new List<string>();
            foreach (var tag in this.Configuration.TagsForQuery) {
                foreach (var quotation in tag.AllQueryElements) {
                    if (CommonCommands.IsTextQuotation(quotation)) {
                        string content = this.GetQuotationText(quotation);
                        if (!string.IsNullOrEmpty(content)) {
                            this.Configuration.AddContent(quotation.Id, content);
                            this.Configuration.AddQuotation(quotation.Id, quotation);
                            contents.Add(content);
                        }
                    }
                }
            }
            return contents;
        }

        // Helper function to get the text of a quoation.
        private string GetQuotationText(Quotation quotation) {
            // A quotation without a source yields an empty string, which the caller skips.
            if (quotation.Source == null) {
                return string.Empty;
            }

            // The iterator is limited to the quotation's location, so UpToEnd returns only the
            // quoted span.
            var parameters = new TextualContentIteratorService.Parameters() {
                LimitingLocation = quotation.Location,
                Medium = quotation.Source.Medium
            };

            var iterator = TextualContentIteratorService.Execute(this.Session, parameters).Result;
            if (iterator == null) {
                return string.Empty;
            }

            return iterator.UpToEnd();
        }

        /// <summary>
        /// Collects the distinct detected cultures in first-seen order. For example, texts detected
        /// as en, de and en give [en, de]. With no contents, an empty list is stored.
        /// </summary>
        private void DetermineLanguages(List<string> contents) {
            var languages = new List<CultureInfo>();
            foreach (string content in contents) {
                // Determine language based off of content
                if (!string.IsNullOrEmpty(content)) {
                    CultureInfo languageInfo = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters() { Text = content });
                    if (languageInfo != null && !languages.Contains(languageInfo)) {
                        languages.Add(languageInfo);
                    }
                }
            }

            this.Configuration.RecognizedLanguages = languages;
        }

        #endregion

        #region Implements Navigation

        /// <summary>
        /// Exposes the help topic id for this page through the explicit IItemWithHelp
        /// implementation.
        /// </summary>
        string IItemWithHelp.GetHelpTopic() => HelpIdHelper.RetrievalTool_ScopePageId;

        #endregion

        /// <summary>
        /// Only changes to global criteria rebuild the document list here. Other criterion changes
        /// do not trigger this rebuild.
        /// </summary>
        private void DocumentFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e) {
            if (e.ChangedCriteria.Any(c => c.IsGlobal)) {
                this.UpdateDocumentListViewModelsWorker();
                this.NumberOfDocuments = this.DocumentModels.Count;
            }
        }

        private void TagFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e) {
            if (e.ChangedCriteria.Any(c => c.IsGlobal)) {
                this.UpdateTagListViewModelsWorker();
                this.NumberOfTags = this.TagModels.Count;
            }
        }

        #region Filter Helper Methods

        /// <summary>
        /// Converts a global document filter into its view model by criterion type. A null or
        /// unrecognised criterion yields null.
        /// </summary>
        private FilterCriterionViewModel? CreateDocumentCriterionFilterViewModel(Model.Filters.Filter<Document> filter) {
            if (filter.Criterion == null)
                return null;

            if (filter.Criterion is SingleItemCriterion<Document> sic)
                return new GlobalDocumentSingleItemCriterion(sic);
            
            if (filter.Criterion is MultipleItemsCriterion<Document> mic)
                return new GlobalDocumentMultipleItemsCriterion(mic);
            
            if (filter.Criterion is EmptySetCriterion<Document> ec)
                return new GlobalEmptyCriterion<Document>(ec);

            return null;
        }

        /// <summary>
        /// Same conversion for code filters, mapping each supported criterion type to its
        /// Tag-specific view model.
        /// </summary>
        private FilterCriterionViewModel? CreateTagCriterionFilterViewModel(Model.Filters.Filter<Tag> filter) {
            if (filter.Criterion == null)
                return null;

            if (filter.Criterion is SingleItemCriterion<Tag> sic)
                return new GlobalTagSingleItemCriterion(sic);

            if (filter.Criterion is MultipleItemsCriterion<Tag> mic)
                return new GlobalTagMultipleItemsCriterion(mic);

            if (filter.Criterion is EmptySetCriterion<Tag> ec)
                return new GlobalEmptyCriterion<Tag>(ec);

            return null;
        }
        #endregion
    }
    #endregion
}
