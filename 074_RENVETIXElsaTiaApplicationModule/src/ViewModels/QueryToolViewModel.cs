/*
 * Backs a query editor in which the user builds a quotation query as a term tree shown as graph
 * nodes. The user picks codes, code groups and folders as arguments, or swaps a selected term for
 * a relational operator. The constructor copies the project's tags and tag groups into observable
 * collections, fills a folder cache and subscribes to the project's collection events. Those
 * handlers switch to the dispatcher thread and then rebuild the copied lists, the hierarchical tag
 * view or the result list. Edit commands validate an append or exchange action and run it inside a
 * work unit. Disposal unsubscribes and, in Tool mode, deletes the Entity tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    using I18N;

    /// <summary> The <c>QueryToolViewModel</c> class provides the data context for the Query Tool.
    /// </summary>
    public class QueryToolViewModel : QueryToolViewModelBase
    {
        #region Fields

        /// <summary>
        /// This view model owns the cache. It is created and filled with folders in the constructor
        /// and supplies folder models to every tag view model and to the composite tag list. Its
        /// FoldersChanged event resets the tag view, and Dispose disposes it.
        /// </summary>
        FolderViewModelCache _folderCache;

        /// <summary>
        /// The composite list and its collection view are built together by the TagListView getter
        /// and cleared together by ResetTagListView. The old composite is disposed before a new one
        /// replaces it, so only one is alive at a time.
        /// </summary>
        private CompositeHierarchicalList<TagViewModel> _compositeTagList;
        private HierarchicalListCollectionView _tagListView;
        private QueryToolEditMode _EditMode;
        private bool _CanCreateSmartCodes;
        private bool _IsEditor;
        private bool _IsTool;

        /// <summary>
        /// These fields back the selection properties. They are null until first assigned, because
        /// each setter turns a null value into an empty collection.
        /// </summary>
        private IReadOnlyCollection<TagGroup> _SelectedTagGroups;
        private IReadOnlyCollection<TagViewModel> _SelectedTags;
        private IReadOnlyList<object> _SelectedFolders;

        private GenericCommand _SaveCommand;
        /// <summary>
        /// This flag guards Dispose so that tag deletion, unsubscription and disposal of owned
        /// objects run at most once.
        /// </summary>
        private bool disposedValue;
        #endregion

        #region Public Properties

        /// <summary>
        /// Holds every quotation from the last evaluation before filtering, or the sorted Results
        /// after a Results assignment. The Results setter creates it the first time it is needed.
        /// </summary>
        public ObservableCollection<Quotation> CachedEntities
        {
            get;
            set;
        }

        public ObservableCollection<TagGroup> TagGroups { get; set; }

        public ObservableCollection<TagViewModel> Tags { get; set; }

        /// <summary>
        /// Builds the composite list over Tags and the folder view models on first read, then wraps
        /// it in a collection view. Folders come through a delegate that copies the cache's
        /// FolderViewModels into an array, or returns an empty array when there is no cache. The
        /// getter returns null while Tags is null. After ResetTagListView clears the fields, the
        /// next read builds a fresh pair.
        /// </summary>
        public HierarchicalListCollectionView TagListView
        {
            get
            {
                if (_tagListView == null && Tags != null)
                {
                    _compositeTagList?.Dispose();
                    _compositeTagList = new CompositeHierarchicalList<TagViewModel>(Tags, () => _folderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    _tagListView = new HierarchicalListCollectionView(_compositeTagList);
                }
                return _tagListView;
            }
        }

        public FilterViewModel TagFilterViewModel { get; private set; }

        /// <summary>
        /// The quotation filter is handed to the base class as the filter it applies to result
        /// items.
        /// </summary>
        protected override FilterViewModel ResultItemsFilter => QuotationFilterViewModel;

        public FilterViewModel QuotationFilterViewModel { get; private set; }

        public IUserInterfaceAbstraction UserInterfaceAbstraction
        {
            get; set;
        }

        /// <summary>
        /// In Scope mode the tag, code group and folder add commands report CanExecute false. The
        /// constructor starts in Query mode.
        /// </summary>
        public QueryToolEditMode EditMode
        {
            get => _EditMode;
            set
            {
                if (_EditMode == value) return;

                _EditMode = value;
                OnPropertyChanged(nameof(EditMode));
            }
        }

        /// <summary>
        /// Set once at construction: Tool from the session-only constructor, Editor when a smart
        /// tag is passed in. Only Tool mode deletes the Entity tag in DeleteQueryToolTag.
        /// </summary>
        internal QueryToolOperationMode OperationMode { get; }

        public bool CanCreateSmartCodes
        {
            get => _CanCreateSmartCodes;
            set
            {
                if (_CanCreateSmartCodes == value) return;

                _CanCreateSmartCodes = value;
                OnPropertyChanged(nameof(CanCreateSmartCodes));
            }
        }

        public bool IsEditor
        {
            get => _IsEditor;
            set
            {
                if (_IsEditor == value) return;

                _IsEditor = value;
                OnPropertyChanged(nameof(IsEditor));
            }
        }

        public bool IsTool
        {
            get => _IsTool;
            set
            {
                if (_IsTool == value) return;

                _IsTool = value;
                OnPropertyChanged(nameof(IsTool));
            }
        }

        /// <summary>
        /// Evaluates the root term with the query processor and refills CachedEntities with every
        /// evaluated quotation. It then applies the quotation filter's type predicate if one
        /// exists, drops quotations without a Source and sorts the rest by quotation ID. Example:
        /// evaluation yields A, B and C, the predicate keeps A and C, and C has no Source.
        /// CachedEntities then holds A, B and C, while FilteredRootResults holds only A.
        /// </summary>
        protected override void UpdateFilteredRootResults()
        {
            var typePredicate = QuotationFilterViewModel.GetPredicateForType(typeof(Quotation));

            var allRootResults = RootTermComponentViewModel.EvaluateQuery(QueryProcessor);

            var filtered = allRootResults.ToList();
            // FindAll returns a new list, so filtered stays complete for CachedEntities. With no
            // predicate, both variables refer to the same list.
            var newFilteredResults = typePredicate != null ? filtered.FindAll(typePredicate) : filtered;

            CachedEntities.Clear();
            CachedEntities.AddRange(filtered);
            // The cast to Entity lets the Entity comparer built from CompareQuotationID order the
            // quotations.
            FilteredRootResults = new ObservableCollection<Quotation>(newFilteredResults
                .Where(each => each.Source != null)
                .OrderBy(q => (Entity)q, Comparer<Entity>.Create(QuotationList.CompareQuotationID)));
        }

        /// <summary>
        /// The setter does not store the assigned collection. It stores a new one without
        /// Source-less quotations, sorted by quotation ID, so reading Results back returns a
        /// different instance than was assigned.
        /// </summary>
        public override ObservableCollection<Quotation> Results
        {
            get
            {
                return base.Results;
            }
            set
            {
                // This reference check runs before base.Results is replaced. Assigning the
                // instance already held still re-sorts and refills CachedEntities, but this setter
                // raises no change notification for it.
                bool changed = base.Results != value;

                base.Results = new ObservableCollection<Quotation>(value
                    .Where(each => each.Source != null)
                    .OrderBy(q => (Entity)q, Comparer<Entity>.Create(QuotationList.CompareQuotationID)));
                if (CachedEntities == null) CachedEntities = new ObservableCollection<Quotation>();
                CachedEntities.Clear();
                // CachedEntities receives the sorted, Source-filtered Results, not the raw value
                // that was assigned.
                CachedEntities.AddRange(Results);
                if (changed)
                    OnPropertyChanged(nameof(Results));
            }
        }

        public ScopeToolViewModel ScopeViewModel { get; internal set; }

        /// <summary>
        /// Each selection setter also raises Selection. The add-argument and operator commands are
        /// tied to Selection, so their enabled state follows any selection change.
        /// </summary>
        public IReadOnlyCollection<TagGroup> SelectedTagGroups
        {
            get => _SelectedTagGroups;
            set
            {
                if (_SelectedTagGroups == value) return;

                _SelectedTagGroups = value;
                // Null becomes an empty list, so later checks see Count 0. A null assignment made
                // while the field holds an empty list still passes the equality check and notifies
                // again.
                if (value == null) _SelectedTagGroups = new List<TagGroup>();
                OnPropertyChanged(nameof(SelectedTagGroups));
                OnPropertyChanged(nameof(Selection));
            }
        }

        public IReadOnlyCollection<TagViewModel> SelectedTags
        {
            get => _SelectedTags;
            set
            {
                if (_SelectedTags == value) return;

                _SelectedTags = value;
                if (value == null) _SelectedTags = new List<TagViewModel>();
                OnPropertyChanged(nameof(SelectedTags));
                OnPropertyChanged(nameof(Selection));
            }
        }

        /// <summary>
        /// May hold any objects. The folder commands use only the FolderViewModel entries and skip
        /// the rest through OfType.
        /// </summary>
        public IReadOnlyList<object> SelectedFolders
        {
            get => _SelectedFolders;
            set
            {
                if (_SelectedFolders == value) return;

                _SelectedFolders = value;
                if (value == null) _SelectedFolders = Array.Empty<object>();
                OnPropertyChanged(nameof(SelectedFolders));
                OnPropertyChanged(nameof(Selection));
            }
        }
        #endregion

        /// <summary>
        /// Does none of the setup done by the private constructor, so Tags, the filters and the
        /// folder cache stay null and TagListView returns null.
        /// </summary>
        public QueryToolViewModel()
        {
        }

        /// <summary>
        /// Tool mode creates a new query tag for the session and enables smart-code creation.
        /// Dispose deletes the Entity tag again in this mode.
        /// </summary>
        public QueryToolViewModel(ProjectSession session, IGraph graphInterface)
            : this(session, graphInterface, CreateQueryToolTag(session), QueryToolOperationMode.Tool)
        {
            IsTool = true;
            CanCreateSmartCodes = true;
        }

        /// <summary>
        /// Editor mode works on a smart tag supplied by the caller. CanCreateSmartCodes keeps its
        /// default of false, and DeleteQueryToolTag leaves the tag in place.
        /// </summary>
        public QueryToolViewModel(ProjectSession session, IGraph graphInterface, Tag smartTag)
            : this(session, graphInterface, smartTag, QueryToolOperationMode.Editor)
        {
            IsTool = false;
        }

        /// <summary>
        /// Order matters here: the folder cache must exist before Tags is built, because each
        /// FolderAwareTagViewModel captures _folderCache.GetFolderModel. Every project subscription
        /// made here has a matching unsubscription in Dispose.
        /// </summary>
        private QueryToolViewModel(ProjectSession session, IGraph graphInterface, Tag smartTag, QueryToolOperationMode mode)
            : base(session, graphInterface, smartTag)
        {
            _folderCache = new FolderViewModelCache(session);
            _folderCache.Populate(EntityType.Folder);
            _folderCache.FoldersChanged += FolderCache_FoldersChanged;

            TagGroups = new ObservableCollection<TagGroup>(Project.TagGroups);
            Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
            // Each project tag is wrapped in a folder-aware view model bound to the cache's folder
            // lookup. UpdateTagCollection creates new wrappers the same way.
            Tags = new ObservableCollection<TagViewModel>(Project.Tags.Select(tag => new FolderAwareTagViewModel(session, tag, _folderCache.GetFolderModel, true)));
            Project.Tags.CollectionChanged += Tags_CollectionChanged;
            // Document changes only refresh the results, since documents are not mirrored into a
            // collection here.
            Project.Documents.CollectionChanged += Documents_CollectionChanged;
            EditMode = QueryToolEditMode.Query;
            OperationMode = mode;

            InitalizeFilters();
        }

        /// <summary>
        /// Project events may arrive on another thread. The refresh runs at once on the dispatcher
        /// thread and is otherwise queued at Background priority.
        /// </summary>
        private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
                UpdateResultList();
            else
                Dispatcher.InvokeAsync(UpdateResultList, DispatcherPriority.Background);
        }

        /// <summary>
        /// Builds two filters, each with a name search criterion plus the project's global criteria
        /// for that kind. Only the quotation filter's Refresh event is handled here, and it re-runs
        /// the result list.
        /// </summary>
        void InitalizeFilters()
        {
            TagFilterViewModel = new FilterViewModel();
            TagFilterViewModel.Criteria.Add(new TagViewModelNameCriterion(UiStrings.Global__Search_Codes.UiString()));
            TagFilterViewModel.AddGlobalFilterCriteria(Session.Project.TagFilter);

            QuotationFilterViewModel = new FilterViewModel();
            QuotationFilterViewModel.Criteria.Add(new QuotationNameCriterion(UiStrings.Global__Search_Quotations.UiString()));
            QuotationFilterViewModel.AddGlobalFilterCriteria(Session.Project.QuotationFilter);
            QuotationFilterViewModel.Refresh += QuotationFilterViewModel_Refresh;
        }

        private void QuotationFilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            UpdateResultList();
        }

        /// <summary>
        /// Folder changes reset the tag view and leave Tags alone, because folders enter the view
        /// only through the composite list's folder delegate.
        /// </summary>
        private void FolderCache_FoldersChanged(object sender, EventArgs e)
        {
            if (Dispatcher.CheckAccess())
                ResetTagListView();
            else
                Dispatcher.InvokeAsync(ResetTagListView);
        }

        private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
                UpdateTagCollection();
            else
                Dispatcher.InvokeAsync(UpdateTagCollection);
        }

        /// <summary>
        /// Brings Tags in line with Project.Tags by comparing the wrapped Tag objects. Wrappers
        /// whose tag left the project are removed, new tags get wrappers, and existing wrappers are
        /// kept. Example: the project holds T1 and T3 while Tags wraps T1 and T2. The T2 wrapper is
        /// removed and a T3 wrapper is appended. The tag view and the empty-state flags are then
        /// refreshed.
        /// </summary>
        private void UpdateTagCollection()
        {
            var sourceSet = new HashSet<Tag>(Project.Tags);
            var targetSet = new HashSet<Tag>(Tags.Select(vm => vm.Tag));
            // ToList fixes the removal list before RemoveRange changes Tags, so Tags is not
            // enumerated while it is being modified.
            var vmsOnlyInTargetSet =
                Tags
                    .Where(vm => !sourceSet.Contains(vm.Tag))
                    .ToList();
            // Except is evaluated lazily, but it reads only the two sets, and those do not change
            // after this point.
            var tagOnlyInSourceSet = sourceSet.Except(targetSet);

            Tags.RemoveRange(vmsOnlyInTargetSet);
            Tags.AddRange(tagOnlyInSourceSet.Select(tag => new FolderAwareTagViewModel(Session, tag, _folderCache.GetFolderModel, true)));

            ResetTagListView();

            CheckEmptyStatesEntityListVisibility();
        }

        /// <summary>
        /// Drops the current pair and raises TagListView, so bindings read the getter again and get
        /// a composite built over the current Tags and folders.
        /// </summary>
        private void ResetTagListView()
        {
            _compositeTagList?.Dispose();
            _compositeTagList = null;
            _tagListView = null;
            OnPropertyChanged(nameof(TagListView));
        }

        /// <summary>
        /// On the dispatcher thread both steps run at once. Otherwise they are queued as two
        /// separate dispatcher operations, in this order.
        /// </summary>
        private void TagGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                UpdateTagGroupCollection();
                CheckEmptyStatesEntityListVisibility();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateTagGroupCollection);
                Dispatcher.InvokeAsync(CheckEmptyStatesEntityListVisibility);
            }
        }

        /// <summary>
        /// Mirrors Project.TagGroups into TagGroups by set difference. Both sets are fixed copies,
        /// so the lazy Except queries are not affected by the later changes to TagGroups. Groups
        /// already present keep their positions and new ones are appended.
        /// </summary>
        private void UpdateTagGroupCollection()
        {
            HashSet<TagGroup> sourceSet = new HashSet<TagGroup>(Project.TagGroups);
            HashSet<TagGroup> targetSet = new HashSet<TagGroup>(TagGroups);

            IEnumerable<TagGroup> objectsOnlyInTargetSet = targetSet.Except(sourceSet);
            IEnumerable<TagGroup> objectsOnlyInSourceSet = sourceSet.Except(targetSet);

            TagGroups.RemoveRange(objectsOnlyInTargetSet);
            TagGroups.AddRange(objectsOnlyInSourceSet);

            CheckEmptyStatesEntityListVisibility();
        }

        /// <summary>
        /// Runs the deletion in a work unit, then resets the library's change flag if it was clear
        /// beforehand. Removing the tool tag alone therefore does not leave the library marked as
        /// changed.
        /// </summary>
        internal void DeleteQueryToolTag()
        {
            bool hadChanges = Session.CurrentLibrary.HadChanges;
            Session.ApplicationSession.ExecuteWork(wu => DeleteQueryToolTag(wu));
            if (!hadChanges) Session.CurrentLibrary.ResetHadChanges();
        }

        /// <summary>
        /// The empty-state placeholders depend on the project's full tag and tag group counts, not
        /// on the filtered views.
        /// </summary>
        private void CheckEmptyStatesEntityListVisibility()
        {
            if (Project.Tags.Count == 0)
                IsCodeEmptyStateVisible = true;
            else
                IsCodeEmptyStateVisible = false;


            if (Project.TagGroups.Count == 0)
                IsCodeGroupsEmptyStateVisible = true;
            else
                IsCodeGroupsEmptyStateVisible = false;
        }

        /// <summary>
        /// In Editor mode nothing is deleted and the result is still Successful. In Tool mode
        /// Entity is cast to Tag, deleted through the action, and then set to null.
        /// </summary>
        private WorkUnit.WorkOutcome DeleteQueryToolTag(WorkUnit wu)
        {
            if (OperationMode == QueryToolOperationMode.Tool)
            {
                Tag tag = (Tag)Entity;

                new DeleteQueryToolTagAction(Session, tag).Execute(wu);

                Entity = null;
            }

            return WorkUnit.WorkOutcome.Successful;
        }

        /// <summary>
        /// Save is a plain command whose state is refreshed by UpdateCommands. The other commands
        /// are property-observer commands tied either to Results or to Selection.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            SaveCommand = new GenericCommand(Save_CanExecute, Save_Execute);
            NewDocumentGroupCommand = this.CreatePropertyObserverCommand(NewDocumentGroupCommand_CanExecute, NewDocumentGroupCommand_Execute, subject => subject.Results);
            AddTagGroupArgumentCommand = this.CreatePropertyObserverCommand(AddTagGroupArgument_CanExecute, AddTagGroupArgument_Execute, subject => subject.Selection);
            AddTagArgumentCommand = this.CreatePropertyObserverCommand(AddTagArgument_CanExecute, AddTagArgument_Execute, subject => subject.Selection);
            AddFolderArgumentCommand = this.CreatePropertyObserverCommand(AddFolderArgument_CanExecute, AddFolderArgument_Execute, subject => subject.Selection);
            WithinCommand = this.CreatePropertyObserverCommand(Within_CanExecute, Within_Execute, subject => subject.Selection);
            EnclosesCommand = this.CreatePropertyObserverCommand(Encloses_CanExecute, Encloses_Execute, subject => subject.Selection);
            OverlapsCommand = this.CreatePropertyObserverCommand(Overlaps_CanExecute, Overlaps_Execute, subject => subject.Selection);
            OverlappedByCommand = this.CreatePropertyObserverCommand(OverlappedBy_CanExecute, OverlappedBy_Execute, subject => subject.Selection);
            FollowsCommand = this.CreatePropertyObserverCommand(Follows_CanExecute, Follows_Execute, subject => subject.Selection);
            PrecedesCommand = this.CreatePropertyObserverCommand(Precedes_CanExecute, Precedes_Execute, subject => subject.Selection);
            CooccurCommand = this.CreatePropertyObserverCommand(Cooccur_CanExecute, Cooccur_Execute, subject => subject.Selection);
        }

        protected override void UpdateCommands()
        {
            base.UpdateCommands();
            // SaveCommand does not observe properties, so its enabled state is re-evaluated only
            // when this method runs.
            SaveCommand.OnCanExecuteChanged();
        }

        public GenericCommand SaveCommand
        {
            get => _SaveCommand;
            set
            {
                if (_SaveCommand == value) return;

                _SaveCommand = value;
                OnPropertyChanged(nameof(SaveCommand));
            }
        }

        /// <summary>
        /// Saving is allowed whenever the root term is anything other than an empty term.
        /// </summary>
        private bool Save_CanExecute()
        {
            return RootTermComponentViewModel.TermType != QueryTermType.EmptyTerm;
        }

        /// <summary>
        /// The current root term goes to a dialog client, and the user interface abstraction does
        /// the creation. UserInterfaceAbstraction must therefore be set before the command runs.
        /// </summary>
        private void Save_Execute()
        {
            CreateSmartCodeDialogClient c = new CreateSmartCodeDialogClient(Session, RootTermComponentViewModel.Term);
            UserInterfaceAbstraction.CreateSmartCode(c);
        }

        public PropertyObserverCommand NewDocumentGroupCommand { get; private set; }

        /// <summary>
        /// The root term is evaluated again here, and that result, not Results, is passed on for
        /// group creation.
        /// </summary>
        private void NewDocumentGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var result = RootTermComponentViewModel.EvaluateQuery();
            UserInterfaceAbstraction.CreateDocumentGroup(result);
        }

        /// <summary>
        /// Enabled only when Results holds at least one quotation. It is re-checked whenever
        /// Results changes.
        /// </summary>
        private void NewDocumentGroupCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = Results != null && Results.Any();
        }

        public PropertyObserverCommand AddTagGroupArgumentCommand { get; private set; }

        /// <summary>
        /// Disabled in Scope mode. Otherwise it needs a non-empty group selection and a single
        /// selected or empty node.
        /// </summary>
        private void AddTagGroupArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = false;
            if (EditMode == QueryToolEditMode.Scope)
                return;
            IEnumerable<TagGroup> arguments = SelectedTagGroups;
            e.CanExecute = CheckAddingTagGroupArguments(arguments);
        }

        /// <summary>
        /// Appends the selected groups at the best append point found from the selected node's
        /// term. If CheckRules fails, only a recursion error produces a message and any other
        /// failure returns silently. More than one group selects the plural captions.
        /// </summary>
        private void AddTagGroupArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();
            if (selectedNode == null)
                return;

            // Each graph node's Tag holds the term view model for that node.
            TermComponentViewModel<Quotation> vm = (TermComponentViewModel<Quotation>)selectedNode.Tag;
            TermComponent<Quotation> term = GetBestAppendTerm(vm.Term);
            IEnumerable<TagGroup> tagGroups = SelectedTagGroups;
            // RecentlyAddedEntities is assigned before the rules are checked, so it changes even
            // when the action is rejected.
            RecentlyAddedEntities = tagGroups.ToArray();

            AppendTermAfterAction<Quotation> action = new AppendTermAfterAction<Quotation>(Session, Entity, term, tagGroups);
            if (!action.CheckRules())
            {
                HandleTagGroupRecursionValidationError(action);
                return;
            }
            UiString addTagGroupCaption = tagGroups.Count() > 1 ? UiStrings.QueryToolViewModel__Add_Code_Groups_to_Term.UiString() : UiStrings.Global__Add_Code_Group_to_Term.UiString();
            UiString addTagGroupExecuteCaption = tagGroups.Count() > 1 ? UiStrings.QueryToolViewModel__Code_Groups_Added.UiString() : UiStrings.Global__Group_Added.UiString();

            UiService.Invoke().ExecuteWork(false, addTagGroupCaption, addTagGroupExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand AddTagArgumentCommand { get; private set; }

        private void AddTagArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = false;
            if (EditMode == QueryToolEditMode.Scope)
                return;
            // Unwraps the view models to their Tag objects. With no selection the sequence is null
            // and the check returns false.
            var arguments = SelectedTags?.Select(vm => vm.Tag);
            e.CanExecute = CheckAddingTagArguments(arguments);
        }

        private void AddTagArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();
            if (selectedNode == null)
                return;

            TermComponentViewModel<Quotation> vm = (TermComponentViewModel<Quotation>)selectedNode.Tag;
            TermComponent<Quotation> term = GetBestAppendTerm(vm.Term);
            var selectedTags = SelectedTags?.Select(tagVm => tagVm.Tag);
            // Returns early when nothing is selected, so AddTags is never called with an empty
            // sequence.
            if (selectedTags == null || !selectedTags.Any()) return;
            RecentlyAddedEntities = selectedTags.ToArray();

            AddTags(selectedTags, term);
        }

        /// <summary>
        /// Copies the tags into an array for the action, validates it, reports a recursion error if
        /// one occurs, then runs the append in a work unit with captions chosen by tag count.
        /// </summary>
        private void AddTags(IEnumerable<Tag> tags, TermComponent<Quotation> term)
        {
            AppendTermAfterAction<Quotation> action = new AppendTermAfterAction<Quotation>(Session, Entity, term, tags.ToArray());

            if (!action.CheckRules())
            {
                HandleTagRecursionValidationError(action);
                return;
            }

            // More than one tag selects the plural undo caption.
            UiString addSmartTagCaption = tags.Count() > 1 ? UiStrings.QueryToolViewModel__Add_Codes_to_Smart_Code_Term.UiString() : UiStrings.QueryToolViewModel__Add_Code_to_Smart_Code_Term.UiString();
            UiString addSmartTagExecuteCaption = tags.Count() > 1 ? UiStrings.Global__Codes_Added.UiString() : UiStrings.Global__Codes_Added.UiString();

            UiService.Invoke().ExecuteWork(false, addSmartTagCaption, addSmartTagExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand AddFolderArgumentCommand { get; private set; }

        private void AddFolderArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = false;
            if (EditMode == QueryToolEditMode.Scope)
                return;
            // Only FolderViewModel entries in SelectedFolders are counted as folder arguments.
            IEnumerable<Folder> arguments = SelectedFolders?.OfType<FolderViewModel>().Select(vm => vm.Folder);
            e.CanExecute = CheckAddingFolderArguments(arguments);
        }

        /// <summary>
        /// Follows the same steps as the code group command, but when CheckRules fails it returns
        /// without showing any message.
        /// </summary>
        private void AddFolderArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();
            if (selectedNode == null)
                return;

            TermComponentViewModel<Quotation> vm = (TermComponentViewModel<Quotation>)selectedNode.Tag;
            TermComponent<Quotation> term = GetBestAppendTerm(vm.Term);
            IEnumerable<Folder> folders = SelectedFolders?.OfType<FolderViewModel>().Select(folderVm => folderVm.Folder);
            RecentlyAddedEntities = folders.ToArray();

            AppendTermAfterAction<Quotation> action = new AppendTermAfterAction<Quotation>(Session, Entity, term, folders);
            if (!action.CheckRules())
                return;

            UiString addFolderCaption = folders.Count() > 1 ? UiStrings.Global__Add_Folder.UiString() : UiStrings.Global__Add_Folder.UiString();
            UiString addFolderExecuteCaption = folders.Count() > 1 ? UiStrings.Global__Add_Folder.UiString() : UiStrings.Global__Add_Folder.UiString();
            UiService.Invoke().ExecuteWork(false, addFolderCaption, addFolderExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand WithinCommand { get; private set; }

        /// <summary>
        /// Each operator command is enabled only when exactly one node is selected. The Scope edit
        /// mode does not disable them.
        /// </summary>
        private void Within_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;

            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Replaces the selected node's term with a WITHIN operator term through
        /// ExchangeTermAction, run as one work unit with the shared operator-added caption. The
        /// operator commands below repeat these steps with another operator type and undo caption.
        /// </summary>
        private void Within_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Returns without doing anything if the selection is empty when the command executes.
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, WithinOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_WITHIN_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand EnclosesCommand { get; private set; }

        private void Encloses_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using EnclosesOperator.
        /// </summary>
        private void Encloses_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, EnclosesOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_ENCLOSES_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand OverlapsCommand { get; private set; }

        private void Overlaps_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using OverlapsOperator.
        /// </summary>
        private void Overlaps_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, OverlapsOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_OVERLAPS_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand OverlappedByCommand { get; private set; }

        private void OverlappedBy_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using OverlappedByOperator.
        /// </summary>
        private void OverlappedBy_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, OverlappedByOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_OVERLAPPED_BY_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand FollowsCommand { get; private set; }

        private void Follows_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using FollowsOperator.
        /// </summary>
        private void Follows_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, FollowsOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_FOLLOWS_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand PrecedesCommand { get; private set; }

        private void Precedes_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using PrecedesOperator.
        /// </summary>
        private void Precedes_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, PrecedesOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_PRECEDES_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        public PropertyObserverCommand CooccurCommand { get; private set; }

        private void Cooccur_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            canExecuteEventArgs.CanExecute = true;
        }

        /// <summary>
        /// Same exchange flow as WITHIN, using CooccurOperator.
        /// </summary>
        private void Cooccur_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<Quotation>)node.Tag).Term;
            var action = new ExchangeTermAction<Quotation, CooccurOperator<Quotation>>(Session, Entity, term);
            UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModel__Add_CO_OCCURS_Operator_to_Smart_Code_Term.UiString(), OperatorAddedExecuteCaption, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Successful;
            });
        }

        /// <summary>
        /// Emptiness is tested on the SelectedTagGroups property rather than on the argument. A
        /// single selected or empty node must also exist before the shared argument check runs.
        /// </summary>
        private bool CheckAddingTagGroupArguments(IEnumerable<ProjectLibraryObject> arguments)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();

            if (SelectedTagGroups == null || SelectedTagGroups.Count == 0 || selectedNode == null)
                return false;
            return CheckAddingArguments(arguments);
        }

        /// <summary>
        /// Like the group check, this tests SelectedTags itself for emptiness and requires a single
        /// selected or empty node.
        /// </summary>
        private bool CheckAddingTagArguments(IEnumerable<ProjectLibraryObject> arguments)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();

            if (SelectedTags == null || SelectedTags.Count == 0 || selectedNode == null)
                return false;
            return CheckAddingArguments(arguments);
        }

        /// <summary>
        /// Folders are tested through the passed arguments, so a selection with no FolderViewModel
        /// entries counts as empty.
        /// </summary>
        private bool CheckAddingFolderArguments(IEnumerable<Folder> arguments)
        {
            INode selectedNode = GetSingleSelectedOrEmptyNode();

            if (arguments == null || !arguments.Any() || selectedNode == null)
                return false;
            return CheckAddingArguments(arguments);
        }

        /// <summary>
        /// Only a TermRecursionError produces a message. Any other validation error ends the
        /// command with no feedback.
        /// </summary>
        private void HandleTagGroupRecursionValidationError(ModifyTermAction<Quotation> action)
        {
            if (action.GetValidationErrors().Any(v => v is TermRecursionError))
            {
                UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_group_would_result_in_a.UiString(), UiStrings.Global__Invalid_Operation.UiString());
            }
        }

        private void HandleTagRecursionValidationError(ModifyTermAction<Quotation> action)
        {
            if (action.GetValidationErrors().Any(v => v is TermRecursionError))
            {
                UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_would_result_in_a_circular.UiString(), UiStrings.Global__Invalid_Operation.UiString());
            }
        }

        /// <summary>
        /// All three drag-over overloads hand off to the shared generic handler with Tag and
        /// TagGroup as the entity types. The drop overloads pass the target's term instead of its
        /// view model.
        /// </summary>
        internal override void OnTermComponentDragOver(EmptyTermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Tag, TagGroup>(targetViewModel, e);
        }

        internal override void OnTermComponentDragOver(AtomViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Tag, TagGroup>(targetViewModel, e);
        }

        internal override void OnTermComponentDragOver(TermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Tag, TagGroup>(targetViewModel, e);
        }

        internal override void OnTermComponentDrop(EmptyTermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Tag, TagGroup>(targetViewModel.Term, e);
        }

        internal override void OnTermComponentDrop(AtomViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Tag, TagGroup>(targetViewModel.Term, e);
        }

        internal override void OnTermComponentDrop(TermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Tag, TagGroup>(targetViewModel.Term, e);
        }

        /// <summary>
        /// Zero or one entity selects the singular wording, and two or more the plural.
        /// </summary>
        protected override UiString GetAddEntitiesUndoString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.QueryToolViewModel__Add_Code_to_Smart_Code_Term.UiString()
                : UiStrings.QueryToolViewModel__Add_Codes_to_Smart_Code_Term.UiString();
        }

        protected override UiString GetAddEntitiesCaptionString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Codes_Added.UiString()
                : UiStrings.Global__Codes_Added.UiString();
        }

        /// <summary>
        /// Zero or one group gives the singular caption, and two or more the plural.
        /// </summary>
        protected override UiString GetAddGroupsUndoString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Add_Code_Group_to_Term.UiString()
                : UiStrings.QueryToolViewModel__Add_Code_Groups_to_Term.UiString();
        }
        protected override UiString GetAddGroupsCaptionString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Group_Added.UiString()
                : UiStrings.QueryToolViewModel__Code_Groups_Added.UiString();
        }

        protected override UiString GetAddFoldersUndoString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Add_Code_Group_to_Term.UiString()
                : UiStrings.QueryToolViewModel__Add_Code_Groups_to_Term.UiString();
        }
        protected override UiString GetAddFoldersCaptionString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Group_Added.UiString()
                : UiStrings.QueryToolViewModel__Code_Groups_Added.UiString();
        }

        #region IDisposable

        /// <summary>
        /// Runs once and, when disposing, deletes the Tool-mode tag and unsubscribes from the three
        /// project collections. Without unsubscribing, the project's events would keep referencing
        /// this instance and go on calling its handlers. It then disposes the composite list and
        /// the folder cache.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    DeleteQueryToolTag();
                    Project.Tags.CollectionChanged -= Tags_CollectionChanged;
                    Project.TagGroups.CollectionChanged -= TagGroups_CollectionChanged;
                    Project.Documents.CollectionChanged -= Documents_CollectionChanged;
                    _compositeTagList?.Dispose();
                    _folderCache?.Dispose();
                }

                // The flag is set even when disposing is false. Because base.Dispose is called
                // inside the guard, the base class is disposed at most once through this override.
                disposedValue = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Output

        /// <summary>
        /// Builds report settings from the root term and, when a context exists, the context term,
        /// then passes them to the user interface abstraction. A null root view model yields a null
        /// term.
        /// </summary>
        protected override void GenerateOutput(OutputType outputType)
        {
            TermComponent<Quotation> term = RootTermComponentViewModel?.Term;
            TermComponent<Quotation> contextTerm = Context != null ? ContextTerm : null;

            ReportGetSettingsServiceResult reportSettings = GetReportSettings(outputType, term, contextTerm);

            UserInterfaceAbstraction.GenerateOutput(reportSettings);
        }
        #endregion
    }
}
