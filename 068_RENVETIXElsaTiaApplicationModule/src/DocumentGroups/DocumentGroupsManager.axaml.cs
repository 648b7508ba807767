/*
 * Provides the document-group manager window by filling in the document-specific hooks of the
 * GroupManager base. These hooks cover which project collections to show, how to create plain and
 * smart groups, how to build add and remove work for the selected documents, duplication, and the
 * Excel export columns. The session constructor also creates two commands, focus group auto coding
 * and the retrieval tool, which are tied to SelectedItem. Their CanExecute and Execute handlers
 * work out the documents or groups from a list location and the project's filtered documents.
 * Per-user project settings keep the window position, three list layouts and the last chosen
 * export columns.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups
{
    public partial class DocumentGroupsManager : GroupManager, IRemembersLastWindowPosition, IItemWithHelp
    {
        /// <summary>
        /// Holds the export column keys chosen in the last Excel export; ExcelExport_Execute reads
        /// it as the default and writes back whatever the export returns.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults =
            new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{E25F6A10-D23B-4638-9B37-8545C3546F9B}".NlsNeutral())));

        /// <summary>
        /// Backing store for FocusGroupAutoCodingCommand so bindings in the view can reach the
        /// command; its metadata has a null default and no change callback.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FocusGroupAutoCodingCommandProperty =
            System.Windows.DependencyProperty.Register("FocusGroupAutoCodingCommand", typeof(PropertyObserverCommand), typeof(DocumentGroupsManager), new System.Windows.PropertyMetadata(null, null));

        /// <summary>
        /// Backing store for OpenRetrievalToolCommand, registered the same way as the focus group
        /// command.
        /// </summary>
        public static readonly System.Windows.DependencyProperty OpenRetrievalToolCommandProperty =
            System.Windows.DependencyProperty.Register("OpenRetrievalToolCommand", typeof(PropertyObserverCommand), typeof(DocumentGroupsManager), new System.Windows.PropertyMetadata(null, null));

        /// <summary>
        /// Public per-user settings for the details views of the group list and the two item lists,
        /// each keyed by its own setting identifier.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{40CD57A7-95CA-440C-842F-13011D3F8AE4}".NlsNeutral())));

        public static readonly ProjectSetting<SimpleValueDictionary> ItemsInGroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{136FFFA5-9FD0-4C12-84B0-E602C39EF561}".NlsNeutral())));

        public static readonly ProjectSetting<SimpleValueDictionary> ItemsNotInGroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{F5708558-B013-4EC0-8D00-3F3F98259B5D}".NlsNeutral())));

        /// <summary>
        /// Kept private and handed out only through the explicit
        /// IRemembersLastWindowPosition.Setting member.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{5BD8D040-0C31-4356-8150-9EF31AF5CEAB}".NlsNeutral())));

        /// <summary>
        /// This constructor does not call CreateCommands, so both command properties stay null when
        /// the window is built this way.
        /// </summary>
        public DocumentGroupsManager()
        {
            InitializeComponent();
            ExtendRibbons();
        }

        /// <summary>
        /// CreateCommands runs after InitializeComponent and ExtendRibbons, so the commands are set
        /// on an already built visual tree.
        /// </summary>
        public DocumentGroupsManager(ProjectUiSession session) : base(session)
        {
            InitializeComponent();
            ExtendRibbons();
            CreateCommands();
        }

        private void CreateCommands()
        {
            // The third argument names SelectedItem as the observed property, which ties this
            // command's CanExecute to the current selection.
            OpenRetrievalToolCommand = this.CreatePropertyObserverCommand<DocumentGroupsManager>(
                OpenRetrievalToolCommand_CanExecute,
                OpenRetrievalToolCommand_Execute,
                subject => subject.SelectedItem);

            FocusGroupAutoCodingCommand = this.CreatePropertyObserverCommand<DocumentGroupsManager>(
                FocusGroupAutoCodingCommand_CanExecute,
                FocusGroupAutoCodingCommand_Execute,
                subject => subject.SelectedItem);
        }

        #region Properties

        /// <summary>
        /// These expression paths tell the base class which collections of the session's project to
        /// show, here document groups and documents.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllGroupsPathExpression =>
            source => source.Session.Project.DocumentGroups;

        protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllItemsPathExpression =>
            source => source.Session.Project.Documents;

        protected override string FeatureTelemetryKey => "Feature.Manager.DocumentGroups";

        protected override string DurationTelemetryKey => "Duration.Manager.DocumentGroups";

        public PropertyObserverCommand FocusGroupAutoCodingCommand
        {
            get => (PropertyObserverCommand)GetValue(FocusGroupAutoCodingCommandProperty);
            set => SetValue(FocusGroupAutoCodingCommandProperty, value);
        }

        public PropertyObserverCommand OpenRetrievalToolCommand
        {
            get => (PropertyObserverCommand)GetValue(OpenRetrievalToolCommandProperty);
            set => SetValue(OpenRetrievalToolCommandProperty, value);
        }

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion

        #region Methods

        /// <summary>
        /// Shown in place of the comment area when no document group is selected.
        /// </summary>
        protected override void SetNoContentText()
        {
            NoContentText = UiStrings.DocumentGroupsManager__Select_a_document_group_to_show_its_comment.UiString();
        }

        /// <summary>
        /// Lets the base class tell group entities apart from the documents listed alongside them.
        /// </summary>
        protected override bool IsGroup(Entity value)
        {
            return value is DocumentGroup;
        }

        /// <summary>
        /// Passes the UI service in the parameters so the shared new-group service can prompt the
        /// user.
        /// </summary>
        protected override void CreateGroup()
        {
            var parameters = new NewGroupService<DocumentGroup, Document>.Parameters<Document>(UiService);
            NewGroupService<DocumentGroup, Document>.Execute(Session, parameters);
        }

        /// <summary>
        /// With useSelected the smart group is seeded with the current selection cast to
        /// DocumentGroup; otherwise the service gets an empty list.
        /// </summary>
        protected override void CreateSmartGroup(bool useSelected)
        {
            var groups = new List<DocumentGroup>();

            if (useSelected)
            {
                groups.Add(SelectedItem as DocumentGroup);
            }

            var parameters = new NewGroupService<DocumentGroup, DocumentGroup>.Parameters<DocumentGroup>(groups, UiService);
            NewSmartGroupService<DocumentGroup>.Execute(Session, parameters);
        }

        /// <summary>
        /// Returns null when the selection is not a document group, for example when nothing is
        /// selected.
        /// </summary>
        protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
        {
            var group = SelectedItem as DocumentGroup;

            if (group == null)
            {
                return null;
            }

            return new SnapshotSmartDocumentGroupDialogClient(Session, group);
        }

        /// <summary>
        /// Builds the work to add the documents selected in the not-in-group list to the selected
        /// group. It returns null when there is no group or no selected document.
        /// </summary>
        protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
        {
            var group = SelectedItem as DocumentGroup;

            if (group == null)
            {
                return null;
            }

            var documents = ItemsNotInGroup.SelectedItems.OfType<Document>().ToArray();

            if (documents.Length == 0)
            {
                return null;
            }

            var action = new AddDocumentsToDocumentGroupAction(Session, group);
            action.Items = documents;

            // The three texts follow the item count: one selected document picks the singular
            // strings, two or more pick the plural ones.
            var caption = action.Items.Count == 1
                ? UiStrings.Global__Add_Document_to_Document_Group.UiString()
                : UiStrings.DocumentGroupsManager__Add_Documents_to_Document_Group.UiString();
            var executingText = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__Adding_Document_to_Document_Group.UiString()
                : UiStrings.DocumentGroupsManager__Adding_Documents_to_Document_Group.UiString();
            var finishingText = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__Document_Added_to_Document_Group.UiString()
                : UiStrings.DocumentGroupsManager__Documents_Added_to_Document_Group.UiString();

            return ExecuteWorkInfo.Create<IEnumerable<Document>>(action, caption, executingText, finishingText);
        }

        /// <summary>
        /// Mirrors the add case but takes its documents from the in-group list. It returns null
        /// when there is no group or no selected document.
        /// </summary>
        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            var group = SelectedItem as DocumentGroup;

            if (group == null)
            {
                return null;
            }

            var documents = ItemsInGroup.SelectedItems.OfType<Document>().ToArray();

            if (documents.Length == 0)
            {
                return null;
            }

            var action = new RemoveDocumentsFromDocumentGroupAction(Session, group);
            action.Items = documents;

            var caption = action.Items.Count == 1
                ? UiStrings.Global__Remove_Documents_from_Document_Group.UiString()
                : UiStrings.Global__Remove_Documents_from_Document_Group.UiString();
            var executingText = action.Items.Count == 1
                ? UiStrings.Global__Removing_Document_from_Document_Group.UiString()
                : UiStrings.Global__Removing_Documents_from_Document_Group.UiString();
            var finishingText = action.Items.Count == 1
                ? UiStrings.Global__Document_Removed_from_Document_Group.UiString()
                : UiStrings.Global__Documents_Removed_from_Document_Group.UiString();

            return ExecuteWorkInfo.Create<IEnumerable<Document>>(action, caption, executingText, finishingText);
        }

        /// <summary>
        /// The documents are resolved in three ways. A null parameter with a selection uses the
        /// text documents of the selected groups, and ListLocation.Group does the same. Any other
        /// location uses the documents selected in that list. Each lookup is narrowed to the
        /// project's filtered documents.
        /// </summary>
        private void FocusGroupAutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var documents = new List<Document>();

            if (e.Parameter == null && SelectedItem != null)
            {
                var groups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
                documents = CommonCommands.DetermineTextDocumentsInGroups(groups, Session.Project.FilteredDocuments, false)?.ToList();
            }
            else if (e.Parameter is ListLocation location)
            {
                if (location == ListLocation.Group)
                {
                    var groups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
                    documents = CommonCommands.DetermineTextDocumentsInGroups(groups, Session.Project.FilteredDocuments, false)?.ToList();
                }
                else
                {
                    var selected = GetSelectedEntities(location)?.OfType<Document>().ToList();
                    documents = CommonCommands.DetermineTextDocuments(selected, Session.Project.FilteredDocuments, false)?.ToList();
                }
            }

            // An empty list, or a null result from the helpers, turns the command off.
            e.CanExecute = documents?.Any() ?? false;
        }

        /// <summary>
        /// Resolves the documents the same way as the CanExecute handler, so the dialog gets the
        /// set the enabled state was based on.
        /// </summary>
        private void FocusGroupAutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var documents = new List<Document>();

            if (e.Parameter == null && SelectedItem != null)
            {
                var groups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
                documents = CommonCommands.DetermineTextDocumentsInGroups(groups, Session.Project.FilteredDocuments, false)?.ToList();
            }
            else if (e.Parameter is ListLocation location)
            {
                if (location == ListLocation.Group)
                {
                    var groups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
                    documents = CommonCommands.DetermineTextDocumentsInGroups(groups, Session.Project.FilteredDocuments, false)?.ToList();
                }
                else
                {
                    var selected = GetSelectedEntities(location)?.OfType<Document>().ToList();
                    documents = CommonCommands.DetermineTextDocuments(selected, Session.Project.FilteredDocuments, false)?.ToList();
                }
            }

            // Returns without telemetry or a dialog when the resolved list is empty, for example
            // when a non-list parameter was passed.
            if (documents?.Count == 0)
            {
                return;
            }

            ITelemetry.TrackEvent("Feature.Search.FocusGroupCoding", null, null);

            // The resolved documents go to the view model through its Documents property before
            // the dialog is wrapped and shown.
            var dialog = new FocusGroupdataAutoCodingDialog(new FocusGroupdataAutoCodingViewModel(Session, UiService) { Documents = documents });
            var atlasDialog = AtlasDialog.ContentDefinedDialog(dialog, UiStrings.Global__Focus_Group_Coding.UiString());
            UiService.ShowDialog(atlasDialog);
        }

        /// <summary>
        /// An object array of length two with a ListLocation in its second slot is checked against
        /// that location. Any other array turns the command off. A non-array parameter, including
        /// null, falls back to the selected groups.
        /// </summary>
        private void OpenRetrievalToolCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            if (e.Parameter is object[] parameters)
            {
                if (parameters.Length == 2 && parameters[1] is ListLocation location)
                {
                    if (location == ListLocation.Group)
                    {
                        // For the group list only groups that have text documents among the
                        // filtered documents count.
                        var groups = GetSelectedEntities(location)?.OfType<DocumentGroup>().ToList();
                        e.CanExecute = CommonCommands.DetermineTextDocumentGroups(groups, Session.Project.FilteredDocuments)?.Any() ?? false;
                        return;
                    }

                    var selected = GetSelectedEntities(location)?.OfType<Document>().ToList();
                    e.CanExecute = CommonCommands.DetermineTextDocuments(selected, Session.Project.FilteredDocuments, true)?.Any() ?? false;
                    return;
                }

                e.CanExecute = false;
                return;
            }

            var selectedGroups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
            e.CanExecute = CommonCommands.DetermineTextDocumentGroups(selectedGroups, Session.Project.FilteredDocuments)?.Any() ?? false;
        }

        /// <summary>
        /// The category defaults to TextSearch. A two-element array of category and location takes
        /// both groups and documents selected at that location, and each helper keeps only its own
        /// type. A bare category parameter only uses the selected groups, and only when something
        /// is selected.
        /// </summary>
        private void OpenRetrievalToolCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var groups = new List<DocumentGroup>();
            var documents = new List<Document>();
            var category = RetrievalCategory.TextSearch;

            if (e.Parameter is object[] parameters)
            {
                if (parameters.Length == 2 && parameters[0] is RetrievalCategory parameterCategory && parameters[1] is ListLocation location)
                {
                    var selectedGroups = GetSelectedEntities(location)?.OfType<DocumentGroup>().ToList();
                    groups = CommonCommands.DetermineTextDocumentGroups(selectedGroups, Session.Project.FilteredDocuments);

                    var selectedDocuments = GetSelectedEntities(location)?.OfType<Document>().ToList();
                    documents = CommonCommands.DetermineTextDocuments(selectedDocuments, Session.Project.FilteredDocuments, true);

                    category = parameterCategory;
                }
            }
            else if (e.Parameter is RetrievalCategory selectedCategory && SelectedItem != null)
            {
                var selectedGroups = GetSelectedEntities(ListLocation.Group)?.OfType<DocumentGroup>().ToList();
                groups = CommonCommands.DetermineTextDocumentGroups(selectedGroups, Session.Project.FilteredDocuments);
                category = selectedCategory;
            }

            // Without an active region in the main window's primary content the command does
            // nothing.
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            if (region != null)
            {
                // The && binds tighter than ||, so the tool opens when either list is non-null and
                // non-empty.
                if (groups != null && groups.Any() || documents != null && documents.Any())
                {
                    RetrievalToolService.Execute(Session, documents, groups, region, category, UiService);
                }
            }
        }

        protected override void OpenManager_Execute()
        {
            OpenDocumentsManagerService.Execute(Session);
        }

        /// <summary>
        /// The group is captured before the work runs, so the lambda keeps using it even if the
        /// selection changes meanwhile.
        /// </summary>
        protected override void DuplicateGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var group = SelectedItem as DocumentGroup;

            if (group == null)
            {
                return;
            }

            UiService.ExecuteWork(
                false,
                UiStrings.Global__Duplicate_Document_Group.UiString(),
                UiStrings.Global__Duplicate_Document_Group.UiString(),
                UiString.Empty,
                UiStrings.DocumentGroupsManager__Document_Group_Duplicated.UiString(),
                UiString.Empty,
                UiString.Empty,
                (workUnit) =>
                {
                    // The duplicate action runs inside the work unit that ExecuteWork supplies,
                    // and the work always reports Completed once Execute returns.
                    var action = new DuplicateDocumentGroupAction(Session);
                    action.OriginalGroup = group;
                    action.Execute(workUnit);

                    return WorkUnit.WorkOutcome.Completed;
                }
            );
        }

        /// <summary>
        /// Returns the documents for a list location, keeping only those in the project's filtered
        /// set. The group location takes every query element of the selected group. The two item
        /// lists take their selected documents, and any other location gives an empty list.
        /// </summary>
        public List<Document> GetDocuments(ListLocation location)
        {
            // A hash set makes the membership test below constant time per document instead of a
            // scan of the filtered list.
            var filtered = new HashSet<Document>(Session.Project.FilteredDocuments);
            var documents = new List<Document>();

            switch (location)
            {
                case ListLocation.Group:
                    var queryContext = (IQueryContext<Document>)SelectedItem;
                    // No selected group yields an empty list before any filtering.
                    if (queryContext == null)
                    {
                        return new List<Document>();
                    }
                    documents.AddRange(queryContext.AllQueryElements);
                    break;
                case ListLocation.InList:
                    documents.AddRange(ItemsInGroup.SelectedItems.OfType<Document>());
                    break;
                case ListLocation.NotInList:
                    documents.AddRange(ItemsNotInGroup.SelectedItems.OfType<Document>());
                    break;
            }

            // Keeps source order and drops unfiltered documents; a group of five documents with
            // three passing the filter returns those three.
            documents = documents.Where(d => filtered.Contains(d)).ToList();
            return documents;
        }

        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return DocumentGroupsManagerRibbonExtensionService.Execute(Session, this);
        }

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.DocumentGroupManagerId;
        }

        #endregion

        #region Export to Excel

        /// <summary>
        /// Export is offered whenever the project has at least one document group, selected or not.
        /// </summary>
        protected override void ExcelExport_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = Session.Project.DocumentGroups.Any();
        }

        /// <summary>
        /// Exports every document group and marks the ones selected in GroupItems. It starts from
        /// the stored column choice if one exists. The result is stored only when ExcelExport
        /// returns a non-null array.
        /// </summary>
        protected override void ExcelExport_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var entities = new List<Entity>();
            var selected = new List<Entity>();

            foreach (var element in Session.Project.DocumentGroups)
            {
                entities.Add(element);
            }

            if (GroupItems.SelectedItems.Count > 0)
            {
                foreach (Entity element in GroupItems.SelectedItems)
                {
                    selected.Add(element);
                }
            }

            // Default column keys used on first export. "Document" matches the key of the
            // document-list column in GetExelExportDefinitions.
            var options = new string[]
        {
			"Name",
			"Document",
			"Comment",
			"Author"
        };

            if (Session.HasSetting(CachedDefaults))
            {
                options = Session.GetSetting(CachedDefaults);
            }

            options = ExcelExport(entities, selected, options, UiStrings.Global__Document_Group_Manager.UiString(), UiStrings.DocumentGroupsManager__Document_Groups_Excel_Export.UiString());

            if (options != null)
            {
                Session.SetSetting(CachedDefaults, options);
            }
        }

        /// <summary>
        /// Columns come in a fixed order: group name, document count, the document names and the
        /// comment, then the common definitions from the base class.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
        {
            var list = new List<ExcelExportColumnDefinition>
        {
            GetNameDefinition(UiStrings.Global__Document_Group.UiString()),
            new ExcelExportColumnDefinition("Count",
                (string)UiStrings.Global__Documents.UiString(),
                (entity) => GetDocuments(entity).Count(),
                DataFormat.Integer,
                12.0d,
                HorizontalOrientation.Right),
            new ExcelExportColumnDefinition("Document",
                (string)UiStrings.Global__Document.UiString(),
                (entity) => CreateGroupString(GetDocuments(entity)),
                DataFormat.Text,
                40.0d,
                HorizontalOrientation.Left),
            GetCommentDefinition()
        };

            list.AddRange(GetCommonDefinitions());

            return list;
        }

        /// <summary>
        /// CreationDate is taken in local time when the export runs.
        /// </summary>
        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            return new ExcelExportMetaData
            {
                Project = Session.Project,
                Title = (string)UiStrings.DocumentGroupsManager__Document_Group_Report.UiString(),
                Creator = Session.CurrentUser,
                CreationDate = DateTime.Now
            };
        }

        /// <summary>
        /// Any entity that is not a document group yields an empty sequence; for groups the query
        /// elements are ordered by name.
        /// </summary>
        private IEnumerable<Document> GetDocuments(Entity entity)
        {
            var group = entity as DocumentGroup;

            if (group == null)
            {
                return new List<Document>();
            }

            return (group as IQueryContext<Document>)?.AllQueryElements?.OrderBy(e => e.Name);
        }

        /// <summary>
        /// Writes one document name per line, sorted by name, and trims the result. Names "B" and
        /// "A" give "A", a line break and "B" with no trailing newline. An empty sequence gives an
        /// empty string.
        /// </summary>
        private string CreateGroupString(IEnumerable<Document> documents)
        {
            var value = string.Empty;

            using (var stringWriter = new StringWriter())
            {
                foreach (var e in documents.OrderBy(t => t.Name))
                {
                    stringWriter.WriteLine(e.Name);
                }

                value = stringWriter.ToString();
            }

            return value.Trim();
        }
        #endregion
    }
}
