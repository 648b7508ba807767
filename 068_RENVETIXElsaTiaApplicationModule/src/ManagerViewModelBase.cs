using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.ViewModels;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;
using FolderViewModel = RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel.FolderViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    /// <summary>
    /// Base of the manager view models: holds the session, the items and groups lists with their
    /// selections, the filter of the items list, and the commands and Excel export that every
    /// manager shares. TItem is the type shown in the items list and TGroup the type shown in the
    /// groups list.
    /// </summary>
    public abstract class ManagerViewModelBase<TItem, TGroup> : DependencyObject, IManagerViewModel, Common.Managers.IManagerViewModel
        where TItem : class
        where TGroup : class
    {
        #region Fields

        /// <summary>
        /// The groupings offered for the items list; filled by CreateGroupingList.
        /// </summary>
        protected internal List<ListViewGrouping> _GroupingList;

        private FilterCriterionViewModel _GroupFilterCriterion;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the items and groups lists, the items filter and the shared commands. The
        /// overridable parts run here, before the body of a derived constructor.
        /// </summary>
        protected ManagerViewModelBase(ProjectUiSession session, IManagerViewModelInteractionService interactionService)
        {
            Session = session;
            InteractionService = interactionService;

            Items = new CollectionViewSource { Source = CreateItemsCollectionViewModel() };
            Groups = new CollectionViewSource { Source = CreateGroupsCollectionViewModel() };

            ItemsAdvancedFilter = new FilterViewModel();
            var searchCriterion = CreateSearchForItemsCriterion();
            if (searchCriterion != null)
            {
                ItemsAdvancedFilter.Criteria.Add(searchCriterion);
            }
            AddItemsGlobalFilters();

            ReadDetailsSettings();
            SetNoContentText();
            CreateGroupingList();

            DeleteGroupsOrItemsCommand = new ObserverCommand(DeleteGroupsOrItemsCommand_CanExecute, DeleteGroupsOrItemsCommand_Execute);
            RenameGroupsOrItemsCommand = new ObserverCommand(RenameGroupsOrItemsCommand_CanExecute, RenameGroupsOrItemsCommand_Execute);
            EditCommentGroupsOrItemsCommand = new ObserverCommand(EditCommentGroupsOrItemsCommand_CanExecute, EditCommentGroupsOrItemsCommand_Execute);
            DeleteItemsCommand = new ObserverCommand(DeleteItemsCommand_CanExecute, DeleteItemsCommand_Execute);
            RenameItemCommand = new ObserverCommand(RenameItemCommand_CanExecute, RenameItemCommand_Execute);
            EditCommentCommand = new ObserverCommand(EditCommentCommand_CanExecute, EditCommentCommand_Execute);
            ExcelExportCommand = new ObserverCommand((sender, e) => e.CanExecute = ExcelExport_CanExecute(), (sender, e) => ExcelExport_Execute());
        }

        #endregion

        #region Session and services

        /// <summary>
        /// The project session the manager works on.
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// The view side of the manager, which shows dialogs and runs work for the view model.
        /// </summary>
        public IManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// The UI service of the interaction service.
        /// </summary>
        public IBasicUiService UiService => InteractionService?.UiService;

        /// <summary>
        /// True while the session is connected and has a library and a project.
        /// </summary>
        protected bool IsSessionValid()
        {
            return Session != null && Session.State == SessionState.Connected
                && Session.CurrentLibrary != null && Session.Project != null;
        }

        #endregion

        #region Lists

        /// <summary>
        /// The items list; its source comes from CreateItemsCollectionViewModel.
        /// </summary>
        public CollectionViewSource Items { get; }

        /// <summary>
        /// The groups list; its source comes from CreateGroupsCollectionViewModel.
        /// </summary>
        public CollectionViewSource Groups { get; }

        /// <summary>
        /// Path from the view model to all items, used by the default CreateItemsCollectionViewModel.
        /// </summary>
        protected virtual Expression<Func<ManagerViewModelBase<TItem, TGroup>, IEnumerable<TItem>>> AllItemsPathExpression => null;

        /// <summary>
        /// Path from the view model to all groups, used by the default CreateGroupsCollectionViewModel.
        /// </summary>
        protected virtual Expression<Func<ManagerViewModelBase<TItem, TGroup>, IEnumerable<TGroup>>> AllGroupsPathExpression => null;

        /// <summary>
        /// Binds the items list to the path of AllItemsPathExpression.
        /// </summary>
        protected virtual CollectionViewModelBase<TItem> CreateItemsCollectionViewModel()
        {
            var expression = AllItemsPathExpression;
            return expression == null ? null : new CollectionViewModel<TItem>(this, I18NHelper.ExpressionPath(expression, false), true, 1, 3);
        }

        /// <summary>
        /// Binds the groups list to the path of AllGroupsPathExpression.
        /// </summary>
        protected virtual CollectionViewModelBase<TGroup> CreateGroupsCollectionViewModel()
        {
            var expression = AllGroupsPathExpression;
            return expression == null ? null : new CollectionViewModel<TGroup>(this, I18NHelper.ExpressionPath(expression, false), true, 1, 3);
        }

        /// <summary>
        /// Whether a list entry counts as an item of this manager.
        /// </summary>
        protected virtual bool IsItem(object value)
        {
            return value is TItem item && IsItem(item);
        }

        /// <summary>
        /// Whether an item counts as an item of this manager.
        /// </summary>
        protected virtual bool IsItem(TItem value)
        {
            return value != null;
        }

        /// <summary>
        /// Whether a group counts as a group of this manager.
        /// </summary>
        protected virtual bool IsGroup(Group value)
        {
            return value != null;
        }

        /// <summary>
        /// Tells whether an item belongs to a group; used by the group filter.
        /// </summary>
        protected internal virtual Func<object, TGroup, bool> ItemInGroupPredicate => null;

        /// <summary>
        /// Fills _GroupingList with the groupings offered for the items list.
        /// </summary>
        internal virtual void CreateGroupingList()
        {
        }

        /// <summary>
        /// The groupings offered for the items list.
        /// </summary>
        public IReadOnlyList<ListViewGrouping> GroupingList => _GroupingList;

        /// <summary>
        /// Called when the items of the items list change.
        /// </summary>
        protected virtual void OnItemsCollectionChanged()
        {
        }

        #endregion

        #region Selection

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            nameof(SelectedItems), typeof(IReadOnlyList<TItem>), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(Array.Empty<TItem>(), (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).SelectedItemsChanged(e)));

        /// <summary>
        /// The selected entries of the items list; never null.
        /// </summary>
        public IReadOnlyList<TItem> SelectedItems
        {
            get => (IReadOnlyList<TItem>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value ?? Array.Empty<TItem>());
        }

        private void SelectedItemsChanged(DependencyPropertyChangedEventArgs e)
        {
            OnSelectedItemsChanged((IReadOnlyList<TItem>)e.OldValue, (IReadOnlyList<TItem>)e.NewValue);
            OnPropertyChanged(nameof(SelectedItems));
            OnPropertyChanged(nameof(SelectedItem));
            OnPropertyChanged(nameof(SingleSelectedItem));
        }

        /// <summary>
        /// Called after SelectedItems changed.
        /// </summary>
        protected virtual void OnSelectedItemsChanged(IReadOnlyList<TItem> oldValue, IReadOnlyList<TItem> newValue)
        {
        }

        /// <summary>
        /// The first selected item, or null. Setting it selects only that item.
        /// </summary>
        public TItem SelectedItem
        {
            get => SelectedItems.FirstOrDefault();
            set => SelectedItems = value == null ? Array.Empty<TItem>() : new[] { value };
        }

        /// <summary>
        /// The selected item when exactly one is selected, otherwise null.
        /// </summary>
        public TItem SingleSelectedItem => SelectedItems.Count == 1 ? SelectedItems[0] : null;

        public static readonly DependencyProperty SelectedGroupsProperty = DependencyProperty.Register(
            nameof(SelectedGroups), typeof(IReadOnlyList<TGroup>), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(Array.Empty<TGroup>(), (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).SelectedGroupsChanged(e)));

        /// <summary>
        /// The selected entries of the groups list; never null. The items list shows only the
        /// items of the selected groups.
        /// </summary>
        public IReadOnlyList<TGroup> SelectedGroups
        {
            get => (IReadOnlyList<TGroup>)GetValue(SelectedGroupsProperty);
            set => SetValue(SelectedGroupsProperty, value ?? Array.Empty<TGroup>());
        }

        IEnumerable Common.Managers.IManagerViewModel.SelectedGroups => SelectedGroups;

        private void SelectedGroupsChanged(DependencyPropertyChangedEventArgs e)
        {
            var oldValue = (IReadOnlyList<TGroup>)e.OldValue;
            var newValue = (IReadOnlyList<TGroup>)e.NewValue;
            UpdateGroupFilter(newValue);
            OnSelectedGroupsChanged(oldValue, newValue);
            OnPropertyChanged(nameof(SelectedGroups));
            OnPropertyChanged(nameof(SelectedGroup));
            OnPropertyChanged(nameof(SelectedGroupsCount));
        }

        /// <summary>
        /// Called after SelectedGroups changed and the group filter was updated.
        /// </summary>
        protected virtual void OnSelectedGroupsChanged(IReadOnlyList<TGroup> oldValue, IReadOnlyList<TGroup> newValue)
        {
        }

        /// <summary>
        /// The selected group when exactly one is selected, otherwise null.
        /// </summary>
        public TGroup SelectedGroup => SelectedGroups.Count == 1 ? SelectedGroups[0] : null;

        public int SelectedGroupsCount => SelectedGroups.Count;

        public static readonly DependencyProperty SelectedFoldersProperty = DependencyProperty.Register(
            nameof(SelectedFolders), typeof(IReadOnlyList<FolderViewModel>), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(Array.Empty<FolderViewModel>()));

        /// <summary>
        /// The folders selected in the items list; never null.
        /// </summary>
        public IReadOnlyList<FolderViewModel> SelectedFolders
        {
            get => (IReadOnlyList<FolderViewModel>)GetValue(SelectedFoldersProperty);
            set => SetValue(SelectedFoldersProperty, value ?? Array.Empty<FolderViewModel>());
        }

        /// <summary>
        /// The folder new entries go to: the selected folder when exactly one is selected,
        /// otherwise the given root folder.
        /// </summary>
        protected Folder GetTargetFolder(Folder rootFolder)
        {
            return SelectedFolders.Count == 1 ? SelectedFolders[0].Folder : rootFolder;
        }

        internal bool HasSelection() => SelectedItems.Count > 0;

        internal bool HasGroupSelection() => SelectedGroups.Count > 0;

        /// <summary>
        /// The entities behind the selected items.
        /// </summary>
        internal virtual IReadOnlyList<Entity> GetSelectedEntities()
        {
            return SelectedItems.Select(ToEntity).Where(entity => entity != null).ToList();
        }

        /// <summary>
        /// The entities a copy takes; by default the selected entities.
        /// </summary>
        internal virtual IReadOnlyList<Entity> GetSelectedEntitiesToCopy() => GetSelectedEntities();

        private static Entity ToEntity(object value)
        {
            return value as Entity ?? (value as IModelViewModel)?.Model as Entity;
        }

        /// <summary>
        /// True when one of the selected items belongs to the group.
        /// </summary>
        public bool IsAnySelectedItemInGroup(object group)
        {
            var predicate = ItemInGroupPredicate;
            return group is TGroup typedGroup && predicate != null && SelectedItems.Any(item => predicate(item, typedGroup));
        }

        #endregion

        #region Showing entities

        /// <summary>
        /// Selects the given entities in the items list; see ShowSelection.
        /// </summary>
        public virtual void ShowEntities(IEnumerable<Entity> entities)
        {
        }

        /// <summary>
        /// Applies a selection requested by ShowEntities.
        /// </summary>
        public virtual void ShowSelection()
        {
        }

        public static readonly DependencyProperty ManagerIsOpenProperty = DependencyProperty.Register(
            nameof(ManagerIsOpen), typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>), new PropertyMetadata(false));

        /// <summary>
        /// True once the view was loaded.
        /// </summary>
        public bool ManagerIsOpen
        {
            get => (bool)GetValue(ManagerIsOpenProperty);
            set => SetValue(ManagerIsOpenProperty, value);
        }

        /// <summary>
        /// Called by the view when it was loaded: a selection requested before is applied now.
        /// </summary>
        public virtual void OnViewLoaded()
        {
            ManagerIsOpen = true;
            ShowSelection();
        }

        #endregion

        #region Display state

        public static readonly DependencyProperty IsItemsEmptyStateVisibleProperty = DependencyProperty.Register(
            nameof(IsItemsEmptyStateVisible), typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>), new PropertyMetadata(false));

        public bool IsItemsEmptyStateVisible
        {
            get => (bool)GetValue(IsItemsEmptyStateVisibleProperty);
            set => SetValue(IsItemsEmptyStateVisibleProperty, value);
        }

        public static readonly DependencyProperty IsGroupsEmptyStateVisibleProperty = DependencyProperty.Register(
            nameof(IsGroupsEmptyStateVisible), typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>), new PropertyMetadata(false));

        public bool IsGroupsEmptyStateVisible
        {
            get => (bool)GetValue(IsGroupsEmptyStateVisibleProperty);
            set => SetValue(IsGroupsEmptyStateVisibleProperty, value);
        }

        public static readonly DependencyProperty ShowGroupsListProperty = DependencyProperty.Register(
            nameof(ShowGroupsList), typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(true, (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).OnPropertyChanged(nameof(ShowGroupsList))));

        public bool ShowGroupsList
        {
            get => (bool)GetValue(ShowGroupsListProperty);
            set => SetValue(ShowGroupsListProperty, value);
        }

        public static readonly DependencyProperty ShowPreviewProperty = DependencyProperty.Register(
            nameof(ShowPreview), typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(true, (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).OnPropertyChanged(nameof(ShowPreview))));

        public bool ShowPreview
        {
            get => (bool)GetValue(ShowPreviewProperty);
            set => SetValue(ShowPreviewProperty, value);
        }

        public bool ShowComments => ShowDetailsState != DetailsState.NoDetails;

        public static readonly DependencyProperty ShowDetailsStateProperty = DependencyProperty.Register(
            nameof(ShowDetailsState), typeof(DetailsState), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(DetailsState.NoDetails, (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).ShowDetailsStateChanged()));

        /// <summary>
        /// Which details pane is shown; written to DetailsSettings while IsDetailsStateWritingEnabled.
        /// </summary>
        public DetailsState ShowDetailsState
        {
            get => (DetailsState)GetValue(ShowDetailsStateProperty);
            set => SetValue(ShowDetailsStateProperty, value);
        }

        private void ShowDetailsStateChanged()
        {
            if (IsDetailsStateWritingEnabled && DetailsSettings != null && Session != null)
            {
                Session.SetSetting(DetailsSettings, (int)ShowDetailsState);
            }
            OnPropertyChanged(nameof(ShowDetailsState));
            OnPropertyChanged(nameof(ShowComments));
        }

        /// <summary>
        /// While false, changes of ShowDetailsState are not stored.
        /// </summary>
        public bool IsDetailsStateWritingEnabled { get; set; } = true;

        /// <summary>
        /// Where the details state is stored; null stores nothing.
        /// </summary>
        protected virtual UserProjectSetting<int> DetailsSettings => null;

        /// <summary>
        /// The details state used while none is stored.
        /// </summary>
        protected virtual DetailsState DefaultDetailsState => DetailsState.NoDetails;

        /// <summary>
        /// Reads the stored details state, or takes DefaultDetailsState.
        /// </summary>
        protected virtual void ReadDetailsSettings()
        {
            var setting = DetailsSettings;
            var state = setting != null && Session != null && Session.HasSetting(setting) ? (DetailsState)Session.GetSetting(setting) : DefaultDetailsState;
            IsDetailsStateWritingEnabled = false;
            ShowDetailsState = state;
            IsDetailsStateWritingEnabled = true;
        }

        public bool IsPreviewAvailable { get; protected set; }

        public bool IsDiagramAvailable { get; protected set; }

        public bool IsPreviewEmpty { get; set; }

        public static readonly DependencyProperty NoContentTextProperty = DependencyProperty.Register(
            nameof(NoContentText), typeof(UiString), typeof(ManagerViewModelBase<TItem, TGroup>), new PropertyMetadata(default(UiString)));

        /// <summary>
        /// The text shown in the details pane while nothing is selected.
        /// </summary>
        public UiString NoContentText
        {
            get => (UiString)GetValue(NoContentTextProperty);
            set => SetValue(NoContentTextProperty, value);
        }

        /// <summary>
        /// Sets NoContentText.
        /// </summary>
        protected virtual void SetNoContentText()
        {
        }

        public bool IsListModeDetailsAvailable { get; set; } = true;

        public bool IsListModeSingleColumnAvailable { get; set; }

        public bool IsListModeHierarchyAvailable { get; set; }

        public bool IsListModeCloudAvailable { get; set; }

        public bool IsListModeBarChartAvailable { get; set; }

        public bool IsListModeTreemapAvailable { get; set; }

        public static readonly DependencyProperty ItemsListModeProperty = DependencyProperty.Register(
            nameof(ItemsListMode), typeof(ListMode), typeof(ManagerViewModelBase<TItem, TGroup>),
            new PropertyMetadata(ListMode.Details, (d, e) => ((ManagerViewModelBase<TItem, TGroup>)d).SetListMode((ListMode)e.NewValue)));

        /// <summary>
        /// How the items list is shown.
        /// </summary>
        public ListMode ItemsListMode
        {
            get => (ListMode)GetValue(ItemsListModeProperty);
            set => SetValue(ItemsListModeProperty, value);
        }

        /// <summary>
        /// Called when ItemsListMode changed.
        /// </summary>
        protected virtual void SetListMode(ListMode mode)
        {
            OnPropertyChanged(nameof(ItemsListMode));
        }

        /// <summary>
        /// How the groups list is shown.
        /// </summary>
        public virtual ListMode GroupsListMode => ListMode.SingleColumn;

        public virtual bool IsTagManager => false;

        /// <summary>
        /// How the group filter joins several selected groups.
        /// </summary>
        public FilterSetOperation FilterSetOperation => (_GroupFilterCriterion as MultipleItemsCriterionViewModel)?.FilterSetOperation ?? default;

        /// <summary>
        /// Why the items cannot be deleted; null while they can.
        /// </summary>
        public string DeleteItemsDisabledReason { get; set; }

        /// <summary>
        /// Refreshes the preview of the selection.
        /// </summary>
        protected virtual void UpdatePreview()
        {
        }

        /// <summary>
        /// Sets up the filter that the code distribution diagram uses.
        /// </summary>
        protected virtual void InitailizeGlobalDiagramFilter()
        {
        }

        /// <summary>
        /// Opens the help page of an empty state; the first parameter names the page.
        /// </summary>
        protected void EmptyStatesHelp_Execute(object[] parameters)
        {
            HelpIdHelper.PerformRequestHelpWith(parameters, (mainTopic, subTopic) => ContextHelpHelper.RequestHelp(Session, mainTopic, subTopic));
        }

        /// <summary>
        /// The ribbon templates and tabs the manager adds; none by default.
        /// </summary>
        protected virtual ManagerRibbonExtensionResult GetRibbonExtensions() => default;

        ManagerRibbonExtensionResult IManagerViewModel.GetRibbonExtensions() => GetRibbonExtensions();

        ManagerRibbonExtensionResult Common.Managers.IManagerViewModel.GetRibbonExtensions() => GetRibbonExtensions();

        public virtual void UpdateCutCopyPasteCommands(ContentPresenter presenter)
        {
        }

        public virtual void UpdateCutCopyPasteCommands(CommentaryControl commentary)
        {
        }

        public virtual void ResetCutCopyPasteCommands()
        {
        }

        #endregion

        #region Filters

        /// <summary>
        /// The filter of the items list.
        /// </summary>
        public FilterViewModel ItemsAdvancedFilter { get; }

        /// <summary>
        /// The search criterion of the items list; null adds none.
        /// </summary>
        protected virtual FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new EntityNameCriterion(CommonUiStrings.ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
        }

        /// <summary>
        /// The search criterion of the groups list; null adds none.
        /// </summary>
        protected virtual FilterCriterionViewModel CreateSearchForGroupsCriterion() => null;

        /// <summary>
        /// Adds the project's global filters to the items filter.
        /// </summary>
        protected virtual void AddItemsGlobalFilters()
        {
        }

        /// <summary>
        /// The criterion of a manager filter; null for none.
        /// </summary>
        protected virtual FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityCreatedOrModifiedTodayCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityCreatedOrModifiedThisWeekCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
                case ManagerFilterType.OnlyMine:
                    return new IsEntityCreatedOrModifiedByUserCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityCommentedCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
                case ManagerFilterType.FreeCodes:
                    return new IsTagFreeCodeCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2.UiString());
                case ManagerFilterType.AbstractCodes:
                    return new IsTagAbstractCodeCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2.UiString());
                case ManagerFilterType.SmartCodes:
                    return new IsTagSmartCodeCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2.UiString());
                case ManagerFilterType.ColoredCodes:
                    return new HasTagColorDefinitionCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2.UiString());
                case ManagerFilterType.HyperLinkedQuotations:
                    return new HasQuotationHyperlinksCriterion(CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion.UiString(), CommonUiStrings.ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2.UiString());
                default:
                    return null;
            }
        }

        /// <summary>
        /// Heading of the group filter for one group.
        /// </summary>
        protected virtual UiString SingleGroupFilterHeading => CommonUiStrings.ManagerViewModelBase__get_SingleGroupFilterHeading.UiString();

        /// <summary>
        /// Heading of the group filter when items of any selected group are shown.
        /// </summary>
        protected virtual UiString MultipleGroupsUnionFilterHeading => CommonUiStrings.ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading.UiString();

        /// <summary>
        /// Heading of the group filter when items of all selected groups are shown.
        /// </summary>
        protected virtual UiString MultipleGroupsIntersectionFilterHeading => CommonUiStrings.ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading.UiString();

        protected virtual FilterCriterionViewModel GetCriterionForSingleGroupFilter(TGroup group)
        {
            return new ItemInGroupsCriterion<TGroup, TItem>(SingleGroupFilterHeading, SingleGroupFilterHeading, new[] { group }, GetItemInGroupCandidatePredicate());
        }

        protected virtual FilterCriterionViewModel GetCriterionForMultipleGroupsFilter(IReadOnlyList<TGroup> groups)
        {
            return new ItemInGroupsCriterion<TGroup, TItem>(MultipleGroupsUnionFilterHeading, MultipleGroupsIntersectionFilterHeading, groups, GetItemInGroupCandidatePredicate());
        }

        protected virtual void UpdateCriterionForSingleGroupFilter(FilterCriterionViewModel criterion, TGroup group)
        {
            ((ItemInGroupsCriterion<TGroup, TItem>)criterion).Items = new[] { group };
        }

        protected virtual void UpdateCriterionForMultipleGroupsFilter(FilterCriterionViewModel criterion, IReadOnlyList<TGroup> groups)
        {
            ((ItemInGroupsCriterion<TGroup, TItem>)criterion).Items = groups;
        }

        private Func<TItem, TGroup, bool> GetItemInGroupCandidatePredicate()
        {
            var predicate = ItemInGroupPredicate;
            return predicate == null ? null : (item, group) => predicate(item, group);
        }

        /// <summary>
        /// Shows the items of the selected groups: one group, several groups, or with no group
        /// selected all items.
        /// </summary>
        private void UpdateGroupFilter(IReadOnlyList<TGroup> groups)
        {
            if (groups == null || groups.Count == 0)
            {
                ClearGroupFilter();
                return;
            }

            bool single = groups.Count == 1;
            bool wasSingle = _GroupFilterCriterion != null && _GroupFilterCriterion.GetValue(GroupFilterIsSingleProperty) is true;
            if (_GroupFilterCriterion != null && single == wasSingle)
            {
                if (single)
                {
                    UpdateCriterionForSingleGroupFilter(_GroupFilterCriterion, groups[0]);
                }
                else
                {
                    UpdateCriterionForMultipleGroupsFilter(_GroupFilterCriterion, groups);
                }
                ItemsAdvancedFilter.RequestRefresh();
                return;
            }

            ClearGroupFilter();
            _GroupFilterCriterion = single ? GetCriterionForSingleGroupFilter(groups[0]) : GetCriterionForMultipleGroupsFilter(groups);
            if (_GroupFilterCriterion != null)
            {
                _GroupFilterCriterion.SetValue(GroupFilterIsSingleProperty, single);
                ItemsAdvancedFilter.Criteria.Add(_GroupFilterCriterion);
            }
        }

        private static readonly DependencyProperty GroupFilterIsSingleProperty = DependencyProperty.RegisterAttached(
            "GroupFilterIsSingle", typeof(bool), typeof(ManagerViewModelBase<TItem, TGroup>), new PropertyMetadata(false));

        /// <summary>
        /// Removes the group filter from the items filter, so that all items show again.
        /// </summary>
        protected void ClearGroupFilter()
        {
            if (_GroupFilterCriterion != null)
            {
                ItemsAdvancedFilter.Criteria.Remove(_GroupFilterCriterion);
                _GroupFilterCriterion = null;
            }
        }

        #endregion

        #region Commands

        public ObserverCommand DeleteGroupsOrItemsCommand { get; }

        public ObserverCommand RenameGroupsOrItemsCommand { get; }

        public ObserverCommand EditCommentGroupsOrItemsCommand { get; }

        public ObserverCommand DeleteItemsCommand { get; }

        public ObserverCommand RenameItemCommand { get; }

        public ObserverCommand EditCommentCommand { get; }

        public ObserverCommand ExcelExportCommand { get; }

        /// <summary>
        /// Opens the manager of the selected items' kind; set by the managers that offer it.
        /// </summary>
        public GenericCommand OpenManagerCommand { get; protected set; }

        protected virtual void OpenManager_Execute()
        {
        }

        protected virtual void DeleteGroupsOrItemsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection() || HasGroupSelection();
        }

        /// <summary>
        /// Deletes the selected items, or the selected groups when no item is selected.
        /// </summary>
        protected virtual void DeleteGroupsOrItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (HasSelection())
            {
                DeleteItemsCommand_Execute(sender, e);
                return;
            }

            var info = GetDeleteGroupItemsExecuteWorkInfo();
            if (info == null)
            {
                return;
            }
            InteractionService.Execute(info);
            var notDeleted = info.NotDeletedGroups;
            if (notDeleted.Count > 0)
            {
                InteractionService.ReportNotDeletedGroups(notDeleted);
            }
        }

        protected virtual void DeleteItemsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection() && DeleteItemsDisabledReason == null;
        }

        protected virtual void DeleteItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var info = GetDeleteItemsExecuteWorkInfo();
            if (info != null)
            {
                InteractionService.Execute(info);
            }
        }

        protected virtual void RenameGroupsOrItemsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SingleSelectedItem != null || SelectedGroup != null;
        }

        /// <summary>
        /// Renames the selected item, or the selected group when no item is selected.
        /// </summary>
        protected virtual void RenameGroupsOrItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (SingleSelectedItem != null)
            {
                RenameItemCommand_Execute(sender, e);
                return;
            }

            if (SelectedGroup != null && CheckGroupForRename(SelectedGroup))
            {
                Rename(GetRenameGroupDialogClient());
            }
        }

        protected virtual void RenameItemCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SingleSelectedItem != null;
        }

        protected virtual void RenameItemCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            Rename(GetRenameItemDialogClient());
        }

        private void Rename(RenameDialogClient client)
        {
            if (client != null)
            {
                InteractionService.Rename(client);
            }
        }

        /// <summary>
        /// Whether the group may be renamed.
        /// </summary>
        protected virtual bool CheckGroupForRename(TGroup model) => true;

        protected virtual void EditCommentGroupsOrItemsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SingleSelectedItem != null || SelectedGroup != null;
        }

        /// <summary>
        /// Edits the comment of the selected item, or of the selected group when no item is
        /// selected.
        /// </summary>
        protected virtual void EditCommentGroupsOrItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (SingleSelectedItem != null)
            {
                EditCommentCommand_Execute(sender, e);
                return;
            }

            var group = ToEntity(SelectedGroup);
            if (group != null)
            {
                InteractionService.EditComment(group);
            }
        }

        protected virtual void EditCommentCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SingleSelectedItem != null;
        }

        protected virtual void EditCommentCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var entity = ToEntity(SingleSelectedItem);
            if (entity != null)
            {
                InteractionService.EditComment(entity);
            }
        }

        protected virtual RenameDialogClient GetRenameItemDialogClient() => null;

        protected virtual RenameDialogClient GetRenameGroupDialogClient() => null;

        protected virtual ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo() => null;

        protected virtual ExecuteWorkInfo GetDeleteGroupItemsExecuteWorkInfo() => null;

        protected virtual ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo() => null;

        /// <summary>
        /// Removes the selected items from the selected groups.
        /// </summary>
        public void RemoveItemsFromGroup() => RemoveFromGroup_Execute();

        protected virtual void RemoveFromGroup_Execute()
        {
            var info = GetRemoveItemsFromGroupExecuteWorkInfo();
            if (info != null)
            {
                InteractionService.Execute(info);
            }
        }

        protected virtual bool CanCreateGroupFromSelected => HasSelection();

        protected virtual bool CanCreateSmartGroupFromSelectedGroups => SelectedGroups.Count > 1;

        protected virtual CreateGroupDialogClient GetCreateSmartGroupFromSelectedGroupsDialogClient(DefaultQueryOperator defaultOperator) => null;

        #endregion

        #region Excel export

        protected virtual bool ExcelExport_CanExecute() => true;

        protected virtual void ExcelExport_Execute()
        {
        }

        /// <summary>
        /// The columns the Excel export offers.
        /// </summary>
        protected virtual List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition> { GetNameDefinition(UiStrings.Global__Name.UiString()), GetCommentDefinition() };
            definitions.AddRange(GetCommonExcelExportDefinitions());
            return definitions;
        }

        /// <summary>
        /// The information sheet of the Excel export.
        /// </summary>
        protected virtual ExcelExportMetaData GetExcelExportMetaData()
        {
            return new ExcelExportMetaData
            {
                Project = Session.Project,
                Creator = Session.CurrentUser,
                CreationDate = DateTime.Now,
            };
        }

        /// <summary>
        /// The report that writes the Excel file.
        /// </summary>
        protected virtual EntityExcelReport GetReportGenerator(IReadOnlyCollection<Entity> entities, ExcelExportMetaData meta, List<ExcelExportColumnDefinition> export, UiString reportTitle, string excelFilename)
        {
            return new EntityExcelReport(entities, meta, export, reportTitle, excelFilename);
        }

        protected virtual IReadOnlyCollection<Entity> GetAllItems() => InteractionService.GetAllItemsSorted();

        protected virtual IReadOnlyCollection<Entity> GetFilteredItems() => InteractionService.GetFilteredItemsSorted();

        protected virtual IReadOnlyCollection<Entity> GetSelectedItems() => InteractionService.GetSelectedItemsSorted();

        /// <summary>
        /// Name column; the header is the given kind of entity.
        /// </summary>
        protected ExcelExportColumnDefinition GetNameDefinition(string header)
        {
            return new ExcelExportColumnDefinition("Name".NlsNeutral(), header, entity => entity.Name, DataFormat.Text, 40, HorizontalOrientation.Left);
        }

        /// <summary>
        /// Comment column.
        /// </summary>
        protected ExcelExportColumnDefinition GetCommentDefinition()
        {
            return new ExcelExportColumnDefinition("Comment".NlsNeutral(), CommonUiStrings.ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition, entity => entity.Comment?.Medium == null ? string.Empty : MediaContentConverter.GetPlainText(entity.Comment.Medium, Session), DataFormat.BlockText, 60, HorizontalOrientation.Left);
        }

        /// <summary>
        /// Author, creation and modification columns that every manager offers.
        /// </summary>
        protected List<ExcelExportColumnDefinition> GetCommonExcelExportDefinitions()
        {
            return new List<ExcelExportColumnDefinition>
            {
                new ExcelExportColumnDefinition("Author".NlsNeutral(), CommonUiStrings.ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition, entity => entity.Creator?.Name, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Created".NlsNeutral(), CommonUiStrings.ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2, entity => entity.CreationTimestamp, DataFormat.DateTime, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modifier".NlsNeutral(), CommonUiStrings.ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3, entity => entity.HasModification ? entity.Author?.Name : null, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modified".NlsNeutral(), CommonUiStrings.ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4, entity => entity.HasModification ? entity.ModificationTimestamp : (object)null, DataFormat.DateTime, 20, HorizontalOrientation.Left),
            };
        }

        /// <summary>
        /// Colour of an entity's row marker in the Excel export.
        /// </summary>
        protected Func<Entity, System.Drawing.Color> CreateColorFunction()
        {
            // Transparent marks an entity without a colour; the report writes an empty marker.
            return entity => entity.ColorDefinition == null
                ? System.Drawing.Color.Transparent
                : System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(entity.ColorDefinition.BackgroundRgb));
        }

        /// <summary>
        /// Asks for the columns and the scope, then writes the chosen items to an Excel file. The
        /// defaults preselect columns by name; the result carries the columns chosen.
        /// </summary>
        protected ExcelExportResult ExportExcel(string[] defaults, string reportTitle, string fileName)
        {
            var definitions = GetExcelExportDefinitions();
            var all = GetAllItems();
            var filtered = GetFilteredItems();
            var selected = GetSelectedItems();
            bool hasGlobalFilter = ItemsAdvancedFilter.Criteria.Any(criterion => criterion.IsGlobal);

            var answer = InteractionService.AskExportColumns(definitions, (UiString)reportTitle, all.Count, filtered.Count, selected.Count, hasGlobalFilter,
                new HashSet<string>(defaults ?? Array.Empty<string>()), UiString.Null, false);
            if (answer == null || !answer.Success)
            {
                return new ExcelExportResult(false, null, false);
            }

            var chosen = new HashSet<string>(answer.Columns ?? Array.Empty<string>());
            var columns = definitions.Where(definition => chosen.Contains(definition.Name)).ToList();
            IReadOnlyCollection<Entity> entities = answer.ListType switch
            {
                EntityListType.Selected => selected,
                EntityListType.Filtered => filtered,
                _ => all,
            };

            string excelFileName = UiService.CreateSaveFileName(new SaveFilenNameParameters { DesiredFileName = fileName + ".xlsx".NlsNeutral() });
            if (string.IsNullOrEmpty(excelFileName))
            {
                return new ExcelExportResult(false, answer.Columns, answer.Grouping);
            }

            var report = GetReportGenerator(entities, GetExcelExportMetaData(), columns, (UiString)reportTitle, excelFileName);
            ManagerExportResult exportResult = null;
            UiService.ExecuteWork(true, CommonUiStrings.ManagerViewModelBase__ExportExcel__Execute_undoTitle.UiString(), (UiString)reportTitle,
                CommonUiStrings.ManagerViewModelBase__ExportExcel__Execute_savingChangesText.UiString(), workUnit =>
                {
                    exportResult = report.Export(Session, UiService, workUnit);
                    return report.Canceled ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.Completed;
                });

            if (exportResult?.Result != null && exportResult.ResultType != RENVETIX.ElsaTia.AsposeExporter.ResultType.Success)
            {
                UiService.Error(CommonUiStrings.ManagerViewModelBase__Export_Error__message.UiString(), CommonUiStrings.ManagerViewModelBase__Export_Error__title.UiString());
                return new ExcelExportResult(false, answer.Columns, answer.Grouping);
            }

            return new ExcelExportResult(!report.Canceled, answer.Columns, answer.Grouping);
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
