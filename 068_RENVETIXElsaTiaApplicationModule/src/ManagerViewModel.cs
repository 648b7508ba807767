/*
 * Provides the shared view model for manager windows that list items of one entity type next to
 * groups of them. The constructor first builds the text search configuration, then subscribes to
 * the collection-changed events of the Groups and Items views, then creates the commands. Those
 * view events toggle the empty-state flags and keep a weak Name-change subscription on each group
 * model, so that renaming a group re-sorts the group list while it is sorted by name. Text search
 * runs an engine over the currently visible item models and then either reports no hits or opens a
 * hit list. ShowEntities records entities to select, and ShowSelection resolves them to view
 * models, expands their ancestors and selects them.
 */
using DevExpress.Mvvm.UI.Interactivity;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    /// <summary>
    /// TItem and TGroup are the model entity types, and the two view model types wrap them through
    /// ModelViewModel&lt;T&gt;, which is what the casts below rely on.
    /// </summary>
    public abstract class ManagerViewModel<TItem, TGroup, TItemViewModel, TGroupViewModel>
        : ManagerViewModelBase<TItemViewModel, TGroupViewModel>
        where TItem : Entity
        where TGroup : Entity
        where TItemViewModel : ModelViewModel<TItem>
        where TGroupViewModel : ModelViewModel<TGroup>
    {
        /// <summary>
        /// Compared against the last path segment of the active group sort property, so a sort path
        /// such as "Model.Name" also counts as sorting by this property.
        /// </summary>
        private const string GroupSortPropertyName = nameof(Entity.Name);
        /// <summary>
        /// Group models that currently have the sort handler attached. The bool results of Add and
        /// Remove keep subscribing and unsubscribing idempotent: a model reported twice gets one
        /// handler, and removing an unknown model does nothing.
        /// </summary>
        private readonly HashSet<INotifyPropertyChanged> _sortSubscribedGroupModels = new();

        /// <summary>
        /// Entities waiting to be selected. ShowEntities sets it, and ShowSelection consumes and
        /// clears it; null means nothing is pending.
        /// </summary>
        protected IEnumerable<Entity> SelectWhenLoaded;

        #region Constructor

        /// <summary>
        /// CreateTextSearchConfiguration is an abstract call made from the base constructor, so the
        /// override runs before the derived constructor body and must not depend on state that body
        /// sets. ConnectEvents dereferences Groups.View and Items.View, so both must exist once the
        /// base constructor returns.
        /// </summary>
        public ManagerViewModel(ProjectUiSession session, IManagerViewModelInteractionService interactionService)
            : base(session, interactionService)
        {
            CreateTextSearchConfiguration();
            ConnectEvents();

            CreateCommands();
        }

        // to be overridden by concrete instances of Manager VMs s.t. TextSearchConfiguration is instantiated with
        // ... the appropriate options [specific to each type of entity being managed]
        public abstract void CreateTextSearchConfiguration();

        #endregion

        #region Events Connection

        /// <summary>
        /// The casts need both views to raise INotifyCollectionChanged. The handlers below also
        /// cast the sender to ListCollectionView, so each view must be one.
        /// </summary>
        private void ConnectEvents()
        {
            ((INotifyCollectionChanged)Groups.View).CollectionChanged += View_CollectionChanged;
            ((INotifyCollectionChanged)Items.View).CollectionChanged += View_ItemCollectionChanged;
        }

        /// <summary>
        /// The empty state is shown only when no filter is set and the view is empty, so a filter
        /// that hides every item does not turn it on. It is hidden again as soon as any item is
        /// visible. For example, if a filter is active and zero items pass, the flag keeps its
        /// previous value.
        /// </summary>
        protected virtual void View_ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var view = (ListCollectionView)sender;
            if (view.Filter is null && view.IsEmpty && !IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = true;
                return;
            }

            if (!view.IsEmpty && IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = false;
            }
        }

        /// <summary>
        /// Same empty-state rule as for items. The sort subscriptions are updated first so that
        /// they stay in step even when the method returns early.
        /// </summary>
        private void View_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateGroupSortSubscriptions(e);

            ListCollectionView view = (ListCollectionView)sender;

            if (view.Filter is null && view.IsEmpty && !IsGroupsEmptyStateVisible)
            {
                IsGroupsEmptyStateVisible = true;
                return;
            }

            if (!view.IsEmpty && IsGroupsEmptyStateVisible)
            {
                IsGroupsEmptyStateVisible = false;
            }
        }

        /// <summary>
        /// A Reset carries no item lists, so every subscription is rebuilt from the current view.
        /// Otherwise removed groups are unsubscribed before added ones are subscribed, so a Replace
        /// that keeps the same model ends with that model subscribed exactly once.
        /// </summary>
        private void UpdateGroupSortSubscriptions(NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ResubscribeAllGroupsForSort();
                return;
            }

            if (e.OldItems is not null)
            {
                foreach (var groupVM in e.OldItems.OfType<ModelViewModel<TGroup>>())
                {
                    UnsubscribeGroupForSort(groupVM.Model);
                }
            }

            if (e.NewItems is not null)
            {
                foreach (var groupVM in e.NewItems.OfType<ModelViewModel<TGroup>>())
                {
                    SubscribeGroupForSort(groupVM.Model);
                }
            }
        }

        /// <summary>
        /// PropertyChangedEventManager holds the handler weakly, so this subscription does not keep
        /// the group model alive. The handler only fires for changes to the Name property.
        /// </summary>
        private void SubscribeGroupForSort(INotifyPropertyChanged model)
        {
            if (model is null || !_sortSubscribedGroupModels.Add(model))
            {
                return;
            }

            PropertyChangedEventManager.AddHandler(model, OnGroupModelSortPropertyChanged, GroupSortPropertyName);
        }

        /// <summary>
        /// Only models recorded in the set are detached, so a null or never-subscribed model is
        /// ignored.
        /// </summary>
        private void UnsubscribeGroupForSort(INotifyPropertyChanged model)
        {
            if (model is null || !_sortSubscribedGroupModels.Remove(model))
            {
                return;
            }

            PropertyChangedEventManager.RemoveHandler(model, OnGroupModelSortPropertyChanged, GroupSortPropertyName);
        }

        private void ResubscribeAllGroupsForSort()
        {
            // ToList takes a snapshot because UnsubscribeGroupForSort removes entries from the
            // set, and modifying a HashSet while enumerating it directly throws.
            foreach (INotifyPropertyChanged model in _sortSubscribedGroupModels.ToList())
            {
                UnsubscribeGroupForSort(model);
            }

            if (Groups?.View is null)
            {
                return;
            }

            // Resubscribes every group view model that enumerating the view yields now. Entries of
            // other types are skipped by OfType.
            foreach (var groupVM in Groups.View.Cast<object>().OfType<ModelViewModel<TGroup>>())
            {
                SubscribeGroupForSort(groupVM.Model);
            }
        }

        /// <summary>
        /// The check and refresh are queued at Background priority rather than run inside the
        /// change notification. The refresh happens only if the active group sort ends in Name:
        /// with "Name" or "X.Name" it refreshes, with "Created" or an empty value it does nothing.
        /// </summary>
        private void OnGroupModelSortPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() =>
            {
                string activeSortPropertyName = InteractionService?.GroupsActiveSortPropertyName;
                if (string.IsNullOrEmpty(activeSortPropertyName) || LastPathSegment(activeSortPropertyName) != GroupSortPropertyName)
                {
                    return;
                }

                InteractionService.RefreshGroupsList();
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Returns the text after the last dot, or the whole path when there is no dot. For
        /// example, "Model.Name" gives "Name", "Name" gives "Name", and "Name." gives an empty
        /// string.
        /// </summary>
        private static string LastPathSegment(string path)
        {
            int lastIndexOfDot = path.LastIndexOf('.');
            if (lastIndexOfDot < 0)
            {
                return path;
            }

            return path[(lastIndexOfDot + 1)..];
        }

        private void CreateCommands()
        {
            TextSearchCommand = new GenericCommand(TextSearch_Execute);
            // The selector lambda ties this command to SelectedGroups; whether it may run is
            // decided by ChangeOperation_CanExecute.
            ChangeOperationCommand = this.CreatePropertyObserverCommand(ChangeOperation_CanExecute, ChangeOperation_Execute, subject => subject.SelectedGroups);
            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
        }

        /// <summary>
        /// Any IModelViewModel counts as an item here, not only TItemViewModel.
        /// </summary>
        protected override bool IsItem(object value)
        {
            return value is IModelViewModel;
        }
        #endregion

        #region Public Properties

        #region DependencyProperty: HelpLinkExecuteCommand
        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get { return (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty); }
            set { SetValue(HelpLinkExecuteCommandProperty, value); }
        }

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each constructed manager
        /// type registers this property with its own owner type.
        /// </summary>
        public static readonly DependencyProperty HelpLinkExecuteCommandProperty =
            DependencyProperty.Register(nameof(HelpLinkExecuteCommand), typeof(GenericCommand<object[]>), typeof(ManagerViewModel<TItem, TGroup, TItemViewModel, TGroupViewModel>),
                new PropertyMetadata(null));
        #endregion

        #region DependencyProperty: TextSearchConfiguration
        public TextSearchConfiguration TextSearchConfiguration
        {
            get { return (TextSearchConfiguration)GetValue(TextSearchConfigurationProperty); }
            set
            {
                SetValue(TextSearchConfigurationProperty, value);
            }
        }

        public static readonly DependencyProperty TextSearchConfigurationProperty =
            DependencyProperty.Register(nameof(TextSearchConfiguration), typeof(TextSearchConfiguration), typeof(ManagerViewModel<TItem, TGroup, TItemViewModel, TGroupViewModel>),
                new PropertyMetadata(null));
        #endregion

        #region DependencyProperty: TextSearchCommand

        public GenericCommand TextSearchCommand
        {
            get { return (GenericCommand)GetValue(TextSearchCommandProperty); }
            set
            {
                SetValue(TextSearchCommandProperty, value);
            }
        }

        public static readonly DependencyProperty TextSearchCommandProperty =
            DependencyProperty.Register(nameof(TextSearchCommand), typeof(GenericCommand), typeof(ManagerViewModel<TItem, TGroup, TItemViewModel, TGroupViewModel>),
                new PropertyMetadata(null));
        #endregion

        /// <summary>
        /// The query is deferred, so each read re-enumerates the project's users and sorts them by
        /// name again.
        /// </summary>
        public IEnumerable<User> Authors
        {
            get { return Session.Project.Users.OrderBy(u => u.Name); }
        }

        /// <summary>
        /// Reports false both when SelectedItems is null and when it is empty.
        /// </summary>
        internal bool HasSelection()
        {
            var items = SelectedItems;
            if (items == null)
            {
                return false;
            }

            return items.Any();
        }

        /// <summary>
        /// Same null-or-empty rule as HasSelection, applied to SelectedGroups.
        /// </summary>
        internal bool HasGroupSelection()
        {
            var groups = SelectedGroups;
            if (groups == null)
            {
                return false;
            }

            return groups.Any();
        }

        /// <summary>
        /// Returns null unless at least one group is selected. Otherwise it returns a materialized
        /// list of the visible item models, taken from FilteredItems when the view is hierarchical
        /// and FilteredItems is non-null, and from enumerating the view in every other case.
        /// </summary>
        internal IEnumerable<Entity> GetEntities()
        {
            return HasGroupSelection()
                ? (Items.View as HierarchicalListCollectionView)?.FilteredItems?.OfType<ModelViewModel<TItem>>().Select(vm => vm.Model).ToList()
                      ?? Items.View.OfType<ModelViewModel<TItem>>().Select(vm => vm.Model).ToList()
                : null;
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Shared by every instance of the same closed type, so callers must treat it as read-only.
        /// </summary>
        private static readonly HashSet<TItem> EmptyItemSet = new();

        /// <summary>
        /// A single-entry cache keyed by the group view model reference and the version of its
        /// AllQueryElements, so repeated membership checks for one group use hash lookups. For
        /// example, if group A is cached at version 5, a call for A at version 5 reuses the set, A
        /// at version 6 rebuilds it, and a call for B replaces A's entry. Groups that are not
        /// IQueryContext&lt;TItem&gt;, or whose element list is null, get the empty set.
        /// </summary>
        protected HashSet<TItem> GetItemInGroupPredicateCache(TGroupViewModel groupVM)
        {
            var group = ((ModelViewModel<TGroup>)groupVM)?.Model;

            if (group is not IQueryContext<TItem> queryContext)
            {
                return EmptyItemSet;
            }

            var entities = queryContext.AllQueryElements;
            if (entities == null)
            {
                return EmptyItemSet;
            }

            if (ItemInGroupPredicateCache == null
                || !ReferenceEquals(ItemInGroupPredicateCache.Item1, groupVM)
                || ItemInGroupPredicateCache.Item2 != entities.GetVersion())
            {
                ItemInGroupPredicateCache = new Tuple<TGroupViewModel, int, HashSet<TItem>>(groupVM, entities.GetVersion(), new HashSet<TItem>(entities));
            }

            return ItemInGroupPredicateCache.Item3;
        }

        /// <summary>
        /// Holds the group view model, the element-list version at build time, and the set of items
        /// built from that list.
        /// </summary>
        private Tuple<TGroupViewModel, int, HashSet<TItem>> ItemInGroupPredicateCache;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Does nothing when both the search term and the author are empty. With only an author
        /// set, EntitySearchEngine is used; with a term, EntityTextSearchEngine is used and also
        /// receives the UI service.
        /// </summary>
        private void TextSearch_Execute()
        {
            if (string.IsNullOrEmpty(TextSearchConfiguration.SearchTerm) && TextSearchConfiguration.Author == null)
            {
                return;
            }

            SearchEngine engine = null;
            if (string.IsNullOrEmpty(TextSearchConfiguration.SearchTerm))
            {
                engine = new EntitySearchEngine(Session, TextSearchConfiguration);
            }
            else
            {
                engine = new EntityTextSearchEngine(Session, TextSearchConfiguration, InteractionService.UiService);
            }

            // Searches only what is currently visible, in the same order of preference as
            // GetEntities, keeping only ModelViewModel<TItem> entries.
            IEnumerable source = (Items.View as HierarchicalListCollectionView)?.FilteredItems ?? (IEnumerable)Items.View;
            engine.Entities = source.OfType<ModelViewModel<TItem>>().Select(vm => vm.Model).ToList();

            // Hits are assigned inside the work callback. If the callback never assigns them, hits
            // stays null and the no-hits message is shown.
            IEnumerable<Hit> hits = null;
            InteractionService.UiService.ExecuteWorkTransactionless(true, UiStrings.Global__Text_Search.UiString(), workUnit =>
            {
                hits = engine.Search(workUnit);
                return WorkUnit.WorkOutcome.Finished;
            });

            if ((hits == null) || (hits.Count() == 0))
            {
                // The message is formatted with the search term and the first scope that
                // GetScopeTerm finds.
                UiString fmt = UiStrings.Global__The_query_for_〳0〵_did_not_result_in_any.UiString();
                var scope = GetScopeTerm();
                fmt = string.Format(fmt, TextSearchConfiguration.SearchTerm, scope).UiString();

                InteractionService.UiService.Inform(fmt, UiStrings.Global__No_Hits_for_Query.UiString());
            }
            else
            {
                // The hit list receives the same entity list that was searched, and its caption is
                // built from that list.
                var parameters = new OpenTextSearchHitlistService.Parameters
                {
                    Hits = hits,
                    Caption = CreateHitListTitle(engine.Entities),
                    Configuration = TextSearchConfiguration,
                    Entities = engine.Entities,
                };
                OpenTextSearchHitlistService.Execute(Session, parameters);
            }
        }

        /// <summary>
        /// A null argument is ignored and leaves any pending selection as it is. An empty list, or
        /// a missing Items list, clears the pending selection. The selection is applied now only
        /// while the manager is open; otherwise it waits for a later ShowSelection call.
        /// </summary>
        public override void ShowEntities(IEnumerable<Entity> entities)
        {
            if (entities == null) { return; }

            if (Items != null && entities.Any())
            {
                SelectWhenLoaded = entities;
            }
            else
            {
                SelectWhenLoaded = null;
            }

            if (ManagerIsOpen)
            {
                ShowSelection();
            }
        }

        public void ShowEntities(IEnumerable<Entity> entities, IReadOnlyList<Entity> selected)
        {
            ShowEntities(entities);
        }

        /// <summary>
        /// Folders are looked up among the visible entries, while other entities are looked up in
        /// Items.Source, so items hidden by a filter can still be found. Entities with no view
        /// model are skipped, and the pending list is cleared at the end even if nothing matched.
        /// </summary>
        public override void ShowSelection()
        {
            if (SelectWhenLoaded == null) { return; }

            // Items.Source must contain TItemViewModel instances for this cast to succeed.
            var list = (IEnumerable<TItemViewModel>)Items.Source;

            var viewModels = new List<object>();
            bool expansionChanged = false;
            foreach (Entity entity in SelectWhenLoaded)
            {
                object viewModel;
                if (entity is Folder folder)
                {
                    viewModel = FindFolderViewModel(folder);
                }
                else
                {
                    // Matches by reference equality on the model, since both operands are compared
                    // as Entity.
                    viewModel = list.FirstOrDefault(vm => vm.Model == entity);
                }

                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                    // Walks from the view model up through its Parent chain, expanding every
                    // ancestor. expansionChanged records whether any of them was collapsed before.
                    var proposal = viewModel as IHierarchicalItem;
                    while (proposal != null)
                    {
                        if (!proposal.IsExpanded)
                        {
                            expansionChanged = true;
                        }
                        proposal.IsExpanded = true;
                        proposal = proposal.Parent;
                    }
                }
            }

            if (expansionChanged && ItemsListMode == ListMode.Flat)
            {
                // Current ItemsListMode is flat, so there is no need for Dispatcher.
                RefreshDisplayedList();
            }

            // Both selections are taken from the same resolved list, split by type.
            SelectedItems = viewModels.OfType<TItemViewModel>().ToArray();
            SelectedFolders = viewModels.OfType<ApplicationModules.Common.Lists.ViewModel.FolderViewModel>().ToArray();

            // Passes the first pending entity, even when no view model was found for it.
            InteractionService.ShowSelectedItem(SelectWhenLoaded.FirstOrDefault());
            SelectWhenLoaded = null;
        }

        /// <summary>
        /// Searches only the visible entries, using the same source as text search, and matches on
        /// the Folder with ==. It returns null when there is no view or no match.
        /// </summary>
        private ApplicationModules.Common.Lists.ViewModel.FolderViewModel FindFolderViewModel(Folder folder)
        {
            var view = (Items.View as HierarchicalListCollectionView)?.FilteredItems ?? (IEnumerable)Items.View;

            if (view == null)
            {
                return null;
            }

            return view.OfType<ApplicationModules.Common.Lists.ViewModel.FolderViewModel>().FirstOrDefault(fvm => fvm.Folder == folder);
        }

        /// <summary>
        /// Only a hierarchical view is refreshed; for any other view this does nothing.
        /// </summary>
        protected virtual void RefreshDisplayedList()
        {
            (Items.View as HierarchicalListCollectionView)?.Refresh();
        }
        #endregion

        #region DependencyProperties

        #region DependencyProperty: ChangeOperationCommand
        public ObserverCommand ChangeOperationCommand
        {
            get { return (ObserverCommand)GetValue(ChangeOperationCommandProperty); }
            set { SetValue(ChangeOperationCommandProperty, value); }
        }

        public static readonly DependencyProperty ChangeOperationCommandProperty =
            DependencyProperty.Register("ChangeOperationCommand", typeof(ObserverCommand), typeof(ManagerViewModel<TItem, TGroup, TItemViewModel, TGroupViewModel>),
                new PropertyMetadata(null));

        /// <summary>
        /// Enabled only while the advanced filter contains an ItemInGroupsCriterion with exactly
        /// these type arguments. It is false when there is no advanced filter.
        /// </summary>
        protected virtual void ChangeOperation_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = ItemsAdvancedFilter?.Criteria.OfType<ItemInGroupsCriterion<TGroupViewModel, TItemViewModel>>().Any() ?? false;
        }

        /// <summary>
        /// Flips the first matching criterion: Or becomes And, and every other value becomes Or.
        /// </summary>
        private void ChangeOperation_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var itemInGroupsCriterion = ItemsAdvancedFilter?.Criteria
                .OfType<ItemInGroupsCriterion<TGroupViewModel, TItemViewModel>>()
                .FirstOrDefault();
            if (itemInGroupsCriterion is null)
            {
                return;
            }

            if (itemInGroupsCriterion.FilterSetOperation == Model.Filters.FilterSetOperation.Or)
            {
                itemInGroupsCriterion.FilterSetOperation = Model.Filters.FilterSetOperation.And;
            }
            else
            {
                itemInGroupsCriterion.FilterSetOperation = Model.Filters.FilterSetOperation.Or;
            }
        }

        /// <summary>
        /// Handlers are detached from all old groups before being attached to the new ones, so a
        /// group present in both lists ends with exactly one handler per event. Both lists must be
        /// non-null, and each entry must be an IEntityGroup&lt;Entity&gt; that implements
        /// INotifyPropertyChanged, because the casts are not checked.
        /// </summary>
        protected void SetGroupChangedEvents(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
        {
            foreach (Entity oldGroup in oldValue)
            {
                var oldEntityGroup = oldGroup as IEntityGroup<Entity>;
                if (oldEntityGroup.ExplicitEntries is INotifyCollectionChanged explicitEntryCollection)
                {
                    explicitEntryCollection.CollectionChanged -= EntitieesInGroup_CollectionChanged;
                }
                ((INotifyPropertyChanged)oldEntityGroup).PropertyChanged -= SmartGroupQuery_PropertyChanged;
            }
            foreach (Entity newGroup in newValue)
            {
                var newEntityGroup = newGroup as IEntityGroup<Entity>;
                if (newEntityGroup.ExplicitEntries is INotifyCollectionChanged explicitEntryCollection)
                {
                    explicitEntryCollection.CollectionChanged += EntitieesInGroup_CollectionChanged;
                }
                ((INotifyPropertyChanged)newEntityGroup).PropertyChanged += SmartGroupQuery_PropertyChanged;
            }
        }

        /// <summary>
        /// Any change to a group's explicit entries queues a refresh of the advanced filter on the
        /// dispatcher instead of running it inside the collection notification.
        /// </summary>
        private void EntitieesInGroup_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() =>
            {
                ItemsAdvancedFilter?.RequestRefresh();
            });
        }

        /// <summary>
        /// Only a PackedTerm change triggers the queued refresh; all other property changes are
        /// ignored.
        /// </summary>
        private void SmartGroupQuery_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Model.CoreModel.Groups.Group.PackedTerm))
            {
                Dispatcher.InvokeAsync(() =>
                {
                    ItemsAdvancedFilter?.RequestRefresh();
                });
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Returns the generic title when the list is null or empty. The entity type is read from
        /// the first entity only: a document, code or quotation gets the singular label with its
        /// name, or the plural label with the names joined by ConcatenateEntityNames(120) when
        /// there are several. Any other type keeps the generic title.
        /// </summary>
        protected virtual UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            UiString title = UiStrings.Global__Text_Search_Result.UiString();
            if (entities == null)
            {
                return title;
            }

            Entity firstEntity = entities.FirstOrDefault();
            if (firstEntity == null)
            {
                return title;
            }

            switch (firstEntity.EntityType)
            {
                case EntityType.Document:
                    if (entities.Count() == 1)
                    {
                        title = string.Format(UiStrings.Global__Document〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        title = string.Format(UiStrings.Global__Documents〳Colon〵_〳0〵, entities.ToArray().ConcatenateEntityNames(120)).UiString();
                    }
                    break;

                case EntityType.Tag:
                    if (entities.Count() == 1)
                    {
                        title = string.Format(UiStrings.Global__Code〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        title = string.Format(UiStrings.Global__Codes〳Colon〵_〳0〵, entities.ToArray().ConcatenateEntityNames(120)).UiString();
                    }
                    break;

                case EntityType.Quotation:
                    if (entities.Count() == 1)
                    {
                        title = string.Format(UiStrings.Global__Quotation〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        title = string.Format(UiStrings.Global__Quotations〳Colon〵_〳0〵, entities.ToArray().ConcatenateEntityNames(120)).UiString();
                    }
                    break;
            }
            return title;
        }

        /// <summary>
        /// The first flag set in this fixed order wins, and Entities is the fallback. For example,
        /// with both Documents and Quotations set, the scope shown is Documents.
        /// </summary>
        private UiString GetScopeTerm()
        {
            UiString scope = UiStrings.Global__Entities.UiString();
            if (TextSearchConfiguration.CodeLinks)
            {
                scope = UiStrings.Global__Code〳Hyphen〵Code_Links.UiString();
            }
            else if (TextSearchConfiguration.DocumentGroups)
            {
                scope = UiStrings.Global__Document_Groups.UiString();
            }
            else if (TextSearchConfiguration.Documents)
            {
                scope = UiStrings.Global__Documents.UiString();
            }
            else if (TextSearchConfiguration.HyperLinks)
            {
                scope = UiStrings.Global__Hyperlink.UiString();
            }
            else if (TextSearchConfiguration.MemoGroups)
            {
                scope = UiStrings.Global__Memo_Groups.UiString();
            }
            else if (TextSearchConfiguration.Memos)
            {
                scope = UiStrings.Global__Memos.UiString();
            }
            else if (TextSearchConfiguration.NetworkViewGroups)
            {
                scope = UiStrings.Global__Network_Groups.UiString();
            }
            else if (TextSearchConfiguration.NetworkViews)
            {
                scope = UiStrings.Global__Networks.UiString();
            }
            else if (TextSearchConfiguration.Quotations)
            {
                scope = UiStrings.Global__Quotations.UiString();
            }
            else if (TextSearchConfiguration.TagGroups)
            {
                scope = UiStrings.Global__Code_Groups.UiString();
            }
            else if (TextSearchConfiguration.Tags)
            {
                scope = UiStrings.Global__Codes.UiString();
            }
            else if (TextSearchConfiguration.Users)
            {
                scope = UiStrings.Global__Users.UiString();
            }

            return scope;
        }

        /// <summary>
        /// The search criterion offered for items filters by entity name.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new EntityViewModelNameCriterion(UiStrings.Global__Search_Entities.UiString());
        }

        /// <summary>
        /// None means no criterion. Every type not listed here is passed to the base class.
        /// OnlyMine uses the session's current user, which is null if Session is null.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.None:
                    return null;
                case ManagerFilterType.Today: return new IsEntityViewModelCreatedOrModifiedTodayCriterion(UiStrings.Global__Show_entities_created_or_modified_today.UiString(), UiStrings.Global__Show_entities_not_created_or_modified_today.UiString());
                case ManagerFilterType.ThisWeek: return new IsEntityViewModelCreatedOrModifiedThisWeekCriterion(UiStrings.Global__Show_entities_modified_this_week.UiString(), UiStrings.Global__Show_entities_not_modified_this_week.UiString());
                case ManagerFilterType.OnlyMine: return new IsEntityViewModelCreatedOrModifiedByUserCriterion(UiStrings.Global__Show_entities_created_or_modified_by_Item.UiString(), UiStrings.Global__Show_entities_not_created_or_modified_by_Item.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented: return new IsEntityViewModelCommentedCriterion(UiStrings.Global__Show_entities_with_comments.UiString(), UiStrings.Global__Show_entities_without_comments.UiString());

                case ManagerFilterType.FreeCodes: return new IsTagViewModelFreeCodeCriterion(UiStrings.Global__Show_free_codes.UiString(), UiStrings.Global__Show_〳QuotOpen〵non〳Hyphen〵free〳QuotClose〵_codes.UiString());
                case ManagerFilterType.AbstractCodes: return new IsTagViewModelAbstractCodeCriterion(UiStrings.Global__Show_abstract_codes.UiString(), UiStrings.Global__Show_non〳Hyphen〵abstract_codes.UiString());
                case ManagerFilterType.SmartCodes: return new IsTagViewModelSmartCodeCriterion(UiStrings.Global__Show_smart_codes.UiString(), UiStrings.Global__Show_non〳Hyphen〵smart_codes.UiString());
                case ManagerFilterType.ColoredCodes: return new HasTagViewModelColorDefinitionCriterion(UiStrings.Global__Show_codes_with_a_defined_color.UiString(), UiStrings.Global__Show_codes_without_a_defined_color.UiString());
                default:
                    return base.GetCriterionForManagerFilter(filterType);
            }
        }
        #endregion

        #endregion
    }
}
