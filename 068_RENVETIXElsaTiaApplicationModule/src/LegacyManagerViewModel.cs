/*
 * A WPF manager view model base for lists of entity items and entity groups. It registers
 * dependency properties for the help-link, text-search and change-operation commands, keeps
 * empty-state flags in step with the item and group collection views, runs text searches over the
 * rows currently visible, and holds entities to be selected until the items are loaded. The
 * constructor creates the search configuration first, then hooks the collection views, then
 * creates the commands. Subclasses call SetGroupChangedEvents so that edits to a group's entries
 * or query queue a refresh of the advanced items filter on the dispatcher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Converters;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.ViewModels;
using EntityType = RENVETIX.ElsaTia.Model.CoreModel.EntityType;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public abstract partial class LegacyManagerViewModel : ManagerViewModelBase<Entity, Entity>
    {
        #region Dependency properties
        /// <summary>
        /// Starts as null; CreateCommands assigns the actual command during construction.
        /// </summary>
        public static readonly DependencyProperty HelpLinkExecuteCommandProperty = DependencyProperty.Register
            (
                "HelpLinkExecuteCommand",
                typeof(GenericCommand<object[]>),
                typeof(LegacyManagerViewModel),
                new PropertyMetadata(null)
            );

        /// <summary>
        /// Filled by the subclass in CreateTextSearchConfiguration; TextSearch_Execute reads its
        /// SearchTerm, its Author and its scope flags.
        /// </summary>
        public static readonly DependencyProperty TextSearchConfigurationProperty = DependencyProperty.Register
            (
                "TextSearchConfiguration",
                typeof(Common.TextQuery.TextSearchConfiguration),
                typeof(LegacyManagerViewModel),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty TextSearchCommandProperty = DependencyProperty.Register
            (
                "TextSearchCommand",
                typeof(GenericCommand),
                typeof(LegacyManagerViewModel),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty ChangeOperationCommandProperty = DependencyProperty.Register
            (
                "ChangeOperationCommand",
                typeof(ObserverCommand),
                typeof(LegacyManagerViewModel),
                new PropertyMetadata(null)
            );
        #endregion
        #region Fields
        /// <summary>
        /// A single-entry cache holding the group, the version of its query elements when the set
        /// was built, and the set itself. A request for a different group or a changed version
        /// replaces the whole entry.
        /// </summary>
        private Tuple<Entity, int, HashSet<Entity>> ItemInGroupPredicateCache;
        /// <summary>
        /// Entities still waiting to be selected; ShowEntities sets this and ShowSelection consumes
        /// and clears it.
        /// </summary>
        protected IEnumerable<Entity> SelectWhenLoaded;
        #endregion
        #region Constructor
        /// <summary>
        /// ConnectEvents dereferences Groups.View and Items.View, so both must already exist once
        /// the base constructor has run.
        /// </summary>
        public LegacyManagerViewModel(ProjectUiSession session, IManagerViewModelInteractionService interactionService)
            : base(session, interactionService)
        {
            // Runs the subclass override before the subclass constructor body, so the override
            // cannot rely on fields that the subclass constructor assigns.
            CreateTextSearchConfiguration();

            ConnectEvents();
            CreateCommands();
        }
        #endregion
        #region BaseClass overrides
        /// <summary>
        /// Subclasses supply the property expressions; the collection view models below turn them
        /// into string binding paths.
        /// </summary>
        protected abstract override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression { get; }
        protected abstract override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression { get; }

        protected override CollectionViewModelBase<Entity> CreateItemsCollectionViewModel()
        {
            string allItemsPath = I18NHelper.ExpressionPath(AllItemsPathExpression, false);
            return new CollectionViewModel<Entity>(this, allItemsPath, true, 1, 3);
        }

        protected override CollectionViewModelBase<Entity> CreateGroupsCollectionViewModel()
        {
            string allGroupsPath = I18NHelper.ExpressionPath(AllGroupsPathExpression, false);
            return new CollectionViewModel<Entity>(this, allGroupsPath, true, 1, 3);
        }
        #endregion
        #region Other
        private void ConnectEvents()
        {
            Groups.View.CollectionChanged += View_CollectionChanged;
            Items.View.CollectionChanged += View_ItemCollectionChanged;
        }

        /// <summary>
        /// The empty state is shown only when the view is empty and has no filter. A filtered view
        /// that ends up empty leaves the flag unchanged, so filtering every row out does not show
        /// the empty state. Any visible row hides it. The cast throws if the view is not a
        /// ListCollectionView.
        /// </summary>
        private void View_ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ListCollectionView collectionView = (ListCollectionView)sender;
            if (collectionView.Filter == null && collectionView.IsEmpty && !IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = true;
            }
            else if (!collectionView.IsEmpty && IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = false;
            }
        }

        /// <summary>
        /// Mirrors the items handler for groups: it shows the empty state only for an unfiltered,
        /// empty view and hides it as soon as a row appears.
        /// </summary>
        private void View_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ListCollectionView collectionView = (ListCollectionView)sender;
            if (collectionView.Filter == null && collectionView.IsEmpty && !IsGroupsEmptyStateVisible)
            {
                IsGroupsEmptyStateVisible = true;
            }
            else if (!collectionView.IsEmpty && IsGroupsEmptyStateVisible)
            {
                IsGroupsEmptyStateVisible = false;
            }
        }

        private void CreateCommands()
        {
            TextSearchCommand = new GenericCommand(TextSearch_Execute);
            // Created with an observer on SelectedGroups, which ties its enabled state to
            // group-selection changes; the actual check is in ChangeOperation_CanExecute.
            ChangeOperationCommand = this.CreatePropertyObserverCommand(ChangeOperation_CanExecute, ChangeOperation_Execute, subject => subject.SelectedGroups);

            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
        }
        #endregion
        #region HelpLink

        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get => (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty);
            set => SetValue(HelpLinkExecuteCommandProperty, value);
        }
        #endregion
        #region TextSearch
        public abstract void CreateTextSearchConfiguration();

        public TextSearchConfiguration TextSearchConfiguration { get => (TextSearchConfiguration)GetValue(TextSearchConfigurationProperty); set => SetValue(TextSearchConfigurationProperty, value); }

        public GenericCommand TextSearchCommand { get => (GenericCommand)GetValue(TextSearchCommandProperty); set => SetValue(TextSearchCommandProperty, value); }

        /// <summary>
        /// Sorted by Name on every read, because the query is evaluated again each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<User> Authors => Session.Project.Users.OrderBy(u => u.Name);

        private void TextSearch_Execute()
        {
            // With neither a search term nor an author there is nothing to search, so no engine or
            // dialog is created.
            if (string.IsNullOrEmpty(TextSearchConfiguration.SearchTerm) && TextSearchConfiguration.Author == null)
            {
                return;
            }

            SearchEngine engine = null;
            // An author-only search uses the plain entity engine. Any non-empty term selects the
            // text engine, which also receives the UI service.
            if (string.IsNullOrEmpty(this.TextSearchConfiguration.SearchTerm))
            {
                engine = new EntitySearchEngine(this.Session, this.TextSearchConfiguration);
            }
            else
            {
                engine = new EntityTextSearchEngine(this.Session, this.TextSearchConfiguration, this.InteractionService.UiService);
            }

            // A snapshot of the rows the view currently shows, after filtering and sorting. The
            // same list goes to the engine and to the hit list, so both work on the same scope.
            var entities = Items.View.Cast<Entity>().ToList();
            engine.Entities = entities;
            
            IEnumerable<Hit> hits = null;

            // hits is assigned inside the work callback. If the callback has not run by the time
            // this call returns, hits is still null and the no-hits message below is shown.
            InteractionService.UiService.ExecuteWorkTransactionless(true, UiStrings.Global__Text_Search.UiString(), workUnit =>
            {
                hits = engine.Search(workUnit);
                return WorkUnit.WorkOutcome.Success;
            });

            // Count() enumerates the hits; the hit list enumerates them again when it uses them.
            if (hits == null || hits.Count() == 0)
            {
                UiString message = UiStrings.Global__The_query_for_〳0〵_did_not_result_in_any.UiString();
                var scope = GetScopeTerm();
                // Fills the message with the search term and the scope from GetScopeTerm. For an
                // author-only search the term is empty.
                message = string.Format(message, TextSearchConfiguration.SearchTerm, scope).UiString();
                InteractionService.UiService.Inform(message, UiStrings.Global__No_Hits_for_Query.UiString());
            }
            else
            {
                var param = new OpenTextSearchHitlistService.Parameters()
                {
                    Hits = hits,
                    Caption = CreateHitListTitle(entities),
                    Configuration = this.TextSearchConfiguration,
                    Entities = entities
                };

                OpenTextSearchHitlistService.Execute(this.Session, param);
            }
        }
        #endregion
        #region Show
        /// <summary>
        /// Nothing is selected here; the entities are only recorded for ShowSelection. entities
        /// must not be null. An empty sequence or a null Items clears any pending selection.
        /// </summary>
        public override void ShowEntities(IEnumerable<Entity> entities)
        {
            if (Items!=null && entities.Any())
            {
                SelectWhenLoaded = entities;
            }
            else
            {
                SelectWhenLoaded = null;
            }
        }

        /// <summary>
        /// Returns at once when nothing is pending, so a second call after a completed selection
        /// does nothing.
        /// </summary>
        public override void ShowSelection()
        {
            if (SelectWhenLoaded == null)
            {
                return;
            }

            // The cast throws if Items.Source is not a sequence of Entity. Each lookup scans every
            // displayed item.
            IEnumerable<Entity> displayedItems = (IEnumerable<Entity>)Items.Source;

            var selected = new List<Entity>();
            foreach (Entity entity in SelectWhenLoaded)
            {
                // Matching is by Id, so the selection uses the instances held in Items.Source.
                // Pending entities with no displayed match are dropped.
                Entity vme = displayedItems.FirstOrDefault(vmc => vmc.Id == entity.Id);
                if (vme!=null)
                {
                    selected.Add(vme);
                }
            }

            SelectedItems = selected.ToArray();
            // Receives the first pending entity itself, not the matched displayed instance, and it
            // does so even when nothing matched.
            InteractionService.ShowSelectedItem(SelectWhenLoaded.FirstOrDefault());
            SelectWhenLoaded = null;
        }
        #endregion
        #region Change Operation Command
        public ObserverCommand ChangeOperationCommand
        {
            get => (ObserverCommand)GetValue(ChangeOperationCommandProperty);
            set => SetValue(ChangeOperationCommandProperty, value);
        }

        /// <summary>
        /// Enabled only when the advanced filter holds at least one item-in-groups criterion. A
        /// null filter makes the expression null, and comparing it with true gives false.
        /// </summary>
        protected virtual void ChangeOperation_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = ItemsAdvancedFilter?.Criteria.OfType<ItemInGroupsCriterion<Entity, Entity>>().Any() == true;
        }

        private void ChangeOperation_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Only the first item-in-groups criterion is toggled. All becomes Any, and every other
            // value becomes All, so Any becomes All.
            var definition = ItemsAdvancedFilter?.Criteria.OfType<ItemInGroupsCriterion<Entity, Entity>>().FirstOrDefault();
            if (definition == null)
            {
                return;
            }

            if (definition.FilterSetOperation == FilterSetOperation.All)
            {
                definition.FilterSetOperation = FilterSetOperation.Any;
            }
            else
            {
                definition.FilterSetOperation = FilterSetOperation.All;
            }
        }
        #endregion

        /// <summary>
        /// The menu's IsEnabled comes from the converter, which receives both the item selection
        /// and the group selection. It is evaluated again whenever either selection changes.
        /// </summary>
        internal void CreateGroupItemSelectionBinding(MenuItem menu)
        {
            MultiBinding geoBinding = new MultiBinding();
            geoBinding.Bindings.Add(new Binding
            {
                Path = new PropertyPath("SelectedItems"),
                Source = this
            });
            geoBinding.Bindings.Add(new Binding
            {
                Path = new PropertyPath("SelectedGroups"),
                Source = this
            });
            geoBinding.Converter = new GroupItemSelectionConverter();
            geoBinding.NotifyOnSourceUpdated = true;
            menu.SetBinding(MenuItem.IsEnabledProperty, geoBinding);
        }

        #region Selection ~ Items/Groups

        internal bool HasSelection()
        {
            var selectedItems = SelectedItems;
            return selectedItems?.Any() == true;
        }

        internal bool HasGroupSelection()
        {
            var selectedItems = SelectedGroups;
            return selectedItems?.Any() == true;
        }

        /// <summary>
        /// Returns a snapshot of the visible items only while a group is selected, and null
        /// otherwise, so callers must handle null.
        /// </summary>
        internal IEnumerable<Entity> GetEntities()
        {
            if (HasGroupSelection())
            {
                return Items.View.Cast<Entity>().ToList();
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Returns the group's query elements as a set for fast membership tests. The set is
        /// rebuilt only when the group or the version changes. Example: two calls for group A at
        /// version 5 return the same set; after the version becomes 6 the set is rebuilt.
        /// Alternating between groups A and B rebuilds the set on every call. Non-query groups, and
        /// groups whose elements are null, get the shared EmptyItemSet, which callers must not
        /// modify.
        /// </summary>
        protected HashSet<Entity> GetItemInGroupPredicateCache<TItem>(Entity group) where TItem : Entity
        {
            if (!(group is IQueryContext<TItem> entityGroup))
            {
                return EmptyItemSet;
            }

            var qc = entityGroup.AllQueryElements;
            if (qc == null)
            {
                return EmptyItemSet;
            }

            // The group is compared with !=, and GetVersion is read once for the check and again
            // to store it.
            if (ItemInGroupPredicateCache == null || ItemInGroupPredicateCache.Item1 != group || ItemInGroupPredicateCache.Item2 != qc.GetVersion())
            {
                ItemInGroupPredicateCache = new Tuple<Entity, int, HashSet<Entity>>(group, qc.GetVersion(), new HashSet<Entity>(qc));
            }

            return ItemInGroupPredicateCache.Item3;
        }

        /// <summary>
        /// Detaches from the old groups before attaching to the new ones. Both lists must be
        /// non-null, and every entry must implement IEntityGroup&lt;Entity&gt; and
        /// INotifyPropertyChanged, or the casts throw. Passing the same list as both old and new
        /// leaves exactly one subscription per group.
        /// </summary>
        protected void SetGroupChangedEvents(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
        {
            foreach (Entity e in oldValue)
            {
                var group = (IEntityGroup<Entity>)e;
                if (group.ExplicitEntries is INotifyCollectionChanged incc)
                {
                    incc.CollectionChanged -= EntitieesInGroup_CollectionChanged;
                }
                ((INotifyPropertyChanged)group).PropertyChanged -= SmartGroupQuery_PropertyChanged;
            }

            foreach (Entity e in newValue)
            {
                var group = (IEntityGroup<Entity>)e;
                if (group.ExplicitEntries is INotifyCollectionChanged incc)
                {
                    incc.CollectionChanged += EntitieesInGroup_CollectionChanged;
                }
                ((INotifyPropertyChanged)group).PropertyChanged += SmartGroupQuery_PropertyChanged;
            }
        }

        private void EntitieesInGroup_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The refresh is queued on the view model's Dispatcher rather than run inline, so it
            // happens after the current change notification has returned.
            _ = Dispatcher.InvokeAsync((Action)(() =>
            {
                ItemsAdvancedFilter?.RequestRefresh();
            }));
        }

        private void SmartGroupQuery_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only PackedTerm changes trigger a refresh; every other property change is ignored.
            if (e.PropertyName == "PackedTerm")
            {
                _ = Dispatcher.InvokeAsync((Action)(() =>
                {
                    ItemsAdvancedFilter?.RequestRefresh();
                }));
            }
        }

        /// <summary>
        /// The caption depends on the first entity's type only, so a mixed list is labelled by its
        /// first entry. Types other than documents, codes and quotations keep the generic caption.
        /// Example: one document named "A" gets the single-document caption with "A", while three
        /// codes get the plural caption with their names joined by ConcatenateEntityNames.
        /// </summary>
        protected virtual UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            var caption = UiStrings.Global__Text_Search_Result.UiString();

            if (entities == null)
                return caption;

            var firstEntity = entities.FirstOrDefault();
            if (firstEntity == null)
                return caption;

            switch (firstEntity.EntityType)
            {
                case EntityType.Document:

                    if (entities == null)
                    {
                        caption = UiStrings.Global__All_Documents.UiString();
                    }
                    else if (entities.Count() == 1)
                    {
                        caption = string.Format(UiStrings.Global__Document〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        caption = string.Format(UiStrings.Global__Documents〳Colon〵_〳0〵, ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120)).UiString();
                    }
                    break;
                case EntityType.Tag:
                    if (entities == null)
                    {
                        caption = UiStrings.Global__All_Codes.UiString();
                    }
                    else if (entities.Count() == 1)
                    {
                        caption = string.Format(UiStrings.Global__Code〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        caption = string.Format(UiStrings.Global__Codes〳Colon〵_〳0〵, ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120)).UiString();
                    }
                    break;
                case EntityType.Quotation:
                    if (entities == null)
                    {
                        caption = UiStrings.Global__All_Quotations.UiString();
                    }
                    else if (entities.Count() == 1)
                    {
                        caption = string.Format(UiStrings.Global__Quotation〳Colon〵_〳0〵, firstEntity.Name).UiString();
                    }
                    else
                    {
                        caption = string.Format(UiStrings.Global__Quotations〳Colon〵_〳0〵, ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120)).UiString();
                    }
                    break;
            }
            return caption;
        }

        /// <summary>
        /// Picks the scope from the first flag that is set, in this fixed order. For example, when
        /// both Documents and Quotations are set, Documents wins. With no flag set, the generic
        /// Entities term is used.
        /// </summary>
        private UiString GetScopeTerm()
        {
            var scope = UiStrings.Global__Entities.UiString();
            if (this.TextSearchConfiguration.CodeLinks)
            {
                scope = UiStrings.Global__Code〳Hyphen〵Code_Links.UiString();
            }
            else if (this.TextSearchConfiguration.DocumentGroups)
            {
                scope = UiStrings.Global__Document_Groups.UiString();
            }
            else if (this.TextSearchConfiguration.Documents)
            {
                scope = UiStrings.Global__Documents.UiString();
            }
            else if (this.TextSearchConfiguration.HyperLinks)
            {
                scope = UiStrings.Global__Hyperlink.UiString();
            }
            else if (this.TextSearchConfiguration.MemoGroups)
            {
                scope = UiStrings.Global__Memo_Groups.UiString();
            }
            else if (this.TextSearchConfiguration.Memos)
            {
                scope = UiStrings.Global__Memos.UiString();
            }
            else if (this.TextSearchConfiguration.NetworkViewGroups)
            {
                scope = UiStrings.Global__Network_Groups.UiString();
            }
            else if (this.TextSearchConfiguration.NetworkViews)
            {
                scope = UiStrings.Global__Networks.UiString();
            }
            else if (this.TextSearchConfiguration.Quotations)
            {
                scope = UiStrings.Global__Quotations.UiString();
            }
            else if (this.TextSearchConfiguration.TagGroups)
            {
                scope = UiStrings.Global__Code_Groups.UiString();
            }
            else if (this.TextSearchConfiguration.Tags)
            {
                scope = UiStrings.Global__Codes.UiString();
            }
            else if (this.TextSearchConfiguration.Users)
            {
                scope = UiStrings.Global__Users.UiString();
            }

            return scope;
        }

        /// <summary>
        /// A single shared instance is returned for every group without query elements, so it must
        /// stay empty.
        /// </summary>
        private static readonly HashSet<Entity> EmptyItemSet = new HashSet<Entity>();
    }
}
