namespace RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using RENVETIX.ElsaTia.ApplicationModules.Common;
    using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel;
    using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
    using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.Model.Query;
    using RENVETIX.ElsaTia.Model.Settings;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;

    /// <summary>
    /// Interaction logic for MemoGroupsManager.xaml
    /// </summary>
    public partial class MemoGroupsManager : GroupManager, IRemembersLastWindowPosition, IItemWithHelp
    {
        /// <summary>
        /// Cached defaults for export handling.
        /// </summary>
        private static readonly UserProjectSetting<String[]> CachedDefaults = new UserProjectSetting<String[]>(new StringArraySettingDefinition(new Guid("{262ABEC5-E302-4340-A9DD-46AC27E5E08B}".NlsNeutral())));

        /// <summary>
        /// Last window position
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{2E219B22-C708-437D-B3E3-0968BD8342FE}".NlsNeutral())));

        /// <summary>
        /// Is used to store the list details view's column width for the groups list.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{25F7E1C7-2F9E-46E8-B9E4-421E7D8390D6}".NlsNeutral())));

        /// <summary>
        /// Is used to store the list details view's column width for the list items within a group.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsInGroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{6EED035B-FCF0-4815-A38F-6FEC86018538}".NlsNeutral())));

        /// <summary>
        /// Is used to store the list details view's column width for the list items not in a group.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsNotInGroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{22FA2E60-4146-42E7-BCF6-BC57BD27C7B1}".NlsNeutral())));

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoGroupsManager" /> class.
        /// This constructor is a design-time support only!
        /// </summary>
        public MemoGroupsManager()
        {
            // Ribbons are extended after InitializeComponent so that the window's elements already
            // exist.
            this.InitializeComponent();

            this.ExtendRibbons();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoGroupsManager" /> class.
        /// </summary>
        /// <param name="session">The session to use.</param>
        public MemoGroupsManager(ProjectUiSession session)
            : base(session)
        {
            this.InitializeComponent();

            this.ExtendRibbons();
        }

        /// <summary>
        /// Sets the no content text.
        /// </summary>
        protected override void SetNoContentText()
        {
            this.NoContentText = UiStrings.MemoGroupsManager__Select_a_memo_group_to_show_its_comment.UiString();
        }

        /// <summary>
        /// Gets the path for all groups.
        /// </summary>
        protected override Expression<Func<GroupManager, Object>> AllGroupsPathExpression
        {
            get
            {
                // Expressions are used instead of delegates so the base class can treat them as
                // binding paths to the project's group and memo collections.
                return source => source.Session.Project.MemoGroups;
            }
        }

        /// <summary>
        /// Gets the path for all items.
        /// </summary>
        protected override Expression<Func<GroupManager, Object>> AllItemsPathExpression
        {
            get
            {
                return source => source.Session.Project.Memos;
            }
        }

        /// <summary>
        /// Determines whether the value is a group.
        /// </summary>
        /// <param name="value">Element to check.</param>
        /// <returns><strong> true </strong> if the value is a group.</returns>
        protected override bool IsGroup(Entity value)
        {
            return value is MemoGroup;
        }

        /// <summary>
        /// Creates a new group.
        /// </summary>
        protected override void CreateGroup()
        {
            NewGroupService<MemoGroup, Memo>.Parameters<Memo> parameters = new NewGroupService<MemoGroup, Memo>.Parameters<Memo>(this.UiService);
            NewGroupService<MemoGroup, Memo>.Execute(this.Session, parameters);
        }

        /// <summary>
        /// Creates a new smart group.
        /// </summary>
        /// <param name="useSelected">Determines whether the group should be based on the currently selected group.</param>
        protected override void CreateSmartGroup(bool useSelected)
        {
            // With useSelected false, the list stays empty and the smart group starts with no
            // source groups.
            List<MemoGroup> selectedGroups = new List<MemoGroup>();

            if (useSelected)
            {
                // If nothing is selected, the cast yields null and that null is still added to the
                // list.
                selectedGroups.Add(this.SelectedItem as MemoGroup);
            }

            NewGroupService<MemoGroup, MemoGroup>.Parameters<MemoGroup> parameters = new NewGroupService<MemoGroup, MemoGroup>.Parameters<MemoGroup>(selectedGroups, this.UiService);
            NewSmartGroupService<MemoGroup>.Execute(this.Session, parameters);
        }

        /// <summary>
        /// Gets a new instance of a matching <see cref="SnapshotSmartGroupDialogClient"/>
        /// </summary>
        /// <returns>the <see cref="SnapshotSmartGroupDialogClient"/> instance</returns>
        protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
        {
            // With no memo group selected, null is returned and no snapshot dialog is created.
            MemoGroup memoGroup = this.SelectedItem as MemoGroup;
            if (memoGroup == null)
            {
                return null;
            }

            return new SnapshotSmartMemoGroupDialogClient(this.Session, memoGroup);
        }

        /// <summary>
        /// Gets the execution work info for adding items to the selected group.
        /// </summary>
        /// <returns><see cref="ExecuteWorkInfo"/> for the action.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This method contains required logic.")]
        protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
        {
            // Null means there is nothing to run: either no group is selected, or no memos are
            // selected on the not-in-group side.
            MemoGroup group = this.SelectedItem as MemoGroup;
            if (group == null)
            {
                return null;
            }

            // Only the memos selected in the not-in-group list are added; anything in the
            // selection that is not a Memo is ignored.
            Memo[] selectedMemos = ItemsNotInGroup.SelectedItems.OfType<Memo>().ToArray();
            if (selectedMemos.Length == 0)
            {
                return null;
            }

            AddMemosToMemoGroupAction action = new AddMemosToMemoGroupAction(this.Session, group)
            {
                Items = selectedMemos
            };

            // Singular or plural texts are chosen by the item count, so a single memo gets the
            // "Memo" wording and two or more get "Memos".
            UiString actionName = action.Items.Count == 1 ? UiStrings.Global__Add_Memo_to_Memo_Group.UiString() : UiStrings.MemoGroupsManager__Add_Memos_to_Memo_Group.UiString();
            UiString executingText = action.Items.Count == 1 ? UiStrings.MemoGroupsManager__Adding_Memo_to_Memo_Group.UiString() : UiStrings.MemoGroupsManager__Adding_Memos_to_Memo_Group.UiString();
            UiString outcomeText = action.Items.Count == 1 ? UiStrings.MemoGroupsManager__Memo_Added_to_Memo_Group.UiString() : UiStrings.MemoGroupsManager__Memos_Added_to_Memo_Group.UiString();
            return ExecuteWorkInfo.Create(action, actionName, executingText, outcomeText);
        }

        /// <summary>
        /// Gets the execution work info for removing items from the selected group.
        /// </summary>
        /// <returns><see cref="ExecuteWorkInfo"/> for the action.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This method contains required logic.")]
        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            MemoGroup group = this.SelectedItem as MemoGroup;
            if (group == null)
            {
                return null;
            }

            // Removal works only on the selection in the in-group list; anything in the selection
            // that is not a Memo is ignored.
            Memo[] selectedMemos = ItemsInGroup.SelectedItems.OfType<Memo>().ToArray();
            if (selectedMemos.Length == 0)
            {
                return null;
            }

            RemoveMemosFromMemoGroupAction action = new RemoveMemosFromMemoGroupAction(this.Session, group)
            {
                Items = selectedMemos
            };

            UiString actionName = action.Items.Count == 1 ? UiStrings.Global__Remove_Memo_from_Memo_Group.UiString() : UiStrings.Global__Remove_Memos_from_Memo_Group.UiString();
            UiString executingText = action.Items.Count == 1 ? UiStrings.Global__Removing_Memo_from_Memo_Group.UiString() : UiStrings.Global__Removing_Memos_from_Memo_Group.UiString();
            UiString outcomeText = action.Items.Count == 1 ? UiStrings.Global__Memo_Removed_from_Memo_Group.UiString() : UiStrings.Global__Memos_Removed_from_Memo_Group.UiString();
            return ExecuteWorkInfo.Create(action, actionName, executingText, outcomeText);
        }

        /// <summary>
        /// Gets the last window position setting.
        /// </summary>
        /// <value> The setting. </value>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get { return LastWindowPosition; }
        }

        /// <summary>
        /// Gets the ribbon extensions.
        /// </summary>
        /// <returns>the result of the extensions</returns>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return MemoGroupsManagerRibbonExtensionService.Execute(this.Session, this);
        }

        /// <summary>
        /// Execute openManager command.
        /// </summary>
        protected override void OpenManager_Execute()
        {
            OpenMemosManagerService.Execute(this.Session);
        }

        /// <summary>
        /// Determines whether memo groups can be exported into an excel sheet
        /// </summary>
        /// <param name="sender">Sender of the excel export event</param>
        /// <param name="e">Event arguments of the excel export event</param>
        protected override void ExcelExport_CanExecute(object sender, RENVETIX.ElsaTia.UI.ObserverCommand.CanExecuteEventArgs e)
        {
            // Export is offered only while the project has at least one memo group, so the export
            // never starts with an empty group list.
            e.CanExecute = this.Session.Project.MemoGroups.Any();
        }

        /// <summary>
        /// Executes export memo groups into an excel sheet
        /// </summary>
        /// <param name="sender">Sender of the excel export event</param>
        /// <param name="e">Event arguments of the excel export event</param>
        protected override void ExcelExport_Execute(object sender, RENVETIX.ElsaTia.UI.ObserverCommand.ExecuteEventArgs e)
        {
            List<Entity> entities = new List<Entity>();
            List<Entity> selectedItems = new List<Entity>();

            foreach (MemoGroup memoGroup in this.Session.Project.MemoGroups)
            {
                entities.Add(memoGroup);
            }

            // The selected groups are passed separately from the full list so that the export can
            // offer the current selection; with nothing selected, an empty list is passed.
            if (this.GroupItems.SelectedItems.Count > 0)
            {
                // The cast in this foreach throws if the group list ever holds a selected item
                // that is not a MemoGroup.
                foreach (MemoGroup memoGroup in this.GroupItems.SelectedItems)
                {
                    selectedItems.Add(memoGroup);
                }
            }

            // These keys are the default column selection on first use; once a selection has been
            // cached for this user and project, the cached array replaces them entirely.
            string[] defaults = { "Name".NlsNeutral(), "Memo".NlsNeutral(), "Comment".NlsNeutral(), "Author".NlsNeutral() };
            if (this.Session.HasSetting(CachedDefaults))
            {
                defaults = this.Session.GetSetting(CachedDefaults);
            }

            defaults = this.ExcelExport(entities, selectedItems, defaults, UiStrings.Global__Memo_Group_Manager.UiString(), UiStrings.MemoGroupsManager__Memo_Groups_Excel_Export.UiString());

            if (defaults != null)
            {
                this.Session.SetSetting(CachedDefaults, defaults);
            }
        }

        /// <summary>
        /// Gets the list of excel export definitions
        /// </summary>
        /// <returns>The list of excel export definitions</returns>
        protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
        {
            List<ExcelExportColumnDefinition> definitions = new List<ExcelExportColumnDefinition>();

            definitions.Add(this.GetNameDefinition(UiStrings.Global__Memo_Group.UiString()));

            // The count and the names both come from GetMemos, so the number in this column always
            // matches the lines in the memo column for the same row.
            Func<Entity, Object> getCount = (Entity e) => this.GetMemos(e).Count();
            // The first argument is the column key stored in the cached defaults; the default
            // selection refers to "Memo", so renaming these keys drops them from existing saved
            // selections.
            ExcelExportColumnDefinition definition = new ExcelExportColumnDefinition("Count".NlsNeutral(), (String)UiStrings.Global__Memos.UiString(), getCount, DataFormat.Integer, 12, RENVETIX.ElsaTia.ApplicationModules.Common.Internal.HorizontalOrientation.Center);
            definitions.Add(definition);

            Func<Entity, Object> getMemos = (Entity e) => this.CreateGroupString(this.GetMemos(e));
            definition = new ExcelExportColumnDefinition("Memo".NlsNeutral(), (String)UiStrings.Global__Memo.UiString(), getMemos, DataFormat.String, 40, RENVETIX.ElsaTia.ApplicationModules.Common.Internal.HorizontalOrientation.Left);
            definitions.Add(definition);

            definitions.Add(this.GetCommentDefinition());

            // set common attributes
            definitions.AddRange(this.GetCommonDefinitions());

            return definitions;
        }

        /// <summary>
        /// Gets the excel export meta data
        /// </summary>
        /// <returns>The excel meta data</returns>
        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            return new ExcelExportMetaData()
            {
                Project = this.Session.Project,
                Title = (String)UiStrings.MemoGroupsManager__Memo_Group_Report.UiString(),
                Creator = this.Session.CurrentUser,
                CreationDate = DateTime.Now,
            };
        }

        private IEnumerable<Memo> GetMemos(Entity entity)
        {
            // Export rows may hold entities other than memo groups; those get an empty list, so
            // the count column shows 0 and the memo column shows an empty cell.
            MemoGroup memoGroup = entity as MemoGroup;
            if (memoGroup == null)
            {
                return new List<Memo>();
            }

            // Members are read through the group's query context, which covers smart groups as
            // well as plain groups.
            IQueryContext<Memo> queryContext = memoGroup;
            return queryContext != null ? queryContext.AllQueryElements.OrderBy(e => e.Name) : new List<Memo>();
        }

        private string CreateGroupString(IEnumerable<Memo> memos)
        {
            // Each memo name goes on its own line and the result is trimmed, so the trailing
            // newline is dropped; for memos "B" and "A" the cell holds "A", a newline, then "B".
            // No memos gives an empty string.
            string builder = String.Empty;
            using (var writer = new StringWriter(new StringBuilder()))
            {
                // GetMemos already orders by name, but sorting here keeps the output ordered for
                // any sequence passed in.
                foreach (Memo memo in memos.OrderBy(t => t.Name))
                {
                    writer.WriteLine(memo.Name);
                }

                builder = writer.ToString();
            }

            return builder.Trim();
        }

        /// <summary>
        /// Duplicates the selected group.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RENVETIX.ElsaTia.UI.ObserverCommand.ExecuteEventArgs"/> instance containing the event data.</param>
        protected override void DuplicateGroupCommand_Execute(object sender, RENVETIX.ElsaTia.UI.ObserverCommand.ExecuteEventArgs e)
        {
            // With no memo group selected, the command does nothing and no work is started.
            MemoGroup group = this.SelectedItem as MemoGroup;
            if (group == null)
            {
                return;
            }

            this.UiService.ExecuteWork(false, UiStrings.Global__Duplicate_Memo_Group.UiString(), UiStrings.Global__Duplicate_Memo_Group.UiString(), UiString.Empty, UiStrings.MemoGroupsManager__Memo_Group_Duplicated.UiString(), UiString.Empty, UiString.Empty, workUnit =>
            {
                // The action is built inside the work callback so that it runs in the work unit
                // supplied by ExecuteWork.
                DuplicateMemoGroupAction action = new DuplicateMemoGroupAction(this.Session)
                {
                    OriginalGroup = group
                };

                // execute it
                action.Execute(workUnit);
                // Success is reported here whenever Execute returns; an exception from Execute is
                // not turned into a different outcome.
                return WorkUnit.WorkOutcome.Succeeded;
            });
        }

        /// <summary><see cref="IItemWithHelp.GetHelpTopic"/></summary>
        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.MemoGroupManagerId;
        }

        protected override string FeatureTelemetryKey { get; } = "Feature.Manager.MemoGroups";

        protected override string DurationTelemetryKey { get; } = "Duration.Manager.MemoGroups";
    }
}
