/*
 * Drives the manager screen that lists a project's network views alongside their groups, by
 * filling in the hooks of LegacyManagerViewModel: where items and groups come from, how group
 * membership is tested, and which dialogs and actions rename, delete, filter, group and export.
 * The constructor builds four commands. Create opens a dialog directly, while clear-filter,
 * set-filter, duplicate and remove-from-group build a model action and run it inside a work unit
 * through InteractionService.UiService, with localized undo, caption and message texts. All
 * handlers read the shared Session and the base class's SelectedItems and SelectedGroups. The
 * Excel export keeps the user's chosen columns in a per-user project setting and reloads them on
 * the next export.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews
{
    public class NetworkViewsManagerViewModel : LegacyManagerViewModel
    {
        #region Fields & properties

        /// <summary>
        /// Holds the column list from the last successful Excel export. ExcelExport_Execute reads
        /// it only when the session reports it present, and writes it back only after an export
        /// succeeds.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>(new StringArraySettingDefinition(Guid.Parse("{61031C65-3962-4254-AEC0-236642D24003}".NlsNeutral())));

        /// <summary>
        /// The <see cref="DependencyProperty" /> backing <see cref="CreateNetworkViewCommand" />.
        /// </summary>
        public static readonly DependencyProperty CreateNetworkViewCommandProperty =
            DependencyProperty.Register("CreateNetworkViewCommand", typeof(GenericCommand), typeof(NetworkViewsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// The <see cref="DependencyProperty" /> backing <see cref="DuplicateNetworkViewsCommand" />.
        /// </summary>
        public static readonly DependencyProperty DuplicateNetworkViewsCommandProperty =
            DependencyProperty.Register("DuplicateNetworkViewsCommand", typeof(PropertyObserverCommand), typeof(NetworkViewsManagerViewModel), new PropertyMetadata(null));

        #endregion

        /// <summary>
        /// Commands are created last, so every command property is assigned by the time the
        /// constructor returns and bindings read them.
        /// </summary>
        public NetworkViewsManagerViewModel(ProjectUiSession session, INetworkViewsManagerViewModelInteractionService interactionService) : base(session, interactionService)
        {
            // Shows the groups list next to the items and hides the preview pane for this manager.
            ShowGroupsList = true;
            ShowPreview = false;

            // The base class also receives this service. This property keeps the
            // network-view-specific interface, whose Create and UiService members the command
            // handlers use.
            InteractionService = interactionService;
            CreateCommands();
        }

        public INetworkViewsManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// The extra ribbon entries come from a separate service that receives the session and this
        /// view model.
        /// </summary>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return NetworkViewsManagerRibbonExtensionService.Execute(Session, this);
        }

        #region Manager

        /// <summary>
        /// The base class evaluates these expressions against itself: groups come from the
        /// project's NetworkViewGroups, and items come from its NetworkViews.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression
        {
            get { return source => source.Session.Project.NetworkViewGroups; }
        }

        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression
        {
            get { return source => source.Session.Project.NetworkViews; }
        }

        /// <summary>
        /// Returns a predicate that determines whether an item is in a given group.
        /// </summary>
        protected internal override Func<object, Entity, bool> ItemInGroupPredicate
        {
            get
            {
                // A group contains a view only when the group implements
                // IQueryContext<NetworkView> and its AllQueryElements includes the view. Any other
                // group object, or null, gives false.
                return (networkView, group) =>
                {
                    var querySet = group as IQueryContext<NetworkView>;
                    if (querySet == null) return false;
                    return querySet.AllQueryElements.Contains(networkView);
                };
            }
        }

        /// <summary>
        /// Applies the global network view filter to the selected groups.
        /// </summary>
        public PropertyObserverCommand SetGlobalNetworkViewFilterCommand { get; private set; }

        /// <summary>
        /// Clears the global network view filter.
        /// </summary>
        public GenericCommand ClearGlobalNetworkViewFilterCommand { get; private set; }

        #endregion

        #region List

        /// <summary>
        /// Only NetworkView instances count as list items, so other entities reaching the list are
        /// not treated as items.
        /// </summary>
        protected override bool IsItem(Entity value)
        {
            return value is NetworkView;
        }

        /// <summary>
        /// A rename client is produced only when the single selected item is a NetworkView;
        /// otherwise the method returns null.
        /// </summary>
        protected override RenameDialogClient GetRenameItemDialogClient()
        {
            var item = SingleSelectedItem as NetworkView;
            return item == null ? null : new RenameNetworkViewRenameDialogClient(Session, item);
        }

        /// <summary>
        /// Non-network-view objects in the selection are ignored, and an empty result returns null.
        /// The undo, caption and success texts switch on the count: one view uses the singular
        /// strings, while two or more use the plural ones.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var items = SelectedItems.OfType<NetworkView>().ToArray();
            if (items.Length == 0) return null;

            var action = new DeleteNetworkViewsAction(Session, items);
            var undoText = items.Length == 1 ? UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString() : UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
            var caption = items.Length == 1 ? UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString() : UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
            var successMessage = items.Length == 1 ? UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString() : UiStrings.NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
            return ExecuteWorkInfo.Create(action, undoText, caption, successMessage);
        }

        /// <summary>
        /// The duplicate command re-checks CanExecute whenever SelectedItems changes, and the
        /// set-filter command whenever SelectedGroups changes. The create and clear commands have
        /// no CanExecute handler.
        /// </summary>
        private void CreateCommands()
        {
            CreateNetworkViewCommand = new GenericCommand(CreateNetworkView_Execute);
            DuplicateNetworkViewsCommand = this.CreatePropertyObserverCommand(DuplicateNetworkViews_CanExecute, DuplicateNetworkViews_Execute, subject => subject.SelectedItems);
            SetGlobalNetworkViewFilterCommand = this.CreatePropertyObserverCommand(SetGlobalNetworkFilter_CanExecute, SetGlobalNetworkFilter_Execute, subject => subject.SelectedGroups);
            ClearGlobalNetworkViewFilterCommand = new GenericCommand(ClearGlobalNetworkFilter_Execute);
        }

        /// <summary>
        /// Runs ClearNetworkViewFilterAction without a transaction. The work lambda reports Success
        /// unconditionally once the action's Execute returns.
        /// </summary>
        private void ClearGlobalNetworkFilter_Execute()
        {
            var action = new ClearNetworkViewFilterAction(Session);
            InteractionService.UiService.ExecuteWorkTransactionless(
                false,
                UiStrings.NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle.UiString(),
                UiStrings.NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText.UiString(),
                UiStrings.NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage.UiString(),
                UiStrings.NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        /// <summary>
        /// Copies the selection into a new list, so the action holds its own list of groups rather
        /// than the live selection.
        /// </summary>
        private void SetGlobalNetworkFilter_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var groups = new List<NetworkViewGroup>();
            groups.AddRange(SelectedGroups);

            GlobalFilterAction.SimpleOperator op;

            // FilterSetOperation.All maps to AND, meaning a view must be in every selected group,
            // and Any maps to OR. Every other value also falls back to OR.
            switch (FilterSetOperation)
            {
                case FilterSetOperation.All:
                    op = GlobalFilterAction.SimpleOperator.AND;
                    break;
                case FilterSetOperation.Any:
                    op = GlobalFilterAction.SimpleOperator.OR;
                    break;
                default:
                    op = GlobalFilterAction.SimpleOperator.OR;
                    break;
            }

            var action = new SetNetworkViewFilterAction(Session, groups, op);
            InteractionService.UiService.ExecuteWorkTransactionless(
                false,
                UiStrings.NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle.UiString(),
                UiStrings.NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText.UiString(),
                UiStrings.NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage.UiString(),
                UiStrings.NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });

            // ClearGroupFilter runs after ExecuteWorkTransactionless returns, so the per-group
            // filter is reset once the global filter has been set.
            ClearGroupFilter();
        }

        private void SetGlobalNetworkFilter_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // The command is enabled only with at least one selected group; a null selection
            // disables it.
            e.CanExecute = SelectedGroups != null && SelectedGroups.Count > 0;
        }

        #region Network View Commands

        /// <summary>
        /// Creates new network view.
        /// </summary>
        public GenericCommand CreateNetworkViewCommand
        {
            get { return (GenericCommand)GetValue(CreateNetworkViewCommandProperty); }
            set { SetValue(CreateNetworkViewCommandProperty, value); }
        }

        /// <summary>
        /// Only a dialog result of exactly true opens the new view. The view is read from the
        /// client's NetworkView and opened with true as the second parameter. A false or empty
        /// result does nothing.
        /// </summary>
        private void CreateNetworkView_Execute()
        {
            var client = new CreateNetworkViewDialogClient(Session);
            var result = InteractionService.Create(client);
            if (result == true)
            {
                var open = new DefaultOpenNetworkViewService.Parameters(client.NetworkView, true);
                DefaultOpenNetworkViewService.Execute(Session, open);
            }
        }

        #endregion

        /// <summary>
        /// Builds the grouping choices in display order. The first entry has empty paths. The
        /// others pass two property paths, which differ for Author and Creator (the entity versus
        /// its Name) and are the same for node count and the two timestamps.
        /// </summary>
        internal override void CreateGroupingList()
        {
            _GroupingList = new List<ListViewGrouping>();
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList.UiString(), string.Empty, string.Empty));
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList2.UiString(), StringExtensions.NlsPropertyPath("Nodes.Count"), StringExtensions.NlsPropertyPath("Nodes.Count")));
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList3.UiString(), "Author", StringExtensions.NlsPropertyPath("Author.Name")));
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList4.UiString(), "Creator", StringExtensions.NlsPropertyPath("Creator.Name")));
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList5.UiString(), "CreationTimestamp", "CreationTimestamp"));
            _GroupingList.Add(new ListViewGrouping(UiStrings.NetworkViewsManagerViewModel__CreateGroupingList6.UiString(), "ModificationTimestamp", "ModificationTimestamp"));
        }

        public override void CreateTextSearchConfiguration()
        {
            // Text search covers network views by their entries only, without searching content,
            // and is classified as NetworkView.
            TextSearchConfiguration = new TextSearchConfiguration { NetworkViews = true, SearchContent = false, Classification = EntityTypeClassification.NetworkView };
        }

        #endregion

        #region ManagerGroup

        /// <summary>
        /// Rejects null and any group that is not a NetworkViewGroup, so only network view groups
        /// are handled as groups here.
        /// </summary>
        protected override bool IsGroup(Group value)
        {
            if (value == null) return false;

            return value is NetworkViewGroup;
        }

        /// <summary>
        /// Rename needs exactly one selected group, and that group must be a NetworkViewGroup; any
        /// other case returns null.
        /// </summary>
        protected override RenameDialogClient GetRenameGroupDialogClient()
        {
            if (SelectedGroupsCount != 1) return null;

            var item = SelectedGroup as NetworkViewGroup;

            return item == null ? null : new RenameNetworkViewGroupDialogClient(Session, item);
        }

        /// <summary>
        /// Deletes every selected NetworkViewGroup in one action. Unlike item deletion, the texts
        /// are the same whatever the count.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteGroupItemsExecuteWorkInfo()
        {
            var items = SelectedGroups.OfType<NetworkViewGroup>().ToArray();
            if (items.Length == 0) return null;

            var action = new DeleteNetworkViewGroupsAction(Session, items);
            var undoText = UiStrings.NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption.UiString();
            var successMessage = UiStrings.NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, successMessage);
        }

        /// <summary>
        /// Needs a NetworkViewGroup as SelectedGroup and at least one selected NetworkView; if
        /// either is missing, it returns null. The singular or plural text is chosen from
        /// action.Items.Count, which equals the number of selected views.
        /// </summary>
        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            var group = SelectedGroup as NetworkViewGroup;
            if (group == null) return null;

            var items = SelectedItems.OfType<NetworkView>().ToArray();
            if (items.Length == 0) return null;

            var action = new RemoveNetworkViewsFromNetworkViewGroupAction(Session, group) { Items = items };
            var undoText = action.Items.Count == 1 ? UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1 ? UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
            var successMessage = action.Items.Count == 1 ? UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create<IEnumerable<NetworkView>>(action, undoText, caption, successMessage);
        }

        #endregion

        /// <summary>
        /// Passes the old and new group selections to SetGroupChangedEvents whenever the group
        /// selection changes.
        /// </summary>
        protected override void OnSelectedGroupsChanged(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
        {
            SetGroupChangedEvents(oldValue, newValue);
        }

        protected override void RemoveFromGroup_Execute()
        {
            // Groups with IsSmart set are dropped, so removal applies only to groups whose
            // membership is held in ExplicitEntries.
            var groups = SelectedGroups.OfType<NetworkViewGroup>().Where(g => !g.IsSmart).ToList();
            var items = SelectedItems.OfType<NetworkView>().ToList();

            var mapping = new Dictionary<NetworkViewGroup, NetworkView[]>();

            if (groups.Any()
                && items.Any())
            {
                // These texts switch on the number of groups, not items: one group uses the
                // singular strings, even when several views are removed.
                UiString undoText = groups.Count == 1 ? UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
                UiString caption = groups.Count == 1 ? UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
                UiString successMessage = groups.Count == 1 ? UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

                foreach (var group in groups)
                {
                    // Only views explicitly in the group are removed. For example, explicit
                    // entries A and B with selection B and C give just B, and a group with no
                    // overlap is skipped and left out of the mapping.
                    var removeMapping = group.ExplicitEntries.Intersect(items).ToArray();
                    if (removeMapping.Length == 0)
                        continue;
                    mapping[group] = removeMapping;

                }

                // A single ExecuteWork call runs one remove action per mapped group, all inside
                // the same work unit, and then reports Success.
                InteractionService.UiService.ExecuteWork(false, undoText, caption, successMessage, wu => 
                {
                    foreach (var pair in mapping)
                    {
                        var action = new RemoveNetworkViewsFromNetworkViewGroupAction(Session, pair.Key) { Items = pair.Value };
                        action.Execute(wu);
                    }

                    return WorkUnit.WorkOutcome.Success;
                });
            }
        }

        /// <summary>
        /// Opens the network view groups manager, passing null as its second argument.
        /// </summary>
        protected override void OpenManager_Execute()
        {
            ManagerHelper.OpenNetworkViewGroupsManager(Session, null);
        }

        /// <summary>
        /// Always allows creating a group from the current selection.
        /// </summary>
        protected override bool CanCreateGroupFromSelected
        {
            get { return true; }
        }

        /// <summary>
        /// Always allows building a smart group from the selected groups.
        /// </summary>
        protected override bool CanCreateSmartGroupFromSelectedGroups
        {
            get
            {
                return true;
            }
        }

        protected override CreateGroupDialogClient GetCreateSmartGroupFromSelectedGroupsDialogClient(DefaultQueryOperator defaultOperator)
        {
            // The dialog receives the selected NetworkViewGroups (other groups are filtered out)
            // and the operator that the caller chose.
            return new CreateSmartNetworkViewGroupDialogClient(Session, SelectedGroups.OfType<NetworkViewGroup>().ToArray(), defaultOperator);
        }

        /// <summary>
        /// Title cases: null entities give the default title; an empty sequence gives the
        /// text-search caption; one entity is formatted with its name; and more are formatted with
        /// their names concatenated by ConcatenateEntityNames with 120 as its limit argument.
        /// </summary>
        protected override UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            if (entities == null) return UiStrings.NetworkViewsManagerViewModel__CreateHitListTitle.UiString();
            var first = entities.FirstOrDefault();
            if (first == null) return UiStrings.ManagerViewModel__TextSearch_Execute__parameters_Caption.UiString();
            if (entities.Count() == 1) return (UiString)string.Format(UiStrings.NetworkViewsManagerViewModel__CreateHitListTitle2, first.Name);
            return (UiString)string.Format(UiStrings.NetworkViewsManagerViewModel__CreateHitListTitle3, ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120));
        }

        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new EntityNameCriterion(UiStrings.NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
        }

        protected override UiString SingleGroupFilterHeading
        {
            get { return UiStrings.NetworkViewsManagerViewModel__get_SingleGroupFilterHeading.UiString(); }
        }

        protected override UiString MultipleGroupsUnionFilterHeading
        {
            get { return UiStrings.NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString(); }
        }

        protected override UiString MultipleGroupsIntersectionFilterHeading
        {
            get { return UiStrings.NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString(); }
        }

        /// <summary>
        /// Maps four quick-filter types to criteria with localized texts. OnlyMine passes
        /// Session?.CurrentUser, which is null when Session is null. Any other type is left to the
        /// base class.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityCreatedOrModifiedTodayCriterion(UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityCreatedOrModifiedThisWeekCriterion(UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
                case ManagerFilterType.OnlyMine:
                    return new IsEntityCreatedOrModifiedByUserCriterion(UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityCommentedCriterion(UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), UiStrings.NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
                default:
                    return base.GetCriterionForManagerFilter(filterType);
            }
        }

        /// <summary>
        /// Adds the criteria of the project's NetworkViewFilter to the item filter, so the global
        /// filter set by the filter commands shapes the item list.
        /// </summary>
        protected override void AddItemsGlobalFilters()
        {
            ItemsAdvancedFilter.AddGlobalFilterCriteria(Session.Project.NetworkViewFilter);
        }

        protected override FilterCriterionViewModel CreateSearchForGroupsCriterion()
        {
            return new EntityNameCriterion(UiStrings.NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion.UiString());
        }

        #region Export

        /// <summary>
        /// Export is enabled when the project has at least one network view, whatever is selected.
        /// </summary>
        protected override bool ExcelExport_CanExecute()
        {
            return Session.Project.NetworkViews.Count > 0;
        }

        protected override void ExcelExport_Execute()
        {
            // These default columns apply only when no cached setting exists. The Degree column is
            // defined but not in this default set.
            string[] columns = { "Name".NlsNeutral(), "Comment".NlsNeutral(), "Groups".NlsNeutral(), "Owner".NlsNeutral() };
            if (Session.HasSetting(CachedDefaults))
                columns = Session.GetSetting(CachedDefaults);

            var title = UiStrings.NetworkViewsManagerViewModel__ExcelExport_Execute__result.UiString();
            var report = UiStrings.NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport.UiString();

            // Only a successful export stores result.Columns, so a failed or cancelled export
            // keeps the earlier column choice.
            var result = ExportExcel(columns, report, title);
            if (result.Success)
                Session.SetSetting(CachedDefaults, result.Columns);
        }

        /// <summary>
        /// Column order is name, comment, Degree (node count), Groups, and then the shared common
        /// columns.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var result = new List<ExcelExportColumnDefinition>();

            // name
            result.Add(GetNameDefinition(UiStrings.NetworkViewsManagerViewModel__GetExcelExportDefinitions.UiString()));

            // comment
            result.Add(GetCommentDefinition());

            // Nodes.Count
            Func<Entity, object> func = e =>
            {
                // Any entity that is not a NetworkView, and any view whose Nodes is null, reports
                // 0 in the integer Degree column.
                var networkView = e as NetworkView;
                if (networkView == null) return 0;
                if (networkView.Nodes == null) return 0;
                return networkView.Nodes.Count;
            };
            // The Degree column is integer-formatted, 12 wide and right-aligned.
            var definition = new ExcelExportColumnDefinition("Degree".NlsNeutral(), (string)UiStrings.NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.UiString(), func, DataFormat.Integer, 12, HorizontalOrientation.Right);
            result.Add(definition);

            // Groups
            func = e =>
            {
                // Writes one group name per line, and Trim drops the trailing newline. For
                // example, groups A and B give "A", a newline, and "B". A view in no group, or a
                // non-view entity, gives an empty string.
                var networkView = e as NetworkView;
                if (networkView == null) return string.Empty;
                var groupNames = string.Empty;
                using (var sw = new StringWriter())
                {
                    foreach (var group in ((Entity)networkView).Groups())
                    {
                        sw.WriteLine(group.Name);
                    }
                    groupNames = sw.ToString().Trim();
                }
                return groupNames;
            };
            // The Groups column uses block text, 40 wide and left-aligned, so multi-line group
            // lists stay readable.
            definition = new ExcelExportColumnDefinition("Groups".NlsNeutral(), (string)UiStrings.NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2.UiString(), func, DataFormat.BlockText, 40, HorizontalOrientation.Left);
            result.Add(definition);

            result.AddRange(GetCommonExcelExportDefinitions());

            return result;
        }

        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            // The metadata records the project, a localized title, the current user as creator,
            // and the local time of the export.
            var meta = new ExcelExportMetaData();
            meta.Project = Session.Project;
            meta.Title = (string)UiStrings.NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title.UiString();
            meta.Creator = Session.CurrentUser;
            meta.CreationDate = DateTime.Now;
            return meta;
        }

        #endregion

        #region Duplicate Network Commands

        /// <summary>
        /// Duplicate network views.
        /// </summary>
        public PropertyObserverCommand DuplicateNetworkViewsCommand
        {
            get { return (PropertyObserverCommand)GetValue(DuplicateNetworkViewsCommandProperty); }
            set { SetValue(DuplicateNetworkViewsCommandProperty, value); }
        }

        private void DuplicateNetworkViews_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled whenever at least one item is selected.
            e.CanExecute = SelectedItems.Count > 0;
        }

        private void DuplicateNetworkViews_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Does nothing when IsSessionValid is false.
            if (!IsSessionValid()) { return; }

            // The selection is captured before the work starts, so the action duplicates the views
            // selected when the command ran.
            var selectedNetworks = SelectedItems.Cast<NetworkView>().ToList();

            // Uses the ExecuteWork overload that takes extra texts; several of them are
            // UiString.Empty.
            InteractionService.UiService.ExecuteWork(
                false,
                UiStrings.NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle.UiString(),
                UiStrings.NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption.UiString(), UiString.Empty,
                UiStrings.NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage.UiString(), UiString.Empty, UiString.Empty,
                workUnit =>
                {
                    // One DuplicateNetworkViewAction handles the whole captured list in a single
                    // work unit and then reports Success.
                    var action = new DuplicateNetworkViewAction(Session, selectedNetworks);
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        #endregion

    }
}
