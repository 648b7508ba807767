/*
 * Specializes the generic group manager window for tag groups. It points the base at the project's
 * tag groups and tags, and supplies tag-group dialog clients and undoable actions for creating,
 * renaming, snapshotting, deleting and duplicating groups and for adding or removing tags. It also
 * defines the Excel export columns and metadata. The rename, snapshot, delete, add and remove
 * hooks read SelectedItem as a TagGroup and return null when it is not one. The chosen export
 * columns and the window position are kept in per-user project settings held in two static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

using Fluent;

using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups
{
    /// <summary>
    /// Interaction logic for TagGroupsManager.xaml
    /// </summary>
    public partial class TagGroupsManager : GroupManager, IRemembersLastWindowPosition
    {
        public TagGroupsManager()
        {
            this.InitializeComponent();
            this.ExtendRibbons();
        }

        /// <summary>
        /// Passes the session to the base; the other members read this.Session and Session.Project
        /// through it.
        /// </summary>
        public TagGroupsManager(ProjectUiSession session) : base(session)
        {
            this.InitializeComponent();
            this.ExtendRibbons();
        }

        /// <summary>
        /// Returned as an expression tree over the base type, so the base receives the member path
        /// Session.Project.TagGroups rather than an already evaluated collection.
        /// </summary>
        protected override Expression<Func<GroupManager, object>> AllGroupsPathExpression
        {
            get { return source => source.Session.Project.TagGroups; }
        }

        protected override Expression<Func<GroupManager, object>> AllItemsPathExpression
        {
            get { return source => source.Session.Project.Tags; }
        }

        /// <summary>
        /// Tags and tag groups are both entities, so this type test is what tells group rows from
        /// item rows.
        /// </summary>
        protected override bool IsGroup(Entity value)
        {
            return value is TagGroup;
        }

        protected override CreateGroupDialogClient GetCreateNormalGroupDialogClient()
        {
            return new CreateNormalTagGroupDialogClient(this.Session);
        }

        protected override CreateGroupDialogClient GetCreateSmartGroupDialogClient(bool useSelected)
        {
            // With useSelected true the selection is wrapped in a one-element array; if the
            // selection is not a TagGroup, that array holds a single null rather than being null
            // itself.
            return new CreateSmartTagGroupDialogClient(Session, useSelected ? new[] { SelectedItem as TagGroup } : null);
        }

        protected override RenameEntityDialogClient GetRenameGroupDialogClient()
        {
            var tagGroup = SelectedItem as TagGroup;
            if (tagGroup == null)
            {
                return null;
            }

            return new RenameTagGroupDialogClient(this.Session, tagGroup);
        }

        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var tagGroup = SelectedItem as TagGroup;
            if (tagGroup == null)
            {
                return null;
            }

            var action = new DeleteTagGroupsAction(Session, new[] { tagGroup });
            // Typed by the delete action's bool result; the three strings are passed in the same
            // positions the add and remove hooks use for undo text, caption and success message.
            return ExecuteWorkInfo.Create<bool>(
                action,
                UiStrings.TagGroupsManager__GetDeleteItemsExecuteWorkInfo.UiString(),
                UiStrings.TagGroupsManager__GetDeleteItemsExecuteWorkInfo2.UiString(),
                UiStrings.TagGroupsManager__GetDeleteItemsExecuteWorkInfo3.UiString());
        }

        protected override UiString NotDeletedGroupReason
        {
            get { return UiStrings.TagGroupsManager__get_NotDeletedGroupReason.UiString(); }
        }

        protected override UiString NotDeletedGroupsReason
        {
            get { return UiStrings.TagGroupsManager__get_NotDeletedGroupsReason.UiString(); }
        }

        protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
        {
            var tagGroup = SelectedItem as TagGroup;
            if (tagGroup == null)
            {
                return null;
            }

            return new SnapshotSmartTagGroupDialogClient(this.Session, tagGroup);
        }

        protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
        {
            var tagGroup = SelectedItem as TagGroup;
            if (tagGroup == null)
            {
                return null;
            }

            // Reads the selection of the list of tags not yet in the group; OfType drops any
            // non-Tag entries, and an empty result yields null so no action is built.
            var tags = ItemsNotInGroup.SelectedItems.OfType<Tag>().ToArray();
            if (tags.Length == 0)
            {
                return null;
            }

            var action = new AddTagsToTagGroupAction(Session, tagGroup)
                {
                    Items = tags,
                }; 
            // Items was just set to the tags array, so its count picks the wording: one selected
            // tag takes the first string of each pair, and three take the variants ending in 2.
            var undoText = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText.UiString()
                : UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption.UiString()
                : UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2.UiString();
            var successMessage = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success.UiString()
                : UiStrings.TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2.UiString();
            
            return ExecuteWorkInfo.Create<IEnumerable<Tag>>(
                action,
                undoText,
                caption,
                successMessage);
        }

        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            var tagGroup = SelectedItem as TagGroup;
            if (tagGroup == null)
            {
                return null;
            }

            // Mirrors the add hook but reads the selection from the list of tags already in the
            // group.
            var tags = ItemsInGroup.SelectedItems.OfType<Tag>().ToArray();
            if (tags.Length == 0)
            {
                return null;
            }

            var action = new RemoveTagsFromTagGroupAction(Session, tagGroup)
                {
                    Items = tags,
                }; 
            var undoText = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString()
                : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString()
                : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
            var successMessage = action.Items.Count == 1
                ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString()
                : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create<IEnumerable<Tag>>(
                action,
                undoText,
                caption,
                successMessage);
        }

        /// <summary>
        /// Explicit interface implementation that hands the static LastWindowPosition setting to
        /// whatever remembers the window placement.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get { return LastWindowPosition; }
        }

        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return TagGroupsManagerRibbonExtensionService.Execute(this.Session, this);
        }

        protected override void OpenManager_Execute()
        {
            ManagerHelper.OpenTagsManager(this.Session);
        }

        /// <summary>
        /// Export is enabled as soon as the project has one tag group, whatever is selected.
        /// </summary>
        protected override bool ExcelExport_CanExecute()
        {
            return Session.Project.TagGroups.Any();
        }

        protected override void ExcelExport_Execute()
        {
            var exportElements = new List<Entity>();
            var selection = new List<Entity>();

            // Every tag group in the project is exported; the selection below is collected
            // separately and passed alongside.
            foreach (var tagGroup in Session.Project.TagGroups)
            {
                exportElements.Add(tagGroup);
            }

            if (GroupItems.SelectedItems.Count > 0)
            {

                // The foreach casts each selected entry to TagGroup explicitly.
                foreach (TagGroup tagGroup in GroupItems.SelectedItems)
                {
                    selection.Add(tagGroup);
                }
            }

            // Default column keys are Name, Code, Comment and Author; a choice cached for the user
            // in this project replaces them.
            var propertiesFilter = "Name|Code|Comment|Author".NlsNeutral().Split('|');

            if (Session.HasSetting(CachedDefaults))
            {
                propertiesFilter = Session.GetSetting(CachedDefaults);
            }

            // ExcelExport returns the chosen filter or null; only a non-null result is stored, so
            // a null leaves the earlier cached choice in place.
            propertiesFilter = this.ExcelExport(exportElements, selection, propertiesFilter, UiStrings.TagGroupsManager__ExcelExport_Execute__defaults.UiString(), UiStrings.TagGroupsManager__ExcelExport_Execute__defaults2.UiString());
            if (propertiesFilter != null)
            {
                Session.SetSetting(CachedDefaults, propertiesFilter);
            }
        }

        /// <summary>
        /// The fixed GUID is the key under which the column choice is stored; the field is static,
        /// so all instances of this manager share it.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{6C74C1BD-E49C-48D0-B9C6-6CF11E1EF6C5}".NlsNeutral())));

        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{AB5592A2-9C24-4807-BB79-FAE6008D1D1F}".NlsNeutral())));

        /// <summary>
        /// Columns are built in this order: name, tag count, tag list, comment, then the common
        /// definitions. For a group holding tags B and A, the count cell is 2 and the list cell is
        /// A and B on separate lines.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
        {
            var availableProperties = new List<ExcelExportColumnDefinition>();
            var nameDefinition = this.GetNameDefinition(UiStrings.TagGroupsManager__GetExelExportDefinitions.UiString());
            availableProperties.Add(nameDefinition);
            // The delegate is passed into the constructor below before the variable is reassigned,
            // so the count column keeps this delegate.
            Func<Entity, object> provider = e => GetTags(e).Count();
            // Keyed "Count", formatted as an integer, 10 wide and right aligned.
            var tagQuotationsDefinition =
                new ExcelExportColumnDefinition(
                    "Count".NlsNeutral(),
                    UiStrings.TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition,
                    provider,
                    DataFormat.Integer,
                    10.0,
                    Internal.HorizontalOrientation.Right);
            availableProperties.Add(tagQuotationsDefinition);
            
            provider = e => CreateGroupString(GetTags(e));
            // Keyed "Code", which is one of the default filter keys, so this tag-list column is
            // selected by default.
            var tagGroupsTagsDefinition =
                new ExcelExportColumnDefinition(
                    "Code".NlsNeutral(),
                    UiStrings.TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition,
                    provider,
                    DataFormat.BlockText,
                    40.0,
                    Internal.HorizontalOrientation.Left);
            availableProperties.Add(tagGroupsTagsDefinition);

            availableProperties.Add(this.GetCommentDefinition());
            availableProperties.AddRange(this.GetCommonDefinitions());

            return availableProperties;
        }

        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            var metaData = new ExcelExportMetaData();
            metaData.Project = Session.Project;
            // Assigned without calling UiString(), unlike the other resource strings in this
            // class.
            metaData.Title = UiStrings.TagGroupsManager__GetExcelExportMetaData__meta_Title;
            metaData.Creator = Session.CurrentUser;
            // DateTime.Now gives local time, not UTC.
            metaData.CreationDate = DateTime.Now;

            return metaData;
        }

        /// <summary>
        /// Any entity that is not a TagGroup yields an empty list, so both export columns give 0
        /// and an empty string for it.
        /// </summary>
        private IEnumerable<Tag> GetTags(Entity entity)
        {
            var group = entity as TagGroup;
            if (group == null)
            {
                return new List<Tag>();
            }

            // The TagGroup is used through its IQueryContext<Tag> view, whose AllQueryElements are
            // the group's tags.
            IQueryContext<Tag> readOnlyQueryContext = group;
            if (readOnlyQueryContext == null)
            {
                return new List<Tag>();
            }

            // Sorting by name here gives a stable order; CreateGroupString sorts again by the same
            // key.
            return readOnlyQueryContext.AllQueryElements.OrderBy(e => e.Name);
        }

        /// <summary>
        /// Writes each tag name on its own line, then trims the result, which removes the final
        /// line break and any whitespace at the start of the first name or the end of the last. No
        /// tags gives an empty string.
        /// </summary>
        private string CreateGroupString(IEnumerable<Tag> tags)
        {
            var ret = string.Empty;
            using (var stringWriter = new StringWriter())
            {
                foreach (var t in tags.OrderBy(t => t.Name))
                {
                    stringWriter.WriteLine(t.Name);
                }

                ret = stringWriter.ToString();
            }

            var returnString = ret.Trim();
            return returnString;
        }

        protected override void DuplicateGroupCommand_Execute(object sender, UI.ObserverCommand.ExecuteEventArgs e)
        {
            // Duplication works on a single selected tag group and does nothing otherwise.
            TagGroup group = SelectedItem as TagGroup;
            if (group == null) return;

            // The action is built inside the work lambda, so it runs within the work unit that
            // ExecuteWork supplies. The lambda captures the group that was selected when the
            // command started.
            this.UiService.ExecuteWork(
                    false,
                    UiStrings.TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle.UiString(),
                    UiStrings.TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption.UiString(),
                    UiString.Empty,
                    UiStrings.TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage.UiString(),
                    UiString.Empty,
                    UiString.Empty,
                    (workUnit) =>
                    {
                        var action = new DuplicateTagGroupAction(Session);
                        action.OriginalGroup = group;

                        action.Execute(workUnit);
                        // Success is reported whenever Execute returns without throwing.
                        return WorkUnit.WorkOutcome.Success;
                    });
        }
    }
}
