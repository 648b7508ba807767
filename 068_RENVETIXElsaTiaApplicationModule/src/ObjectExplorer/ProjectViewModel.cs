using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// The project node at the top of an explorer tree. It ends the parent chain: the session, the
    /// commands, the root and the filters that the nodes below look up are answered here, and it
    /// holds the sets of entities that the current global filters and search term leave visible.
    /// Its children are one category node per kind of entity.
    /// </summary>
    public class ProjectViewModel : ObjectExplorerTreeViewModel
    {
        private readonly ProjectUiSession Session;
        private readonly RootViewModel RootModel;
        private readonly ObjectExplorerCommands CommandsModel;

        private HashSet<Entity> _VisibleDocuments = new HashSet<Entity>();
        private HashSet<Entity> _VisibleDocumentGroups = new HashSet<Entity>();
        private HashSet<Entity> _VisibleTags = new HashSet<Entity>();
        private HashSet<Entity> _VisibleTagGroups = new HashSet<Entity>();
        private HashSet<Entity> _VisibleMemos = new HashSet<Entity>();
        private HashSet<Entity> _VisibleMemoGroups = new HashSet<Entity>();
        private HashSet<Entity> _VisibleNetworks = new HashSet<Entity>();
        private HashSet<Entity> _VisibleNetworkGroups = new HashSet<Entity>();
        private HashSet<Entity> _VisibleQuotations = new HashSet<Entity>();

        /// <summary>
        /// With loadChildren false only a placeholder child is added, and the category nodes are
        /// built when the node is first expanded.
        /// </summary>
        public ProjectViewModel(ProjectUiSession session, RootViewModel root, ObjectExplorerCommands commands, Entity entity, bool loadChildren)
            : base(null)
        {
            Session = session;
            RootModel = root;
            CommandsModel = commands;
            Entity = entity;
            DispatcherObject = root?.DispatcherObject ?? DispatcherObject;

            UpdateVisibleDocuments();
            UpdateVisibleTags();
            UpdateVisibleMemos();
            UpdateVisibleNetworks();
            UpdateVisibleQuotations();
            UpdateVisibleGroups();

            RegisterChangedEvents();

            if (loadChildren)
            {
                LoadChildren();
                IsLoaded = true;
            }
            else
            {
                AddChild(DummyChild);
            }

            HasVisibleChildren = Children.Count > 0;
        }

        #region Context

        public override ProjectUiSession GetSession() => Session;

        public override Project Project => Entity as Project;

        public override ObjectExplorerCommands Commands => CommandsModel;

        public override RootViewModel Root => RootModel;

        public override ProjectViewModel ProjectModel => this;

        public override FilterViewModel FilterModel => RootModel?.FilterModel;

        #endregion

        #region Filter state

        internal override bool DocumentFilterEnabled => RootModel?.DocumentFilterEnabled ?? false;
        internal override bool TagFilterEnabled => RootModel?.TagFilterEnabled ?? false;
        internal override bool MemoFilterEnabled => RootModel?.MemoFilterEnabled ?? false;
        internal override bool NetworkFilterEnabled => RootModel?.NetworkFilterEnabled ?? false;
        internal override bool QuotationFilterEnabled => RootModel?.QuotationFilterEnabled ?? false;
        internal override bool LocalFilterEnabled => RootModel?.LocalFilterEnabled ?? false;
        internal override string FilterTerm => RootModel?.FilterTerm ?? string.Empty;

        public override HashSet<Entity> VisibleDocuments => _VisibleDocuments;
        public override HashSet<Entity> VisibleDocumentGroups => _VisibleDocumentGroups;
        public override HashSet<Entity> VisibleTags => _VisibleTags;
        public override HashSet<Entity> VisibleTagGroups => _VisibleTagGroups;
        public override HashSet<Entity> VisibleMemos => _VisibleMemos;
        public override HashSet<Entity> VisibleMemoGroups => _VisibleMemoGroups;
        public override HashSet<Entity> VisibleNetworks => _VisibleNetworks;
        public override HashSet<Entity> VisibleNetworkGroups => _VisibleNetworkGroups;
        public override HashSet<Entity> VisibleQuotations => _VisibleQuotations;

        /// <summary>
        /// The items that pass the global filter (only when applyFilter is set and a predicate is
        /// given) and contain the search text. Documents are matched on "number name", quotations
        /// on their full display name and everything else on its name, ignoring case.
        /// </summary>
        protected IEnumerable<Entity> GetVisibleItems(IEnumerable<Entity> items, Predicate<object> globalFilterPredicate, string filterText, bool applyFilter)
        {
            var result = items ?? Enumerable.Empty<Entity>();

            if (applyFilter && globalFilterPredicate != null)
                result = result.Where(item => globalFilterPredicate(item));

            if (!string.IsNullOrEmpty(filterText))
                result = result.Where(item => MatchesSearchText(item, filterText));

            return result.ToList();
        }

        private static bool MatchesSearchText(Entity entity, string filterText)
        {
            var text = entity switch
            {
                Document document => $"{document.Number} {document.Name}".NlsNeutral(),
                Quotation quotation => quotation.FullDisplayName,
                _ => entity.Name
            };

            return text != null && text.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) != -1;
        }

        private HashSet<Entity> GetVisibleSet(IEnumerable<Entity> items, Type type, bool applyFilter) =>
            new HashSet<Entity>(GetVisibleItems(items, FilterModel?.GetGloableFilterPredicateForType(type), FilterTerm, applyFilter));

        public void UpdateVisibleDocuments()
        {
            _VisibleDocuments = GetVisibleSet(Project?.Documents, typeof(Document), DocumentFilterEnabled);
        }

        public void UpdateVisibleTags()
        {
            _VisibleTags = GetVisibleSet(Project?.Tags, typeof(Tag), TagFilterEnabled);
        }

        public void UpdateVisibleMemos()
        {
            _VisibleMemos = GetVisibleSet(Project?.Memos, typeof(Memo), MemoFilterEnabled);
        }

        public void UpdateVisibleNetworks()
        {
            _VisibleNetworks = GetVisibleSet(Project?.NetworkViews, typeof(NetworkView), NetworkFilterEnabled);
        }

        public void UpdateVisibleQuotations()
        {
            _VisibleQuotations = GetVisibleSet((Project as IQueryContext<Quotation>)?.AllQueryElements, typeof(Quotation), QuotationFilterEnabled);
        }

        /// <summary>
        /// Groups are narrowed by the search term only, never by a global filter.
        /// </summary>
        private void UpdateVisibleGroups()
        {
            _VisibleDocumentGroups = GetVisibleSet(Project?.DocumentGroups, typeof(DocumentGroup), false);
            _VisibleTagGroups = GetVisibleSet(Project?.TagGroups, typeof(TagGroup), false);
            _VisibleMemoGroups = GetVisibleSet(Project?.MemoGroups, typeof(MemoGroup), false);
            _VisibleNetworkGroups = GetVisibleSet(Project?.NetworkViewGroups, typeof(NetworkViewGroup), false);
        }

        public void SetFilteredDocuments(IEnumerable<Document> documents) => _VisibleDocuments = new HashSet<Entity>(documents);

        public void SetFilteredTags(IEnumerable<Tag> tags) => _VisibleTags = new HashSet<Entity>(tags);

        public void SetFilteredMemos(IEnumerable<Memo> memos) => _VisibleMemos = new HashSet<Entity>(memos);

        public void SetFilteredOuotations(IEnumerable<Quotation> quotations) => _VisibleQuotations = new HashSet<Entity>(quotations);

        /// <summary>
        /// Takes the new visible documents and hands them on to the nodes below.
        /// </summary>
        public void SetVisibleDocuments(List<Document> documents) => RefreshDocumentFilter(documents);

        public void SetVisibleTagss(List<Tag> tags) => RefreshTagFilter(tags);

        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            SetFilteredDocuments(documents);
            ForEachLoadedChild(child => child.RefreshDocumentFilter(documents));
        }

        public override void RefreshDocumentGroupFilter(IEnumerable<DocumentGroup> groups)
        {
            _VisibleDocumentGroups = new HashSet<Entity>(groups);
            ForEachLoadedChild(child => child.RefreshDocumentGroupFilter(groups));
        }

        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            SetFilteredOuotations(quotations);
            ForEachLoadedChild(child => child.RefreshQuotationFilter(quotations));
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            SetFilteredTags(tags);
            ForEachLoadedChild(child => child.RefreshTagFilter(tags));
        }

        public override void RefreshTagGroupFilter(IEnumerable<TagGroup> groups)
        {
            _VisibleTagGroups = new HashSet<Entity>(groups);
            ForEachLoadedChild(child => child.RefreshTagGroupFilter(groups));
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            SetFilteredMemos(memos);
            ForEachLoadedChild(child => child.RefreshMemoFilter(memos));
        }

        public override void RefreshMemoGroupFilter(IEnumerable<MemoGroup> groups)
        {
            _VisibleMemoGroups = new HashSet<Entity>(groups);
            ForEachLoadedChild(child => child.RefreshMemoGroupFilter(groups));
        }

        public override void RefreshNetworkFilter(IEnumerable<NetworkView> views)
        {
            _VisibleNetworks = new HashSet<Entity>(views);
            ForEachLoadedChild(child => child.RefreshNetworkFilter(views));
        }

        public override void RefreshNetworkGroupFilter(IEnumerable<NetworkViewGroup> groups)
        {
            _VisibleNetworkGroups = new HashSet<Entity>(groups);
            ForEachLoadedChild(child => child.RefreshNetworkGroupFilter(groups));
        }

        /// <summary>
        /// An unloaded node holds only the placeholder; its category nodes read the visible sets
        /// when they are built.
        /// </summary>
        private void ForEachLoadedChild(Action<ObjectExplorerTreeViewModel> action)
        {
            if (!IsLoaded)
                return;

            foreach (var child in Children.ToList())
                action(child);
        }

        #endregion

        #region Children

        public override bool HasReferencesForChildren => Project != null;

        public override void LoadChildren()
        {
            if (Project == null)
                return;

            var children = new ObservableCollection<ObjectExplorerTreeViewModel>
            {
                new EntitiesTreeViewModel(this, UiStrings.Global__Documents.UiString(), Classification.Documents),
                new EntitiesTreeViewModel(this, UiStrings.Global__Codes.UiString(), Classification.Tags),
                new EntitiesTreeViewModel(this, UiStrings.Global__Memos.UiString(), Classification.Memos),
                new EntitiesTreeViewModel(this, UiStrings.Global__Networks.UiString(), Classification.NetworkViews),
                new EntitiesTreeViewModel(this, UiStrings.Global__Document_Groups.UiString(), Classification.DocumentGroups),
                new EntitiesTreeViewModel(this, UiStrings.Global__Code_Groups.UiString(), Classification.TagGroups),
                new EntitiesTreeViewModel(this, UiStrings.Global__Memo_Groups.UiString(), Classification.MemoGroups),
                new EntitiesTreeViewModel(this, UiStrings.Global__Network_Groups.UiString(), Classification.NetworkViewGroups),
            };

            PopulateChildren(children);
        }

        #endregion

        #region upkeep

        /// <summary>
        /// Watches the project entity itself; subclasses add the project's collections they follow.
        /// </summary>
        protected virtual void RegisterChangedEvents()
        {
            RegisterChangedEvents(Entity);
        }

        #endregion
    }
}
