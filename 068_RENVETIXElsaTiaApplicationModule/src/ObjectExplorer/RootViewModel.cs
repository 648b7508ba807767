/*
 * Base view model for an object explorer tree that narrows the project's documents, quotations,
 * tags, memos and network views, plus the document, tag, memo and network view groups, to what a
 * global filter model and a free-text search allow. The constructor builds the filter model from
 * the session's project, puts a name-search criterion at its front and listens to its Refresh
 * event. Each refresh either reruns the text search over every kind of entity, when a name
 * criterion changed, or recomputes the global filter for each affected entity type. Both paths
 * build a list or set per type and pass it to the abstract RootModel's Refresh…Filter methods. The
 * last search text is kept in FilterTerm and reused by the per-type updates, so a global filter
 * change keeps the current search.
 */
using DevExpress.Mvvm.POCO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public abstract class RootViewModel : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered without metadata, so SelectedNodes has a null default and no change callback;
        /// the constructor replaces that null with an empty array.
        /// </summary>
        public static readonly DependencyProperty SelectedNodesProperty = DependencyProperty.Register("SelectedNodes", typeof(IEnumerable<ObjectExplorerTreeViewModel>), typeof(RootViewModel));


        #region members
        protected ProjectUiSession Session { get; }
        protected IUiService Service { get; }
        public ObjectExplorerCommands Commands { get; }
        public Dispatcher DispatcherObject { get; protected set; }
        public FilterViewModel FilterModel { get; private set; }
        /// <summary>
        /// Backing list of the top-level tree nodes; RootObjects exposes this same instance, and
        /// DeRegisterChangedEvents walks it.
        /// </summary>
        internal ObservableCollection<ObjectExplorerTreeViewModel> _RootObjects = new ObservableCollection<ObjectExplorerTreeViewModel>();
        /// <summary>
        /// Last search text taken from the name criterion; null until the first search, and every
        /// per-type update narrows by it when it is non-empty.
        /// </summary>
        internal string FilterTerm;
        /// <summary>
        /// True from construction until the first Refresh event, which FilterModelChanged consumes
        /// without filtering.
        /// </summary>
        private bool IsInSetup;

        /// <summary>
        /// Whether a global filter currently narrows each kind of entity, as the last filter update
        /// of that kind found it. The project node hands these on to the nodes below.
        /// </summary>
        internal bool DocumentFilterEnabled { get; set; }
        internal bool QuotationFilterEnabled { get; set; }
        internal bool TagFilterEnabled { get; set; }
        internal bool MemoFilterEnabled { get; set; }
        internal bool NetworkFilterEnabled { get; set; }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public RootViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands)
        {
            // Set before SetupFilter attaches the handler, so the first Refresh the filter model
            // raises afterwards is absorbed by the setup check.
            IsInSetup = true;
            Session = session;
            Service = service;
            Commands = commands;
            // Captures the dispatcher of the constructing thread, the same thread the
            // DependencyObject base is tied to.
            DispatcherObject = Dispatcher.CurrentDispatcher;
            // Starts with an empty selection instead of the property's null default, so readers
            // can enumerate it at once.
            SelectedNodes = Array.Empty<ObjectExplorerTreeViewModel>();
            SetupFilter();
        }

        private void SetupFilter()
        {
            FilterModel = FilterViewModel.CreateGlobalFilterModel(Session.Project);
            FilterModel.Refresh += FilterModelChanged;
            // Index 0 puts the free-text search ahead of the project's global criteria in the
            // list.
            FilterModel.Criteria.Insert(0, new NameFilterCriterion());
        }

        private void FilterModelChanged(object sender, FilterViewModel.RefreshEventArgs e)
        {
            // The first refresh after construction only clears the setup flag; no filtering
            // happens for it.
            if (IsInSetup)
            {
                IsInSetup = false;
                return;
            }

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            var changedCriteria = e.ChangedCriteria;
            // A changed name criterion takes precedence: the tree is re-searched with its text and
            // the other changed criteria are not inspected here, although FilterTreeWithSearchTerm
            // reads the current state of all global criteria anyway.
            FilterCriterionViewModel firstNameFilter = changedCriteria.FirstOrDefault(c => c is NameFilterCriterion);
            if (firstNameFilter != null)
            {
                string filterTerm = ((NameFilterCriterion)firstNameFilter).SearchText;
                FilterTreeWithSearchTerm(filterTerm);
            }
            else
            {
                // Maps each entity type touched by a changed global criterion to that criterion's
                // state; when several touch one type the last wins, e.g. an enabled criterion
                // followed by a removed one, both affecting Document, leaves Document mapped to
                // false.
                Dictionary<Type, bool> affectedObjects = new Dictionary<Type, bool>();
                foreach (var changedCriterion in changedCriteria)
                {
                    if (!changedCriterion.IsGlobal)
                    {
                        continue;
                    }

                    // A criterion no longer in FilterModel.Criteria counts as off, so removing a
                    // filter is reported the same way as disabling it.
                    bool isEnabled = false;
                    if (FilterModel.Criteria.Contains(changedCriterion))
                    {
                        isEnabled = changedCriterion.IsEnabled;
                    }
                    if (changedCriterion.AffectsType(typeof(Document)))
                    {
                        affectedObjects[typeof(Document)] = isEnabled;
                    }
                    if (changedCriterion.AffectsType(typeof(Quotation)))
                    {
                        affectedObjects[typeof(Quotation)] = isEnabled;
                    }
                    if (changedCriterion.AffectsType(typeof(Tag)))
                    {
                        affectedObjects[typeof(Tag)] = isEnabled;
                    }
                    if (changedCriterion.AffectsType(typeof(Memo)))
                    {
                        affectedObjects[typeof(Memo)] = isEnabled;
                    }
                    if (changedCriterion.AffectsType(typeof(NetworkView)))
                    {
                        affectedObjects[typeof(NetworkView)] = isEnabled;
                    }
                }

                // Only types present in the map are refreshed; an event with no global changes
                // leaves the tree untouched.
                UpdateGlobalFilters(affectedObjects);
            }

            stopwatch.Stop();
            var elapsed = stopwatch.ElapsedMilliseconds;
        }

        /// <summary>
        /// Routes each map entry to its per-type update, in the dictionary's enumeration order;
        /// overriding changes how the whole map is applied.
        /// </summary>
        protected virtual void UpdateGlobalFilters(Dictionary<Type, bool> affected)
        {
            foreach (var entry in affected)
            {
                if (entry.Key == typeof(Document))
                {
                    UpdateDocumentFilter(entry.Value);
                }
                if (entry.Key == typeof(Quotation))
                {
                    UpdateQuotationFilter(entry.Value);
                }
                if (entry.Key == typeof(Tag))
                {
                    UpdateTagFilter(entry.Value);
                }
                if (entry.Key == typeof(Memo))
                {
                    UpdateMemoFilter(entry.Value);
                }
                if (entry.Key == typeof(NetworkView))
                {
                    UpdateNetworkFilter(entry.Value);
                }
            }
        }


        #region properties
        public ObservableCollection<ObjectExplorerTreeViewModel> RootObjects
        { get { return _RootObjects; } }

        public IEnumerable<ObjectExplorerTreeViewModel> SelectedNodes
        {
            get { return (IEnumerable<ObjectExplorerTreeViewModel>)GetValue(SelectedNodesProperty); }
            set { SetValue(SelectedNodesProperty, value); }
        }

        /// <summary>
        /// Receives every Refresh…Filter call from this class, so the subclass must provide a
        /// non-null node before any refresh after setup.
        /// </summary>
        public abstract ObjectExplorerTreeViewModel RootModel { get; }
        #endregion

        #region methods
        /// <summary>
        /// Detaches from the filter model and then has each top-level node detach itself; until
        /// this runs, the Refresh subscription keeps this instance reachable from the filter model.
        /// </summary>
        public virtual void DeRegisterChangedEvents()
        {
            if (FilterModel != null)
            {
                FilterModel.Refresh -= FilterModelChanged;
            }
            foreach (ObjectExplorerTreeViewModel child in _RootObjects)
            {
                child.DeRegisterChangedEvents();
            }
        }
        #endregion
        

        internal void SetGlobalFilter(Group[] groups)
        {

        }

        /// <summary>
        /// Matches the term anywhere in "number name", ignoring case; e.g. number 3 and name
        /// "Interview" give "3 Interview", which the term "3 int" matches. Callers here reach it
        /// only when FilterTerm is non-empty.
        /// </summary>
        protected bool IsDocumentInFilter(Document document)
        {
            if (string.Format("{0} {1}".NlsNeutral(), document.Number, document.Name).IndexOf(FilterTerm, StringComparison.InvariantCultureIgnoreCase) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The parameter is not read: the stored flag is recomputed over all criteria, so another
        /// still-enabled global criterion on documents keeps the filtered list in use after the
        /// changed one is switched off.
        /// </summary>
        protected virtual void UpdateDocumentFilter(bool isEnabled)
        {
            DocumentFilterEnabled = GlobalFilterEnabled(typeof(Document));
            List<Document> filtered = GetFilteredDocuments(DocumentFilterEnabled, FilterTerm);
            RootModel.RefreshDocumentFilter(filtered);
        }

        /// <summary>
        /// Same pattern as documents: the flag comes from all current criteria, not from the passed
        /// value.
        /// </summary>
        protected virtual void UpdateQuotationFilter(bool isEnabled)
        {
            QuotationFilterEnabled = GlobalFilterEnabled(typeof(Quotation));
            List<Quotation> filtered = GetFilteredQuotations(QuotationFilterEnabled, FilterTerm);
            RootModel.RefreshQuotationFilter(filtered);
        }

        /// <summary>
        /// Same pattern; tags are then matched on Name in GetFilteredTags, whereas the full search
        /// matches LocalName.
        /// </summary>
        protected virtual void UpdateTagFilter(bool isEnabled)
        {
            TagFilterEnabled = GlobalFilterEnabled(typeof(Tag));
            List<Tag> filtered = GetFilteredTags(TagFilterEnabled, FilterTerm);
            RootModel.RefreshTagFilter(filtered);
        }

        /// <summary>
        /// Same pattern as the other per-type updates, with memos matched on Name.
        /// </summary>
        protected virtual void UpdateMemoFilter(bool isEnabled)
        {
            MemoFilterEnabled = GlobalFilterEnabled(typeof(Memo));
            List<Memo> filtered = GetFilteredMemos(MemoFilterEnabled, FilterTerm);
            RootModel.RefreshMemoFilter(filtered);
        }

        /// <summary>
        /// Unlike the other per-type updates, this one stores the passed flag instead of
        /// re-checking all criteria, and it filters inline instead of through a Get… helper.
        /// </summary>
        protected void UpdateNetworkFilter(bool isEnabled)
        {
            NetworkFilterEnabled = isEnabled;
            List<NetworkView> filtered = Session.Project.NetworkViews.ToList();

            if (isEnabled)
            {
                filtered = Session.Project.FilteredNetworkViews.ToList();
            }

            if (LocalFilterEnabled)
            {
                // Keeps views whose name contains the current search text, ignoring case.
                filtered = filtered.Where(v => v.Name.IndexOf(FilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            RootModel.RefreshNetworkFilter(filtered);
        }

        /// <summary>
        /// Rebuilds every entity and group set from scratch: it chooses the globally filtered or
        /// the full set per type, then narrows it by the term. Groups have no globally filtered
        /// list, so only the term narrows them.
        /// </summary>
        protected virtual void FilterTreeWithSearchTerm(string filterTerm)
        {
            // Stored first so that later per-type global updates keep applying this search.
            FilterTerm = filterTerm;

            HashSet<Document> documents = null;
            if (GlobalFilterEnabled(typeof(Document)))
            {
                documents = new HashSet<Document>(Session.Project.FilteredDocuments);
            }
            else
            {
                documents = new HashSet<Document>(Session.Project.Documents);
            }
            HashSet<DocumentGroup> documentGroups = new HashSet<DocumentGroup>(Session.Project.DocumentGroups);

            HashSet<Quotation> quotations = null;
            if (GlobalFilterEnabled(typeof(Quotation)))
            {
                quotations = new HashSet<Quotation>(Session.Project.FilteredQuotations);
            }
            else
            {
                // The unfiltered quotations are read through the project's
                // IQueryContext<Quotation> view.
                quotations = new HashSet<Quotation>(((IQueryContext<Quotation>)Session.Project).AllQueryElements);
            }

            HashSet<Tag> tags = null;
            if (GlobalFilterEnabled(typeof(Tag)))
            {
                tags = new HashSet<Tag>(Session.Project.FilteredTags);
            }
            else
            {
                tags = new HashSet<Tag>(Session.Project.Tags);
            }
            HashSet<TagGroup> tagGroups = new HashSet<TagGroup>(Session.Project.TagGroups);

            HashSet<Memo> memos = null;
            if (GlobalFilterEnabled(typeof(Memo)))
            {
                memos = new HashSet<Memo>(Session.Project.FilteredMemos);
            }
            else
            {
                memos = new HashSet<Memo>(Session.Project.Memos);
            }
            HashSet<MemoGroup> memoGroups = new HashSet<MemoGroup>(Session.Project.MemoGroups);

            HashSet<NetworkView> networkViews = null;
            if (GlobalFilterEnabled(typeof(NetworkView)))
            {
                networkViews = new HashSet<NetworkView>(Session.Project.FilteredNetworkViews);
            }
            else
            {
                networkViews = new HashSet<NetworkView>(Session.Project.NetworkViews);
            }
            HashSet<NetworkViewGroup> networkViewGroups = new HashSet<NetworkViewGroup>(Session.Project.NetworkViewGroups);

            // A null or empty term skips this block, so clearing the search restores every entity
            // the global filters allow.
            if (!string.IsNullOrEmpty(filterTerm))
            {
                documents = new HashSet<Document>(documents.Where(d => IsDocumentInFilter(d)));
                documentGroups = new HashSet<DocumentGroup>(documentGroups.Where(dg => dg.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                // Here quotations match on FullDisplayName and tags on LocalName, while the
                // per-type updates match SearchCriteriaContent and Name.
                quotations = new HashSet<Quotation>(quotations.Where(q => q.FullDisplayName.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                tags = new HashSet<Tag>(tags.Where(t => t.LocalName.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                tagGroups = new HashSet<TagGroup>(tagGroups.Where(dg => dg.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                memos = new HashSet<Memo>(memos.Where(m => m.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                memoGroups = new HashSet<MemoGroup>(memoGroups.Where(mg => mg.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                networkViews = new HashSet<NetworkView>(networkViews.Where(nv => nv.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
                networkViewGroups = new HashSet<NetworkViewGroup>(networkViewGroups.Where(nvg => nvg.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1));
            }

            // All nine sets are pushed each time, including the ones that did not change.
            RootModel.RefreshDocumentFilter(documents);
            RootModel.RefreshDocumentGroupFilter(documentGroups);
            RootModel.RefreshQuotationFilter(quotations);
            RootModel.RefreshTagFilter(tags);
            RootModel.RefreshTagGroupFilter(tagGroups);
            RootModel.RefreshMemoFilter(memos);
            RootModel.RefreshMemoGroupFilter(memoGroups);
            RootModel.RefreshNetworkFilter(networkViews);
            RootModel.RefreshNetworkGroupFilter(networkViewGroups);
        }

        /// <summary>
        /// True when at least one criterion is global, enabled and affects the type; the order of
        /// criteria does not matter, and an empty list gives false.
        /// </summary>
        internal bool GlobalFilterEnabled(Type affected)
        {
            foreach (var criterion in FilterModel.Criteria)
            {
                if (criterion.IsGlobal && criterion.IsEnabled && criterion.AffectsType(affected))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether a search is active; null and empty both count as off.
        /// </summary>
        internal bool LocalFilterEnabled
        {
            get
            {
                return !string.IsNullOrEmpty(FilterTerm);
            }
        }

        /// <summary>
        /// The filterTerm parameter is not read; the search uses the FilterTerm field through
        /// LocalFilterEnabled and IsDocumentInFilter.
        /// </summary>
        protected List<Document> GetFilteredDocuments(bool isEnabled, string filterTerm)
        {
            List<Document> filtered = null;

            if (isEnabled)
            {
                filtered = Session.Project.FilteredDocuments.ToList();
            }
            else
            {
                filtered = Session.Project.Documents.ToList();
            }

            if (LocalFilterEnabled)
            {
                filtered = filtered.Where(d => IsDocumentInFilter(d)).ToList();
            }

            return filtered;
        }

        protected List<Tag> GetFilteredTags(bool isEnabled, string filterTerm)
        {
            // Starts with all tags and swaps in the project's filtered tags only when the global
            // filter is on.
            List<Tag> filtered = Session.Project.Tags.ToList();

            if (isEnabled)
            {
                filtered = Session.Project.FilteredTags.ToList();
            }
            // The parameter decides whether to narrow, but the match uses the FilterTerm field;
            // the only caller here passes that same field.
            if (!string.IsNullOrEmpty(filterTerm))
            {
                filtered = filtered.Where(t => t.Name.IndexOf(FilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            return filtered;
        }

        protected List<Memo> GetFilteredMemos(bool isEnabled, string filterTerm)
        {
            List<Memo> filtered = null;

            if (isEnabled)
            {
                filtered = Session.Project.FilteredMemos.ToList();
            }
            else
            {
                filtered = Session.Project.Memos.ToList();
            }

            // As with tags, the parameter gates the narrowing and the FilterTerm field supplies
            // the text.
            if (!string.IsNullOrEmpty(filterTerm))
            {
                filtered = filtered.Where(m => m.Name.IndexOf(FilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            return filtered;
        }

        protected List<Quotation> GetFilteredQuotations(bool isEnabled, string filterTerm)
        {
            // Starts from every quotation in the query context, replaced by the project's filtered
            // quotations when the global filter is on.
            List<Quotation> filtered = ((IQueryContext<Quotation>)Session.Project).AllQueryElements.ToList();

            if (isEnabled)
            {
                filtered = Session.Project.FilteredQuotations.ToList();
            }

            if (LocalFilterEnabled)
            {
                // Matches SearchCriteriaContent, ignoring case, instead of a display name.
                filtered = filtered.Where(t => t.SearchCriteriaContent.IndexOf(FilterTerm, StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
            }

            return filtered;
        }

        internal event EventHandler ChildHidden;
        /// <summary>
        /// Raises ChildHidden only when a child becomes hidden; becoming visible is ignored, and
        /// the child is not passed to listeners.
        /// </summary>
        internal void OnChildItemVisibilityChanged(ObjectExplorerTreeViewModel child, bool newVisibility)
        {
            if (newVisibility == true)
            {
                return;
            }

            ChildHidden?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised both for a removed child and when a parent's children are exchanged; listeners
        /// receive no node.
        /// </summary>
        internal event EventHandler ChildRemoved;
        internal void OnChildAdded(ObjectExplorerTreeViewModel parent, ObjectExplorerTreeViewModel child)
        {

        }

        internal void OnChildRemoved(ObjectExplorerTreeViewModel parent, ObjectExplorerTreeViewModel child)
        {
            ChildRemoved?.Invoke(this, EventArgs.Empty);
        }

        internal void OnChildrenExchanged(ObjectExplorerTreeViewModel parent)
        {
            ChildRemoved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Search-box criterion that filters nothing itself: it claims every type and its predicate
        /// accepts every object, so its only effect is its SearchText, which FilterModelChanged
        /// reads.
        /// </summary>
        protected class NameFilterCriterion : SimpleTextCriterionViewModel
        {
            public NameFilterCriterion()
            {
                // Placeholder text for the search box, taken from the localized UI strings.
                HintText = UiStrings.Global__Search.UiString();
            }

            public override bool AffectsType(Type type)
            {
                return true;
            }

            protected override Predicate<object> GetTextSearchPredicate(string text)
            {
                return o => true;
            }
        }
    }
}
