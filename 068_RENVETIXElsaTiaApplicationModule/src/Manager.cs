/*
 * Hosts an items list, an optional groups list and preview, details and diagram slots, and drives
 * them from a view model that each derived manager supplies through CreateViewModel. The view
 * model becomes the DataContext; its ShowGroupsList and ShowDetailsState changes collapse or
 * restore named template grid parts, and the sizes those parts had are kept so they can come back.
 * A list assigned before the control is loaded has its refresh held back until OnLoaded releases
 * it on a background dispatcher pass, which also starts usage telemetry. The same object serves
 * the view model as its interaction service (dialogs, reports, group and folder creation) and
 * serves reporting as an entity collection read from ItemsList, with only the global filter
 * criteria applied to "all items".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    /// <summary>
    /// Content written between the Manager tags in XAML is assigned to ItemsList.
    /// </summary>
    [System.Windows.Markup.ContentProperty(nameof(ItemsList))]
    public abstract class Manager : PrimaryContentControl, IReportableEntityCollection, IManagerViewModelInteractionService
    {
        /// <summary>
        /// The change callback holds back the new list's refresh while unloaded and moves the
        /// drop-target handler from the old list to the new one.
        /// </summary>
        public static readonly DependencyProperty ItemsListProperty = DependencyProperty.Register("ItemsList", typeof(GenericListView), typeof(Manager), new PropertyMetadata(null, new PropertyChangedCallback(ItemsListChanged)));
        /// <summary>
        /// Token from GenericListView.DeferRefresh held while the control is not yet loaded;
        /// disposing it lets the list refresh, and null means nothing is held back.
        /// </summary>
        private IDisposable DeferredItemsListRefresh;
        public static readonly DependencyProperty GroupsListProperty = DependencyProperty.Register("GroupsList", typeof(GenericListView), typeof(Manager), new PropertyMetadata(null, new PropertyChangedCallback(GroupsListChanged)));
        private IDisposable DeferredGroupsListRefresh;
        public static readonly DependencyProperty ItemPreviewProperty = DependencyProperty.Register("ItemPreview", typeof(object), typeof(Manager), new PropertyMetadata(null));
        public static readonly DependencyProperty ItemsEmptyStateProperty = DependencyProperty.Register("ItemsEmptyState", typeof(object), typeof(Manager), new PropertyMetadata(null));
        public static readonly DependencyProperty PreviewEmptyStateProperty = DependencyProperty.Register("PreviewEmptyState", typeof(object), typeof(Manager), new PropertyMetadata(null));
        public static readonly DependencyProperty GroupsEmptyStateProperty = DependencyProperty.Register("GroupsEmptyState", typeof(object), typeof(Manager), new PropertyMetadata(null));
        public static readonly DependencyProperty DiagramProperty = DependencyProperty.Register("Diagram", typeof(object), typeof(Manager), new PropertyMetadata(null));
        /// <summary>
        /// Started when telemetry is reported after loading and stopped when the primary item
        /// closes; its milliseconds are sent as minutes.
        /// </summary>
        private readonly Stopwatch Duration = new Stopwatch();
        /// <summary>
        /// Called from both constructors before any derived constructor body has run, so an
        /// override cannot rely on state that the derived constructor sets.
        /// </summary>
        protected abstract IManagerViewModel CreateViewModel();
        protected abstract string FeatureTelemetryKey { get; }
        protected abstract string DurationTelemetryKey { get; }
        /// <summary>
        /// Assigned once in the constructor and never replaced, so the PropertyChanged subscription
        /// made there stays valid for the control's lifetime.
        /// </summary>
        public IManagerViewModel ViewModel { get; }

        /// <summary>
        /// Points the default style key at Manager so the theme template with the PART_ elements is
        /// used for every derived manager unless one overrides it again.
        /// </summary>
        static Manager()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Manager), new FrameworkPropertyMetadata(typeof(Manager)));
        }

        /// <summary>
        /// Unlike the session constructor, this one does not attach OnLoaded, so the deferred
        /// refresh release and telemetry in OnLoaded do not run for instances built this way.
        /// </summary>
        public Manager()
        {
            ViewModel = CreateViewModel();
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
            DataContext = ViewModel;
        }

        public Manager(ProjectUiSession session) : base(session)
        {
            ViewModel = CreateViewModel();
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
            DataContext = ViewModel;
            Loaded += OnLoaded;
        }

        /// <summary>
        /// The queued work runs at Background priority, after pending higher-priority dispatcher
        /// work such as layout, so held-back list refreshes happen once the view is in place.
        /// OnViewLoaded is called synchronously and therefore before that queued work.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(() =>
                                   {
                                       DeferredItemsListRefresh?.Dispose();
                                       DeferredItemsListRefresh = null;
                                       DeferredGroupsListRefresh?.Dispose();
                                       DeferredGroupsListRefresh = null;
                                       ReportTelemetry();
                                   }, DispatcherPriority.Background);
            ViewModel?.OnViewLoaded();
        }

        /// <summary>
        /// Static dependency-property callback that forwards the typed old and new values to the
        /// instance method.
        /// </summary>
        private static void ItemsListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thisManager = (Manager)d;
            thisManager.ItemsListChanged((GenericListView)e.OldValue, (GenericListView)e.NewValue);
        }

        /// <summary>
        /// The previous deferral is disposed first so its list is not left suspended. Before
        /// loading, the new list's refresh is held until OnLoaded; once loaded, the field is
        /// cleared and the new list refreshes normally. Unsubscribing the old list keeps a replaced
        /// list from raising drop events into this manager.
        /// </summary>
        private void ItemsListChanged(GenericListView oldValue, GenericListView newValue)
        {
            DeferredItemsListRefresh?.Dispose();
            if (IsLoaded)
                DeferredItemsListRefresh = null;
            else
                DeferredItemsListRefresh = newValue?.DeferRefresh();
            if (oldValue != null)
                oldValue.DropTargetDisplayItems -= ItemsListDropTargetDisplayItems;
            if (newValue != null)
                newValue.DropTargetDisplayItems += ItemsListDropTargetDisplayItems;
        }

        public GenericListView ItemsList
        {
            get => (GenericListView)GetValue(ItemsListProperty);
            set => SetValue(ItemsListProperty, value);
        }

        private static void GroupsListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thisManager = (Manager)d;
            thisManager.GroupsListChanged((GenericListView)e.OldValue, (GenericListView)e.NewValue);
        }

        /// <summary>
        /// Same deferral and drop-handler hand-over as ItemsListChanged, applied to the groups list
        /// and its own token and handler.
        /// </summary>
        private void GroupsListChanged(GenericListView oldValue, GenericListView newValue)
        {
            DeferredGroupsListRefresh?.Dispose();
            if (IsLoaded)
                DeferredGroupsListRefresh = null;
            else
                DeferredGroupsListRefresh = newValue?.DeferRefresh();
            if (oldValue != null)
                oldValue.DropTargetDisplayItems -= GroupsListDropTargetDisplayItems;
            if (newValue != null)
                newValue.DropTargetDisplayItems += GroupsListDropTargetDisplayItems;
        }

        public GenericListView GroupsList
        {
            get => (GenericListView)GetValue(GroupsListProperty);
            set => SetValue(GroupsListProperty, value);
        }

        /// <summary>
        /// These slot properties have no change callbacks; the template presents whatever content
        /// is assigned.
        /// </summary>
        public object ItemPreview
        {
            get => GetValue(ItemPreviewProperty);
            set => SetValue(ItemPreviewProperty, value);
        }

        public object ItemsEmptyState
        {
            get => GetValue(ItemsEmptyStateProperty);
            set => SetValue(ItemsEmptyStateProperty, value);
        }

        public object PreviewEmptyState
        {
            get => GetValue(PreviewEmptyStateProperty);
            set => SetValue(PreviewEmptyStateProperty, value);
        }

        public object GroupsEmptyState
        {
            get => GetValue(GroupsEmptyStateProperty);
            set => SetValue(GroupsEmptyStateProperty, value);
        }

        public object Diagram
        {
            get => GetValue(DiagramProperty);
            set => SetValue(DiagramProperty, value);
        }

        /// <summary>
        /// Property names are matched as string literals, so renaming those view-model properties
        /// silently stops the layout updates. Any ShowDetailsState other than its default value
        /// counts as visible.
        /// </summary>
        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("ShowGroupsList".Equals(e.PropertyName))
            {
                ShowGroupsListChanged(ViewModel.ShowGroupsList);
                return;
            }

            if ("ShowDetailsState".Equals(e.PropertyName))
            {
                ShowDetailsChanged(ViewModel.ShowDetailsState != default(DetailsState));
            }
        }

        /// <summary>
        /// Column width and minimum width captured before hiding the groups list, and first taken
        /// from the template in OnApplyTemplate, so showing it again restores them.
        /// </summary>
        private GridLength LastGroupListColumnWidth;
        private double LastGroupListColumnMinWidth;
        /// <summary>
        /// Each template part is optional and skipped when absent. Hiding saves the column sizes
        /// and zeroes them, hides the splitter (keeping its layout slot) and collapses the list;
        /// showing reverses this. Example: a column of 250 with minimum 150 becomes 0/0 and returns
        /// to 250/150.
        /// </summary>
        private void ShowGroupsListChanged(bool visible)
        {
            if (visible)
            {
                if (GetTemplateChild("PART_GroupsListColumn") is ColumnDefinition groupsListColumn)
                {
                    // MinWidth is restored before Width so the restored width is not clamped by a
                    // zero minimum at any point.
                    groupsListColumn.MinWidth = LastGroupListColumnMinWidth;
                    groupsListColumn.Width    = LastGroupListColumnWidth;
                }
                if (GetTemplateChild("PART_GroupsListSplitter") is GridSplitter groupsListSplitter)
                {
                    groupsListSplitter.Visibility = Visibility.Visible;
                }
                if (GroupsList != null)
                {
                    GroupsList.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (GetTemplateChild("PART_GroupsListColumn") is ColumnDefinition groupsListColumn)
                {
                    LastGroupListColumnWidth    = groupsListColumn.Width;
                    LastGroupListColumnMinWidth = groupsListColumn.MinWidth;
                    // MinWidth is cleared before Width so the zero width is not raised back to the
                    // old minimum.
                    groupsListColumn.MinWidth   = 0;
                    groupsListColumn.Width      = new GridLength(0);
                }
                if (GetTemplateChild("PART_GroupsListSplitter") is GridSplitter groupsListSplitter)
                {
                    groupsListSplitter.Visibility = Visibility.Hidden;
                }
                if (GroupsList != null)
                {
                    GroupsList.Visibility = Visibility.Collapsed;
                }
            }
        }
        private GridLength LastDetailRowHeight;
        private double LastDetailRowMinHeight;
        /// <summary>
        /// Hiding saves the splitter row's height and minimum height and zeroes both. Showing
        /// restores the height only when MinHeight is 0, the state hiding leaves, and always
        /// reassigns the minimum. Example: row 200/80 hidden gives 0/0; shown again gives 200/80.
        /// Splitter and details grid follow the same flag.
        /// </summary>
        private void ShowDetailsChanged(bool visible)
        {
            if (GetTemplateChild("PART_DetailsSplitterRow") is RowDefinition detailsSplitterRow)
            {
                if (!visible)
                {
                    LastDetailRowHeight    = detailsSplitterRow.Height;
                    LastDetailRowMinHeight = detailsSplitterRow.MinHeight;
                    detailsSplitterRow.MinHeight = 0;
                    detailsSplitterRow.Height    = new GridLength(0);
                }
                else
                {
                    // Restore previous values only if collapsed before
                    if (detailsSplitterRow.MinHeight == 0)
                    {
                        detailsSplitterRow.Height = LastDetailRowHeight;
                    }
                    detailsSplitterRow.MinHeight = LastDetailRowMinHeight;
                }
            }

            // The splitter becomes Hidden and keeps its slot, while the details grid below is
            // Collapsed and takes no space.
            if (GetTemplateChild("PART_DetailsSplitter") is GridSplitter detailsSplitter)
            {
                detailsSplitter.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            }

            if (GetTemplateChild("PART_Details") is Grid details)
            {
                details.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Template parts are read fresh on every template application. The template's own sizes
        /// are captured before the current view-model state is applied, so a manager that starts
        /// hidden still has sizes to restore when first shown.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_GroupsListColumn") is ColumnDefinition groupsListColumn)
            {
                LastGroupListColumnWidth    = groupsListColumn.Width;
                LastGroupListColumnMinWidth = groupsListColumn.MinWidth;
            }
            ShowGroupsListChanged(ViewModel.ShowGroupsList);

            if (GetTemplateChild("PART_DetailsSplitterRow") is RowDefinition detailsSplitterRow)
            {
                LastDetailRowHeight    = detailsSplitterRow.Height;
                LastDetailRowMinHeight = detailsSplitterRow.MinHeight;
            }
            ShowDetailsChanged(ViewModel.ShowDetailsState != default(DetailsState));
        }
        /// <summary>
        /// A null entity is ignored; otherwise ItemsList must already be set.
        /// </summary>
        public virtual void ShowSelectedItem(Entity entity)
        {
            if (entity != null)
                ItemsList.ScrollIntoView(entity);
        }

        /// <summary>
        /// Default does nothing; derived managers override it to react to drops on the items list.
        /// </summary>
        protected virtual void ItemsListDropTargetDisplayItems(object sender, GenericListView.DropTargetDisplayItemsEventArgs e)
        {
        }

        /// <summary>
        /// By default a drag whose source is this manager's items list gets Cancel set when over
        /// the groups list; drags from elsewhere are left untouched. Derived managers may override
        /// this.
        /// </summary>
        protected virtual void GroupsListDropTargetDisplayItems(object sender, GenericListView.DropTargetDisplayItemsEventArgs e)
        {
            if (e.DragSource == ItemsList)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enumerates the whole global-filtered sequence to count it; a null sequence counts as 0.
        /// </summary>
        public int AllItemsCount()
        {
            return GetAllItems()?.Count() ?? 0;
        }
        /// <summary>
        /// Reads every entity from the list through IReportSource with false, where
        /// GetAllItemsSorted passes true, then keeps only those passing the global criteria. The
        /// Where result is lazy, so the filter runs again on each enumeration.
        /// </summary>
        public virtual IEnumerable<Entity> GetAllItems()
        {
            IEnumerable<Entity> unfilteredEntities = ((IReportSource)ItemsList).GetAllItems<Entity>(false);
            return GetGlobalFilteredEntities(unfilteredEntities);
        }

        public virtual IReadOnlyCollection<Entity> GetAllItemsSorted()
        {
            IEnumerable<Entity> unfilteredEntities = ((IReportSource)ItemsList).GetAllItems<Entity>(true);
            return GetGlobalFilteredEntities(unfilteredEntities).ToArray();
        }

        /// <summary>
        /// Builds a new filter holding only the criteria marked IsGlobal from the list's advanced
        /// filter; the same criterion objects are added, not copies. Example: criteria A (global)
        /// and B (not global) give a filter with only A. With no predicate for the item type, the
        /// input is returned as is; with no list, it is returned unfiltered.
        /// </summary>
        protected IEnumerable<Entity> GetGlobalFilteredEntities(IEnumerable<Entity> unfilteredEntities)
        {
            if (ItemsList == null)
            {
                return unfilteredEntities;
            }

            FilterViewModel advFilter = ItemsList.AdvancedFilter;
            var globalFilter = new FilterViewModel();
            foreach (FilterCriterionViewModel criterion in advFilter.Criteria)
            {
                if (criterion.IsGlobal)
                {
                    globalFilter.Criteria.Add(criterion);
                }
            }

            Predicate<object> entityFilter = globalFilter.GetPredicateForType(ItemsList.ItemType);
            return entityFilter == null
                       ? unfilteredEntities
                       : unfilteredEntities.Where(e => entityFilter(e));
        }

        /// <summary>
        /// Unlike GetAllItems, the selected and filtered counts and lists below take the list's own
        /// results with no extra global filtering; the counts treat null as 0, the sorted arrays do
        /// not guard null.
        /// </summary>
        public virtual int SelectedItemsCount()
        {
            return ((IReportSource)ItemsList).GetSelectedItems<Entity>(false)?.Count() ?? 0;
        }
        public virtual IReadOnlyCollection<Entity> GetSelectedItemsSorted()
        {
            return ((IReportSource)ItemsList).GetSelectedItems<Entity>(true).ToArray();
        }
        public virtual int FilteredItemsCount()
        {
            return ((IReportSource)ItemsList).GetFilteredItems<Entity>(false)?.Count() ?? 0;
        }
        public virtual IReadOnlyCollection<Entity> GetFilteredItemsSorted()
        {
            return ((IReportSource)ItemsList).GetFilteredItems<Entity>(true).ToArray();
        }

        /// <summary>
        /// Exposes the list's entire advanced filter as the report scope, or null when no list is
        /// set.
        /// </summary>
        FilterViewModel IReportableEntityCollection.ScopeItemsFilter => ItemsList?.AdvancedFilter;

        /// <summary>
        /// Maps both model types and their view-model types to the same entity kind. Matching is on
        /// the exact type, so subclasses of these types return Unknown.
        /// </summary>
        public EntityType GetEntityType()
        {
            Type itemType = ItemsList.ItemType;
            if (itemType == typeof(Document)) return EntityType.Document;
            if (itemType == typeof(Quotation)) return EntityType.Quotation;
            if (itemType == typeof(Tag)) return EntityType.Tag;
            if (itemType == typeof(Memo)) return EntityType.Memo;
            if (itemType == typeof(TagViewModel)) return EntityType.Tag;
            if (itemType == typeof(QuotationViewModel)) return EntityType.Quotation;
            if (itemType == typeof(MemosViewModel)) return EntityType.Memo;
            if (itemType == typeof(DocumentViewModel)) return EntityType.Document;
            return EntityType.Unknown;
        }

        /// <summary>
        /// Delegates comment editing to CommentaryControl with this manager's session and UI
        /// service.
        /// </summary>
        public void EditComment(Entity entity)
        {
            CommentaryControl.EditComment(entity, Session, UiService);
        }

        /// <summary>
        /// Runs in two stages: a settings service collects report settings, and its result is read
        /// with .Result, blocking this thread until it completes; a null result stops here with no
        /// report. The settings' scope and global filters then go to the create-and-open service,
        /// shown in the primary item's region.
        /// </summary>
        private void CreateAndOpenReport(ReportType reportType)
        {
            var getSettingsParameters = new ReportGetSettingsService.Parameters()
                                            {
                                                UiService              =UiService,
                                                ReportableEntityCollection =this,
                                                ReportType              = reportType,
                                                GlobalFilter              = FilterViewModel.CreateGlobalFilterModel(Session.Project)
                                            };

            ReportGetSettingsServiceResult reportSettings = ReportGetSettingsService.Execute(Session, getSettingsParameters).Result;
            if (reportSettings == null)
                return;
            var createAndOpenParameters = new ReportCreateAndOpenService.Parameters()
                                              {
                                                  Settings         = reportSettings.Settings,
                                                  ScopeItemsFilter = reportSettings.ScopeItemsFilter,
                                                  GlobalFilter     = reportSettings.GlobalFilter,
                                                  UiService        = UiService,
                                                  Region           = PrimaryItem.Region
                                              };
            ReportCreateAndOpenService.Execute(Session, createAndOpenParameters);
        }

        public AsposeReportTexts ReportTexts { get; set; }

        /// <summary>
        /// The modal OK/Cancel dialog is given the all, filtered and selected counts so the user
        /// can choose an export scope; on success the column choice is read from the dialog's
        /// DefaultColumns together with list type and grouping.
        /// </summary>
        ExcelExportDialogResult IManagerViewModelInteractionService.AskExportColumns(List<ExcelExportColumnDefinition> definitions, UiString title, int all, int filtered, int selected, bool hasGlobalFilter, HashSet<string> defaults, UiString groupingLabel, bool groupingEnabled)
        {
            var result = new ExcelExportDialogResult();
            var viewModel = new ExcelExportDialog(UiService, definitions, defaults, all, filtered, selected, hasGlobalFilter, groupingLabel, groupingEnabled);
            var buttons   = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, 
                                                                               ButtonsType = MessageButtons.OKCancel, 
                                                                               OKButtonContent=UiStrings.Global__Export.UiString(),
                                                                               CancelButtonContent=UiStrings.Global__Cancel.UiString()
                                                                              });
            var dialog = UI.Controls.AtlasDialog.ModalDialog(viewModel, title, buttons);
            var dialogResult = UiService.ShowDialog(dialog);
            // A null or false dialog result counts as failure; only a true result counts as
            // success and returns the chosen columns.
            if (!dialogResult.GetValueOrDefault())
            {
                result.Success = false;
            }
            else
            {
                result.Success = true;
                result.Columns = viewModel.DefaultColumns;
                result.ListType = viewModel.ListType;
                result.Grouping = viewModel.Grouping;
            }
            return result;
        }
        /// <summary>
        /// A null work item is ignored.
        /// </summary>
        void IManagerViewModelInteractionService.Execute(ExecuteWorkInfo info)
        {
            info?.Execute(UiService);
        }
        /// <summary>
        /// A null client is ignored, so no rename dialog opens.
        /// </summary>
        void IManagerViewModelInteractionService.Rename(UI.Controls.Dialogs.RenameDialogClient client)
        {
            if (client == null)
                return;
            UI.Controls.Dialogs.RenameDialog.Rename(UiService, client);
        }
        void IManagerViewModelInteractionService.OpenNetworkView(IEnumerable<Entity> entities)
        {
            DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, entities, UiService);
        }
        void IManagerViewModelInteractionService.CreateAndOpenReport(ReportType reportType)
        {
            CreateAndOpenReport(reportType);
        }

        IBasicUiService IManagerViewModelInteractionService.UiService => UiService;
        /// <summary>
        /// Does nothing without a list or when the grouping already matches; a grouping with an
        /// empty or null column name clears grouping by setting null.
        /// </summary>
        public void GroupItemsList(ListViewGrouping grouping)
        {
            if (ItemsList != null && ItemsList.ListGrouping != grouping)
            {
                ItemsList.ListGrouping = string.IsNullOrEmpty(grouping.ColumnName) ? null : grouping;
            }
        }

        /// <summary>
        /// Re-sorts the groups list, if any, so changed group names or values take their sorted
        /// position.
        /// </summary>
        void IManagerViewModelInteractionService.RefreshGroupsList()
        {
            GroupsList?.Resort();
        }
        string IManagerViewModelInteractionService.GroupsActiveSortPropertyName => GroupsList?.ActiveSortPropertyName;

        /// <summary>
        /// Base managers cannot create groups and return null; derived managers supply creation,
        /// for example through the generic helpers below.
        /// </summary>
        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            return null;
        }

        Group IManagerViewModelInteractionService.CreateSmartGroup(IEnumerable<Entity> entities, DefaultQueryOperator defaultOperator)
        {
            return null;
        }

        /// <summary>
        /// Passes on only the entities of type TEntity, then returns the new group only when the
        /// service reports itself capable; otherwise null.
        /// </summary>
        protected TGroup CreateGroup<TGroup, TEntity>(IEnumerable<Entity> entities)
            where TGroup : Group
            where TEntity : Entity
        {
            ServiceResult<NewGroupService<TGroup, TEntity>, TGroup> result = NewGroupService<TGroup, TEntity>.Execute(Session,
                                                                                                                     new NewGroupService<TGroup, TEntity>.Parameters<TEntity>(entities.OfType<TEntity>(), UiService));
            return result.Merit.IsCapable ? result.Result : null;
        }

        /// <summary>
        /// Only entities that are themselves TGroup are passed to the smart-group service; the
        /// result is returned only when the service is capable, otherwise null.
        /// </summary>
        protected TGroup CreateSmartGroup<TGroup>(IEnumerable<Entity> entities, DefaultQueryOperator defaultOperator)
            where TGroup : Group
        {
            ServiceResult<NewSmartGroupService<TGroup>, TGroup> result = NewSmartGroupService<TGroup>.Execute(Session,
                                                                                                                   new NewGroupService<TGroup, TGroup>.Parameters<TGroup>(entities.OfType<TGroup>(), defaultOperator, UiService));
            return result.Merit.IsCapable ? result.Result : null;
        }

        /// <summary>
        /// The group is created only when the dialog returns true and the client is valid; a
        /// cancelled or invalid dialog returns null with no work done.
        /// </summary>
        Entity IManagerViewModelInteractionService.CreateGroup(CreateGroupDialogClient client)
        {
            if (CreateDialog.Create(UiService, client).GetValueOrDefault() && client.IsValid)
            {
                client.Execute(UiService);
                return client.GetGroup();
            }
            return null;
        }

        /// <summary>
        /// Same rule as group creation: a confirmed dialog and a valid client are both needed
        /// before the folder is created and returned.
        /// </summary>
        Folder IManagerViewModelInteractionService.CreateFolder(CreateFolderDialogClient client)
        {
            if (CreateDialog.Create(UiService, client).GetValueOrDefault() && client.IsValid)
            {
                client.Execute(UiService);
                return client.Folder;
            }
            return null;
        }
        /// <summary>
        /// One group yields the single-group message with its name. Any other count, including
        /// zero, lists each name on its own tab-indented line, e.g. A and B become a tab, A,
        /// newline, tab, B, newline, placed into the {0} slot of the plural message.
        /// </summary>
        void IManagerViewModelInteractionService.ReportNotDeletedGroups(List<Group> notDeleted)
        {
            string content;
            UiString title;
            if (notDeleted.Count == 1)
            {
                content = string.Format(NotDeletedGroupReason, notDeleted.First().Name);
                title   = UiStrings.Global__Group_not_Deleted.UiString();
            }
            else
            {
                string typeList;
                using (var writer = new StringWriter())
                {
                    foreach (Group group in notDeleted)
                    {
                        writer.WriteLine("\t{0}", group.Name);
                    }
                    typeList = writer.ToString();
                }
                content = string.Format(NotDeletedGroupsReason, typeList);
                title   = UiStrings.Global__Groups_not_Deleted.UiString();
            }
            UiService.Inform(content.UiString(), title);
        }

        /// <summary>
        /// Overridable message texts used as format strings; derived managers can word them for
        /// their own group kind.
        /// </summary>
        protected virtual UiString NotDeletedGroupReason => UiStrings.Manager__Group_〳0〵_cannot_be_deleted_as_it_is_used.UiString();

        protected virtual UiString NotDeletedGroupsReason => UiStrings.Manager__Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in_the.UiString();

        /// <summary>
        /// Leaves the selection alone when the primary item's current tab belongs to this manager;
        /// otherwise selects this manager's first tab. Without a primary item or any tabs nothing
        /// changes.
        /// </summary>
        void IManagerViewModelInteractionService.SelectContextualRibbonTab()
        {
            if (PrimaryItem == null)
                return;
            string selected = PrimaryItem.SelectedRibbonTabItemName;

            if (RibbonTabs.Any(tab => tab.ActualName == selected))
                return;

            string tablabel = RibbonTabs.FirstOrDefault()?.ActualName;
            if (tablabel != null)
                PrimaryItem?.SelectRibbonTabItem(tablabel);
        }

        /// <summary>
        /// Picks the editor icon from the first matching group type; any other group keeps the
        /// query-tool icon.
        /// </summary>
        public void EditSmartGroup(Group group)
        {
            string iconPath = "UI/Commands/Analysis/QueryTool";
            if (group is DocumentGroup)
                iconPath = "/UI/Commands/Documents/EditSmartDocumentGroup";
            else if (group is TagGroup)
                iconPath = "/UI/Commands/Codes/EditSmartCodeGroup";
            else if (group is MemoGroup)
                iconPath = "/UI/Commands/Memos/EditSmartMemoGroup";
            else if (group is NetworkViewGroup)
                iconPath = "/UI/Commands/Networks/EditSmartNetworkGroup";
            var parameters = new DefaultOpenSmartGroupEditorService.Parameters() { SmartGroup = group, IconPath = iconPath };
            DefaultOpenSmartGroupEditorService.Execute(Session, parameters);
        }

        public void CreateSnapshot(Group group)
        {
            CreateSmartGroupSnapshotService.Execute(Session, group, UiService);
        }

        /// <summary>
        /// Opens the quotation reader for the entity as a floating window.
        /// </summary>
        public void ShowQuotations(Entity entity)
        {
            OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters() { Entity = entity, Floating = true, UiService = UiService });
        }
        /// <summary>
        /// Base quick access is installed first, then the standard templates for this session are
        /// set.
        /// </summary>
        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }

        /// <summary>
        /// Null when the view model does not implement cut, copy and paste.
        /// </summary>
        protected override ICutCopyPasteProvider GetCutCopyPasteProvider => ViewModel as ICutCopyPasteProvider;

        /// <summary>
        /// Runs on the tunnelling preview, before the clicked element handles the press. A click on
        /// a content presenter or commentary control points the cut, copy and paste commands at
        /// that element; any other source resets them.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            if (e.Source is ContentPresenter cp)
            {
                ViewModel.UpdateCutCopyPasteCommands(cp);
                return;
            }
            if (e.Source is CommentaryControl commentaryControl)
            {
                ViewModel.UpdateCutCopyPasteCommands(commentaryControl);
                return;
            }
            ViewModel.ResetCutCopyPasteCommands();
        }
        /// <summary>
        /// Only legacy view models get ribbon shortcuts: Delete deletes, F2 renames and Ctrl+Alt+M
        /// edits the comment of the selected groups or items.
        /// </summary>
        protected override void OnRibbonCreated(Fluent.Ribbon ribbon)
        {
            base.OnRibbonCreated(ribbon);
            if (ViewModel is LegacyManagerViewModel legacy)
            {
                ribbon.InputBindings.Add(new KeyBinding(legacy.DeleteGroupsOrItemsCommand, Key.Delete, ModifierKeys.None));
                ribbon.InputBindings.Add(new KeyBinding(legacy.RenameGroupsOrItemsCommand, Key.F2, ModifierKeys.None));
                ribbon.InputBindings.Add(new KeyBinding(legacy.EditCommentGroupsOrItemsCommand, Key.M, ModifierKeys.Control | ModifierKeys.Alt));
            }
        }
        /// <summary>
        /// Takes the extra ribbon templates from the view model, then merges each supplied tab
        /// collection in order into the existing tabs; with no tab collections only the templates
        /// change.
        /// </summary>
        private void ViewModelInitialized()
        {
            ManagerRibbonExtensionResult extensions = ViewModel.GetRibbonExtensions();
            AdditionalRibbonTemplates = extensions.Templates;
            if (extensions.RibbonTabs == null)
            {
                // nothing more to do
                return;
            }

            foreach (RibbonTabsCollection ribbonTabsCollection in extensions.RibbonTabs)
            {
                RibbonTabs = RibbonTabsCollection.Merge(RibbonTabs, ribbonTabsCollection);
            }
        }

        /// <summary>
        /// Ribbon extensions are applied after base initialization, once the view model exists from
        /// the constructor.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            ViewModelInitialized();
        }

        /// <summary>
        /// The feature event is sent on a thread-pool task so the UI thread does not wait. Duration
        /// runs from load until the primary item closes and is sent in minutes: 90000 ms gives 1.5.
        /// Without a primary item the stopwatch starts but nothing is ever measured or sent.
        /// </summary>
        private void ReportTelemetry()
        {
            Duration.Start();

            Task.Run(() => ITelemetry.TrackEvent(FeatureTelemetryKey, null, null));
            PrimaryItem primaryItem = PrimaryItem;
            if (primaryItem != null)
            {
                primaryItem.Closed += (_, __) =>
                                      {
                                          Duration.Stop();
                                          ITelemetry.TrackMetric(DurationTelemetryKey, Duration.ElapsedMilliseconds / 60000.0);
                                      };
            }
        }

        /// <summary>
        /// Boolean application setting defaulting to true, identified by a fixed GUID so its stored
        /// value is found again on later runs.
        /// </summary>
        public static readonly RENVETIX.ElsaTia.Model.Settings.ApplicationSetting<bool> ActivateContextualRibbonTabOnSelectionSetting =
            new RENVETIX.ElsaTia.Model.Settings.ApplicationSetting<bool>(
                new RENVETIX.ElsaTia.Model.Settings.BooleanSettingDefinition(new Guid("{6CBEF6EB-95DD-46A0-AD97-FF4A0108D599}".NlsNeutral()), true));
    }
}
