using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Ribbons;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;
using HorizontalOrientation = RENVETIX.ElsaTia.ApplicationModules.Common.Internal.HorizontalOrientation;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups
{
    /// <summary>
    /// Base of the group managers (document, code, memo and network groups): a list of the groups,
    /// and for the selected group a list of its items and a list of the items not in it. Items are
    /// moved between the two lists with the add and remove commands.
    /// </summary>
    public abstract class GroupManager : PrimaryContentControl
    {
        private readonly Stopwatch Duration = new Stopwatch();

        #region Constructors

        protected GroupManager()
        {
            Initialize();
        }

        protected GroupManager(ProjectUiSession session) : base(session)
        {
            Initialize();
        }

        private void Initialize()
        {
            GroupItems = new GenericListView();
            ItemsInGroup = new GenericListView();
            ItemsNotInGroup = new GenericListView();

            AddItemsToGroupCommand = new ObserverCommand((sender, e) => e.CanExecute = SelectedItem != null && ItemsNotInGroup.SelectedItems.Count > 0, (sender, e) => Execute(GetAddItemsToGroupExecuteWorkInfo()));
            RemoveItemsFromGroupCommand = new ObserverCommand((sender, e) => e.CanExecute = SelectedItem != null && ItemsInGroup.SelectedItems.Count > 0, (sender, e) => Execute(GetRemoveItemsFromGroupExecuteWorkInfo()));
            CreateGroupCommand = new GenericCommand(CreateGroup);
            CreateSmartGroupCommand = new GenericCommand(() => CreateSmartGroup(false));
            CreateSmartGroupFromSelectedCommand = new GenericCommand(() => CreateSmartGroup(true));
            SnapshotSmartGroupCommand = new GenericCommand(SnapshotSmartGroup);
            DuplicateGroupCommand = new ObserverCommand((sender, e) => e.CanExecute = SelectedItem != null, DuplicateGroupCommand_Execute);
            ExcelExportCommand = new ObserverCommand(ExcelExport_CanExecute, ExcelExport_Execute);
            OpenManagerCommand = new GenericCommand(OpenManager_Execute);

            GroupItems.SelectionChanged += GroupItems_SelectionChanged;
            SetNoContentText();
            Loaded += OnLoaded;
        }

        #endregion

        #region Lists

        /// <summary>
        /// The list of the groups.
        /// </summary>
        public GenericListView GroupItems { get; private set; }

        /// <summary>
        /// The items of the selected group.
        /// </summary>
        public GenericListView ItemsInGroup { get; private set; }

        /// <summary>
        /// The items that are not in the selected group.
        /// </summary>
        public GenericListView ItemsNotInGroup { get; private set; }

        /// <summary>
        /// Path from the manager to all groups of its kind.
        /// </summary>
        protected abstract Expression<Func<GroupManager, object>> AllGroupsPathExpression { get; }

        /// <summary>
        /// Path from the manager to all items that its groups hold.
        /// </summary>
        protected abstract Expression<Func<GroupManager, object>> AllItemsPathExpression { get; }

        /// <summary>
        /// Whether an entity is a group of this manager.
        /// </summary>
        protected abstract bool IsGroup(Entity value);

        /// <summary>
        /// The selected group; null when none or several are selected.
        /// </summary>
        public object SelectedItem => GroupItems.SelectedItems.Count == 1 ? GroupItems.SelectedItem : null;

        /// <summary>
        /// The entities selected in one of the three lists.
        /// </summary>
        public IReadOnlyList<Entity> GetSelectedEntities(ListLocation location)
        {
            var list = location switch
            {
                ListLocation.InList => ItemsInGroup,
                ListLocation.NotInList => ItemsNotInGroup,
                _ => GroupItems,
            };
            return list.SelectedItems.OfType<Entity>().ToList();
        }

        /// <summary>
        /// Selects the given groups in the group list; entities that are not groups of this
        /// manager are ignored.
        /// </summary>
        public void ShowEntities(IEnumerable<Entity> entities)
        {
            var groups = entities?.Where(IsGroup).ToList();
            if (groups == null || groups.Count == 0)
            {
                return;
            }

            GroupItems.SelectedItems.Clear();
            foreach (var group in groups)
            {
                GroupItems.SelectedItems.Add(group);
            }
            GroupItems.ScrollIntoView(groups[0]);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template that brings its own lists replaces the default ones.
            GroupItems = GetTemplateChild(nameof(GroupItems)) as GenericListView ?? GroupItems;
            ItemsInGroup = GetTemplateChild(nameof(ItemsInGroup)) as GenericListView ?? ItemsInGroup;
            ItemsNotInGroup = GetTemplateChild(nameof(ItemsNotInGroup)) as GenericListView ?? ItemsNotInGroup;
            GroupItems.SelectionChanged -= GroupItems_SelectionChanged;
            GroupItems.SelectionChanged += GroupItems_SelectionChanged;
            BindGroups();
        }

        private void GroupItems_SelectionChanged(object sender, SelectionChangedEventArgs e) => UpdateItemLists();

        private void BindGroups()
        {
            if (Session == null)
            {
                return;
            }

            GroupItems.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(I18NHelper.ExpressionPath(AllGroupsPathExpression, false)) { Source = this });
            UpdateItemLists();
        }

        /// <summary>
        /// Fills the two item lists from the selected group: the items the group yields, and all
        /// other items.
        /// </summary>
        private void UpdateItemLists()
        {
            if (Session == null)
            {
                return;
            }

            var allItems = (AllItemsPathExpression.Compile()(this) as IEnumerable)?.OfType<Entity>().ToList() ?? new List<Entity>();
            var inGroup = SelectedItem is Entity group && IsGroup(group) && group is IQueryContext<Entity> query
                ? new HashSet<Entity>(query.AllQueryElements)
                : new HashSet<Entity>();

            ItemsInGroup.ItemsSource = allItems.Where(inGroup.Contains).ToList();
            ItemsNotInGroup.ItemsSource = SelectedItem == null ? new List<Entity>() : allItems.Where(item => !inGroup.Contains(item)).ToList();
        }

        #endregion

        #region Commands

        public ObserverCommand AddItemsToGroupCommand { get; private set; }

        public ObserverCommand RemoveItemsFromGroupCommand { get; private set; }

        public GenericCommand CreateGroupCommand { get; private set; }

        public GenericCommand CreateSmartGroupCommand { get; private set; }

        public GenericCommand CreateSmartGroupFromSelectedCommand { get; private set; }

        public GenericCommand SnapshotSmartGroupCommand { get; private set; }

        public ObserverCommand DuplicateGroupCommand { get; private set; }

        public ObserverCommand ExcelExportCommand { get; private set; }

        /// <summary>
        /// Opens the manager of the items.
        /// </summary>
        public GenericCommand OpenManagerCommand { get; private set; }

        private void Execute(ExecuteWorkInfo info)
        {
            if (info == null)
            {
                return;
            }

            info.Execute(UiService);
            UpdateItemLists();
        }

        protected abstract void CreateGroup();

        /// <summary>
        /// Creates a smart group; with useSelected the selected group is its example.
        /// </summary>
        protected abstract void CreateSmartGroup(bool useSelected);

        /// <summary>
        /// The client of the dialog that turns the selected smart group into a normal group; null
        /// when there is nothing to snapshot.
        /// </summary>
        protected abstract SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient();

        private void SnapshotSmartGroup()
        {
            var client = GetSnapshotSmartGroupDialogClient();
            if (client != null)
            {
                UI.Controls.Dialogs.CreateDialog.Create(UiService, client);
            }
        }

        protected abstract ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo();

        protected abstract ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo();

        protected virtual void DuplicateGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
        }

        protected virtual void OpenManager_Execute()
        {
        }

        #endregion

        #region Details

        public static readonly DependencyProperty NoContentTextProperty = DependencyProperty.Register(
            nameof(NoContentText), typeof(UiString), typeof(GroupManager), new PropertyMetadata(default(UiString)));

        /// <summary>
        /// The text shown in the comment pane while no group is selected.
        /// </summary>
        public UiString NoContentText
        {
            get => (UiString)GetValue(NoContentTextProperty);
            set => SetValue(NoContentTextProperty, value);
        }

        protected virtual void SetNoContentText()
        {
        }

        #endregion

        #region Ribbon and telemetry

        /// <summary>
        /// The ribbon templates and tabs the manager adds.
        /// </summary>
        protected virtual ManagerRibbonExtensionResult GetRibbonExtensions() => default;

        /// <summary>
        /// Adds the ribbon templates and tabs of GetRibbonExtensions.
        /// </summary>
        protected void ExtendRibbons()
        {
            var extensions = GetRibbonExtensions();
            AdditionalRibbonTemplates = extensions.Templates;
            if (extensions.RibbonTabs == null)
            {
                return;
            }

            foreach (var ribbonTabs in extensions.RibbonTabs)
            {
                RibbonTabs = RibbonTabsCollection.Merge(RibbonTabs, ribbonTabs);
            }
        }

        protected abstract string FeatureTelemetryKey { get; }

        protected abstract string DurationTelemetryKey { get; }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= OnLoaded;
            BindGroups();

            // Feature use is reported once; the open duration when the primary item closes, in
            // minutes.
            Duration.Start();
            Task.Run(() => ITelemetry.TrackEvent(FeatureTelemetryKey, null, null));
            var primaryItem = PrimaryItem;
            if (primaryItem != null)
            {
                primaryItem.Closed += (_, __) =>
                {
                    Duration.Stop();
                    ITelemetry.TrackMetric(DurationTelemetryKey, Duration.ElapsedMilliseconds / 60000.0);
                };
            }
        }

        #endregion

        #region Excel export

        protected virtual void ExcelExport_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = GroupItems.Items.Count > 0;
        }

        protected virtual void ExcelExport_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
        }

        /// <summary>
        /// The columns the Excel export offers.
        /// </summary>
        protected abstract List<ExcelExportColumnDefinition> GetExelExportDefinitions();

        /// <summary>
        /// The information sheet of the Excel export.
        /// </summary>
        protected abstract ExcelExportMetaData GetExcelExportMetaData();

        /// <summary>
        /// Asks for the columns and the scope (all or selected groups), then writes the groups to an
        /// Excel file. Returns the chosen columns, or null when the user cancels.
        /// </summary>
        protected string[] ExcelExport(List<Entity> all, List<Entity> selected, string[] defaults, UiString title, UiString fileName)
        {
            var definitions = GetExelExportDefinitions();
            var dialogContent = new ExcelExportDialog(UiService, definitions, new HashSet<string>(defaults ?? Array.Empty<string>()), all.Count, all.Count, selected.Count, false, UiString.Null, false);
            var buttons = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Export.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString(),
            });
            if (UiService.ShowDialog(AtlasDialog.ModalDialog(dialogContent, title, buttons)) != true)
            {
                return null;
            }

            var chosen = new HashSet<string>(dialogContent.DefaultColumns ?? Array.Empty<string>());
            var columns = definitions.Where(definition => chosen.Contains(definition.Name)).ToList();
            IReadOnlyCollection<Entity> entities = dialogContent.ListType == EntityListType.Selected ? selected : all;

            string excelFileName = UiService.CreateSaveFileName(new SaveFilenNameParameters { DesiredFileName = fileName + ".xlsx".NlsNeutral() });
            if (string.IsNullOrEmpty(excelFileName))
            {
                return dialogContent.DefaultColumns;
            }

            var report = new EntityExcelReport(entities, GetExcelExportMetaData(), columns, title, excelFileName);
            ManagerExportResult exportResult = null;
            UiService.ExecuteWork(true, CommonUiStrings.GroupManager__ExcelExport__Execute_undoTitle.UiString(), title,
                CommonUiStrings.GroupManager__ExcelExport__Execute_savingChangesText.UiString(), workUnit =>
                {
                    exportResult = report.Export(Session, UiService, workUnit);
                    return report.Canceled ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.Completed;
                });

            if (exportResult?.Result != null && exportResult.ResultType != RENVETIX.ElsaTia.AsposeExporter.ResultType.Success)
            {
                exportResult.ReportAsposeException(UiService);
            }

            return dialogContent.DefaultColumns;
        }

        /// <summary>
        /// Name column; the header is the given kind of group.
        /// </summary>
        protected ExcelExportColumnDefinition GetNameDefinition(UiString header)
        {
            return new ExcelExportColumnDefinition("Name".NlsNeutral(), header, entity => entity.Name, DataFormat.Text, 40, HorizontalOrientation.Left);
        }

        /// <summary>
        /// Comment column.
        /// </summary>
        protected ExcelExportColumnDefinition GetCommentDefinition()
        {
            return new ExcelExportColumnDefinition("Comment".NlsNeutral(), CommonUiStrings.GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition,
                entity => entity.Comment?.Medium == null ? string.Empty : MediaContentConverter.GetPlainText(entity.Comment.Medium, Session), DataFormat.BlockText, 60, HorizontalOrientation.Left);
        }

        /// <summary>
        /// Author, creation and modification columns.
        /// </summary>
        protected List<ExcelExportColumnDefinition> GetCommonDefinitions()
        {
            return new List<ExcelExportColumnDefinition>
            {
                new ExcelExportColumnDefinition("Author".NlsNeutral(), CommonUiStrings.GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition, entity => entity.Creator?.Name, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Created".NlsNeutral(), CommonUiStrings.GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2, entity => entity.CreationTimestamp, DataFormat.DateTime, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modifier".NlsNeutral(), CommonUiStrings.GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3, entity => entity.HasModification ? entity.Author?.Name : null, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modified".NlsNeutral(), CommonUiStrings.GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4, entity => entity.HasModification ? entity.ModificationTimestamp : (object)null, DataFormat.DateTime, 20, HorizontalOrientation.Left),
            };
        }

        #endregion
    }
}
