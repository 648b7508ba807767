/*
 * Manages document groups in a window built on GroupManager. The overrides point the base class at
 * the project's document groups and documents, and supply dialog clients and undoable actions for
 * creating, renaming, deleting, snapshotting, duplicating and filling groups. Both auto coding
 * commands read the documents of the selected group that also pass the project's document filter,
 * through GetDocuments, and judge their availability from those documents' media types. The Excel
 * export lists every document group with a document count and a sorted list of names, and keeps
 * the returned column keys in a per-user project setting between runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.IUserInterface.Startup;
using static RENVETIX.ElsaTia.ApplicationModules.Common.Managers.ManagerHelper;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups.DocumentGroupsManagerRibbonExtensionService;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups
{
    /// <summary>
    /// Interaction logic for DocumentGroupsManager.xaml
    /// </summary>
    public partial class DocumentGroupsManager : GroupManager, IRemembersLastWindowPosition
    {
        #region Field

        /// <summary>
        /// Per-user project setting, keyed by a fixed GUID, that holds the string array last
        /// returned by ExcelExport. ExcelExport_Execute reads it in place of the built-in defaults
        /// on the next export.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults =
            new UserProjectSetting<string[]>(new StringArraySettingDefinition(
                new Guid(NlsNeutral("{E25F6A10-D23B-4638-9B37-8545C3546F9B}"))));

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Backing dependency property for the focus group auto coding command. Its default is null
        /// until CreateCommands assigns a command.
        /// </summary>
        public static readonly DependencyProperty FocusGroupAutoCodingCommandProperty =
            DependencyProperty.Register("FocusGroupAutoCodingCommand",
                typeof(PropertyObserverCommand),
                typeof(DocumentGroupsManager),
                new PropertyMetadata(null));

        #endregion

        #region Property

        public PropertyObserverCommand FocusGroupAutoCodingCommand
        {
            get => (PropertyObserverCommand)GetValue(FocusGroupAutoCodingCommandProperty);
            set => SetValue(FocusGroupAutoCodingCommandProperty, value);
        }

        #endregion
        #region Dependency Properties

        /// <summary>
        /// Backing dependency property for the auto coding command. Like the focus group command,
        /// it stays null unless the session constructor runs CreateCommands.
        /// </summary>
        public static readonly DependencyProperty AutoCodingCommandProperty =
            DependencyProperty.Register("AutoCodingCommand",
                typeof(PropertyObserverCommand),
                typeof(DocumentGroupsManager),
                new PropertyMetadata(null));

        #endregion

        #region Property

        public PropertyObserverCommand AutoCodingCommand
        {
            get => (PropertyObserverCommand)GetValue(AutoCodingCommandProperty);
            set => SetValue(AutoCodingCommandProperty, value);
        }
        
        /// <summary>
        /// Per-user project setting, keyed by its own fixed GUID, that is handed out through the
        /// explicit IRemembersLastWindowPosition.Setting implementation further down.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new Guid(NlsNeutral("{5BD8D040-0C31-4356-8150-9EF31AF5CEAB}"))));
              
        #endregion

        #region Constructor

        /// <summary>
        /// The parameterless constructor skips CreateCommands, so both auto coding command
        /// properties keep their null default here.
        /// </summary>
        public DocumentGroupsManager()
        {            
            InitializeComponent();
            ExtendRibbons();
        }

        /// <summary>
        /// Passes the session to GroupManager before building the XAML. Session, SelectedItem and
        /// the list controls used by the handlers below all depend on this order.
        /// </summary>
        public DocumentGroupsManager(ProjectUiSession session)
            : base(session)
        {         
            InitializeComponent();
            ExtendRibbons();
            CreateCommands();
        }

        /// <summary>
        /// Each command is built from its can-execute handler, its execute handler and a selector
        /// for SelectedItem. SelectedItem is the property that both handlers read through
        /// GetDocuments.
        /// </summary>
        private void CreateCommands()
        {
            AutoCodingCommand = this.CreatePropertyObserverCommand(AutoCodingCommand_CanExecute,
                AutoCodingCommand_Execute, subject => subject.SelectedItem);
            FocusGroupAutoCodingCommand = this.CreatePropertyObserverCommand(FocusGroupAutoCodingCommand_CanExecute,
                FocusGroupAutoCodingCommand_Execute, subject => subject.SelectedItem);
        }

        #endregion

        #region Overridden Template Method

        /// <summary>
        /// Expression from the manager to the project's DocumentGroups collection, which
        /// GroupManager treats as the full set of groups.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllGroupsPathExpression
        {
            get => source => source.Session.Project.DocumentGroups;
        }

        /// <summary>
        /// Expression from the manager to the project's Documents collection, the pool of items
        /// that groups draw their members from.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllItemsPathExpression
        {
            get => source => source.Session.Project.Documents;
        }

        /// <summary>
        /// Only DocumentGroup entities count as groups. Any other entity type, such as a Document,
        /// yields false.
        /// </summary>
        protected override bool IsGroup(Model.CoreModel.Entity value)
        {
            return value is Model.CoreModel.Groups.DocumentGroup;
        }

        protected override CreateGroupDialogClient GetCreateNormalGroupDialogClient()
        {
            return new CreateNormalDocumentGroupDialogClient(Session, null, true);
        }

        /// <summary>
        /// With useSelected, the client gets a one-element array holding SelectedItem as a
        /// DocumentGroup, which is null when the selection is not a document group. Otherwise it
        /// gets null.
        /// </summary>
        protected override CreateGroupDialogClient GetCreateSmartGroupDialogClient(bool useSelected)
        {
            return new CreateSmartDocumentGroupDialogClient(Session,
                useSelected
                    ? new[] { SelectedItem as Model.CoreModel.Groups.DocumentGroup }
                    : null);
        }
        
        protected override RenameEntityDialogClient GetRenameGroupDialogClient()
        {
            // This null check, and the ones in the overrides that follow, return null when the
            // selection is not a document group, so no dialog client or action is built.
            var group = SelectedItem as Model.CoreModel.Groups.DocumentGroup;
            if (group == null)
            {
                return null;
            }

            return new RenameDocumentGroupDialogClient(Session, group);
        }

        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var group = SelectedItem as Model.CoreModel.Groups.DocumentGroup;
            if (group == null)
            {
                return null;
            }

            // The delete action always receives exactly one group, the selected one, wrapped in an
            // array.
            var action = new DeleteDocumentGroupsAction(Session, new[] { group });
            return ExecuteWorkInfo.Create<bool>(action,
                UiStrings.DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo.UiString(),
                UiStrings.DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2.UiString(),
                UiStrings.DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3.UiString());
        }

        protected override UiString NotDeletedGroupReason
        {
            get => UiStrings.DocumentGroupsManager__get_NotDeletedGroupReason.UiString();
        }

        protected override UiString NotDeletedGroupsReason
        {
            get => UiStrings.DocumentGroupsManager__get_NotDeletedGroupsReason.UiString();
        }

        protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
        {
            var group = SelectedItem as Model.CoreModel.Groups.DocumentGroup;
            if (group == null)
            {
                return null;
            }

            return new SnapshotSmartDocumentGroupDialogClient(Session, group);
        }

        protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
        {
            var group = SelectedItem as Model.CoreModel.Groups.DocumentGroup;
            if (group == null)
            {
                return null;
            }

            // Only entries in the not-in-group list that are Document instances are added. An
            // empty selection returns null before any action is created.
            var documents = ItemsNotInGroup.SelectedItems.OfType<Model.CoreModel.Document>().ToArray();
            if (documents.Length == 0)
            {
                return null;
            }

            var action = new AddDocumentsToDocumentGroupAction(Session, group) { Items = documents };
            // Singular or plural texts are chosen from the item count. Adding one document uses
            // the plain resource strings, while adding three uses the variants ending in 2.
            var undoText = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText.UiString()
                : UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption.UiString()
                : UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2.UiString();
            var success = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success.UiString()
                : UiStrings.DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2.UiString();
            return ExecuteWorkInfo.Create<IEnumerable<Model.CoreModel.Document>>(action, undoText, caption, success);
        }

        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            var group = SelectedItem as Model.CoreModel.Groups.DocumentGroup;
            if (group == null)
            {
                return null;
            }

            // Mirrors the add case but reads from the in-group list. It returns null when no
            // documents are selected there, and picks singular or plural texts the same way.
            var documents = ItemsInGroup.SelectedItems.OfType<Model.CoreModel.Document>().ToArray();
            if (documents.Length == 0)
            {
                return null;
            }

            var action = new RemoveDocumentsFromDocumentGroupAction(Session, group) { Items = documents };
            var undoText = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString()
                : UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString()
                : UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
            var success = action.Items.Count == 1
                ? UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString()
                : UiStrings.DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();
            return ExecuteWorkInfo.Create<IEnumerable<Model.CoreModel.Document>>(action, undoText, caption, success);
        }

        private void FocusGroupAutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled only when the filtered documents of the selected group are non-empty and
            // every one of them has the Pdf media type.
            e.CanExecute = OnlyNonPDFTextDocumentSelected();
        }
        private void FocusGroupAutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var uiService = Session.MainWindow.UiService;
            // Keeps only the Pdf documents and returns without a dialog when there are none. The
            // view model receives this list before the dialog is shown.
            var docs = GetDocuments().Where(doc => doc.Medium.MediaType == Model.MediaModel.MediaContentType.Pdf).ToList();
            if (docs.Count() == 0)
            {
                return;
            }
            var vm = new FocusGroupdataAutoCodingViewModel(Session);
            vm.Documents = docs;
            var dialog = new FocusGroupdataAutoCodingDialog(vm);
            uiService.ShowDialog(dialog);
        }

        private void AutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled when at least one filtered document of the selected group is a Pdf or Text
            // medium.
            e.CanExecute = AnyTextDocumentSelected();
        }


        private void AutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var autoCodingCoordinator = AutoCodingCoordinator.GetCoordinator(Session);
            // While the coordinator is still waiting for a confirmation, the user is informed and
            // the existing confirm control is shown again, instead of starting a second run.
            if (autoCodingCoordinator.AutoCodingConfirmInProcess)
            {
                UiService.Inform(UiStrings
                    .DocumentGroupsManager__AutoCodingCommand_Execute__Inform_text.UiString(),
                    UiStrings.DocumentGroupsManager__AutoCodingCommand_Execute__Inform_caption.UiString());
                autoCodingCoordinator.ShowControl();
                return;
            }
            // The document set is captured before the dialog opens and then passed unchanged to
            // AutoCodingHelper.
            var availableDocuments = GetDocuments();
            var viewModel = new AutoCodingDialog(Session);
            // Anything but a true dialog result, including null, cancels without coding.
            if (UiService.ShowDialog(viewModel) != true)
            {
                return;
            }
            var context = viewModel.SearchContext;
            var helper = new AutoCodingHelper(availableDocuments, context, Session);
            // When ConfirmMatches is set, the coordinator takes the helper and shows the confirm
            // control. Otherwise codings are created at once with the selected code name.
            if (context.ConfirmMatches)
            {
                autoCodingCoordinator.OpenConfirmControl(helper, viewModel.SelectedCodeName, UiService);               
                return;
            }
            helper.CreateCodings(UiService, viewModel.SelectedCodeName);
        }

        public List<Model.CoreModel.Document> GetDocuments()
        {
            var filteredDocuments = Session.Project.FilteredDocuments;
            // This is a direct cast, not an as, so a selection that is not an IQueryContext of
            // Document throws here. Only a null selection takes the empty-list path.
            var selectedDocumentGroup = (Model.Query.IQueryContext<Model.CoreModel.Document>)SelectedItem;
            if (selectedDocumentGroup == null)
            {
                return new List<Model.CoreModel.Document>();
            }
            var selectedDocuments = selectedDocumentGroup.AllQueryElements;
            // Intersect keeps distinct group members that are also in the filtered set, in the
            // group's order. For example, a group of A, B, C with filter B, C, D yields B, C.
            return selectedDocuments.Intersect(filteredDocuments).ToList();
        }
        private bool AnyTextDocumentSelected()
        {
            return this.GetDocuments().Select(doc => doc.Medium)
                .Any(medium => medium.MediaType == Model.MediaModel.MediaContentType.Pdf 
                || medium.MediaType == Model.MediaModel.MediaContentType.Text);
        }
        /// <summary>
        /// Returns true when at least one filtered document of the selected group has the Pdf media
        /// type.
        /// </summary>
        private bool AnyNonPDFTextDocumentSelected()
        {
            return this.GetDocuments().Select(doc => doc.Medium)
                .Any(medium => medium.MediaType == Model.MediaModel.MediaContentType.Pdf);
        }
        private bool OnlyNonPDFTextDocumentSelected()
        {
            List<Model.CoreModel.Document> documents = this.GetDocuments();
            // An empty document list makes the result false, so the focus group command stays
            // disabled when nothing passes the filter.
            if (documents.Count() == 0)
            {
                return false;
            }
            foreach (Model.CoreModel.Document doc in this.GetDocuments())
            {
                if (doc.Medium.MediaType != Model.MediaModel.MediaContentType.Pdf)
                {
                    return false;
                }
            }
            return true;
        }

        protected override bool ExcelExport_CanExecute()
        {
            // The export is available whenever the project has at least one document group,
            // selected or not.
            return Session.Project.DocumentGroups.Any();
        }

        protected override void ExcelExport_Execute()
        {
            var ents = new List<Model.CoreModel.Entity>();
            var groups = new List<Model.CoreModel.Entity>();
            // ents gets every document group in the project. groups gets only those selected in
            // GroupItems, and the foreach casts every selected item to DocumentGroup.
            foreach (Model.CoreModel.Groups.DocumentGroup item in Session.Project.DocumentGroups)
            {
                ents.Add(item);
            }
            if (GroupItems.SelectedItems.Count > 0)
            {
                foreach (Model.CoreModel.Groups.DocumentGroup item in GroupItems.SelectedItems)
                {
                    groups.Add(item);
                }
            }
            
            // Built-in column keys, used only when no value has been saved to CachedDefaults. The
            // "Document" key matches the key of the document list column defined below.
            var defaults = new[] {NlsNeutral("Name"), NlsNeutral("Document"), NlsNeutral("Comment"), NlsNeutral("Author")};
            if (Session.HasSetting(CachedDefaults))
            {
                defaults = Session.GetSetting(CachedDefaults);
            }

            defaults = ExcelExport(ents, groups, defaults, UiStrings.DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport.UiString(), UiStrings.DocumentGroupsManager__ExcelExport_Execute__defaults.UiString());
            // When ExcelExport returns null, the previously saved keys stay as they were. Any
            // other result replaces them for the next export.
            if (defaults != null)
            {
                Session.SetSetting(CachedDefaults, defaults);
            }
        }

        protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition>();
            definitions.Add(GetNameDefinition(UiStrings.DocumentGroupsManager__ExcelExport_Execute__key.UiString()));

            // The count column applies Count to the group's sorted member sequence, and is
            // formatted as an integer, width 12, right aligned.
            var d = new ExcelExportColumnDefinition(NlsNeutral("Count"), UiStrings.DocumentGroupsManager__ExcelExport_Execute__key4.UiString(), e => GetDocuments(e).Count(), DataFormat.Integer, 12d, HorizontalOrientation.Right);
            definitions.Add(d);
            // The document column joins the group's member names into one block of text, width 40,
            // left aligned.
            d = new ExcelExportColumnDefinition(NlsNeutral("Document"), UiStrings.DocumentGroupsManager__ExcelExport_Execute__key2.UiString(), e => CreateGroupString(GetDocuments(e)), DataFormat.BlockText, 40d, HorizontalOrientation.Left);
            definitions.Add(d);
            // The comment column and the common columns come after the name, count and document
            // columns, and that is their order in the export.
            definitions.Add(GetCommentDefinition());
            definitions.AddRange(GetCommonDefinitions());
            return definitions;
        }

        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            var result = new ExcelExportMetaData();
            result.Project = Session.Project;
            result.Title = UiStrings.DocumentGroupsManager__GetExcelExportMetaData__meta_Title.UiString();
            result.Creator = Session.CurrentUser;
            // The creation date is taken as local time when the export metadata is built.
            result.CreationDate = DateTime.Now;
            return result;
        }

        private IEnumerable<Model.CoreModel.Document> GetDocuments(Model.CoreModel.Entity entity)
        {
            // A non-DocumentGroup entity, or a group that is not an IQueryContext of Document,
            // yields an empty list, so its count column shows 0.
            var documentGroup = entity as Model.CoreModel.Groups.DocumentGroup;
            if (documentGroup == null)
            {
                return new List<Model.CoreModel.Document>();
            }
            var documents = documentGroup as Model.Query.IQueryContext<Model.CoreModel.Document>;
            if (documents == null)
            {
                return new List<Model.CoreModel.Document>();
            }
            // Members are ordered by name through a deferred query, so each column that uses the
            // result enumerates the group again.
            return from d in documents.AllQueryElements orderby d.Name select d;
        }

        private string CreateGroupString(IEnumerable<Model.CoreModel.Document> documents)
        {
            var result = string.Empty;
            using (var sw = new StringWriter())
            {
                // Writes one name per line in name order. For documents named b and a, the writer
                // holds "a", a newline, "b", a newline.
                foreach (var document in from t in documents orderby t.Name select t)
                {
                    sw.WriteLine(document.Name);
                }
                result = sw.ToString();
            }
            // Trim drops the final line break and any outer whitespace, so the last name has no
            // trailing newline and an empty group yields an empty string.
            var data = result.Trim();
            return data;
        }

        /// <summary>
        /// Explicit interface implementation that hands the window-position setting to code that
        /// works with IRemembersLastWindowPosition.
        /// </summary>
        Model.Settings.ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            // Execute here is the statically imported method of
            // DocumentGroupsManagerRibbonExtensionService, called with the session and this
            // manager, not a command handler.
            return Execute(Session, this);
        }

        protected override void OpenManager_Execute()
        {
            // Opens the documents manager for this session, passing null as the second argument.
            ManagerHelper.OpenDocumentsManager(Session, null);
        }

        protected override void DuplicateGroupCommand_Execute(
            object sender,
            ObserverCommand.ExecuteEventArgs e)
        {
            // The pattern match both checks the selection type and binds group, which the work
            // lambda captures. Any other selection does nothing.
            if (!(this.SelectedItem is Model.CoreModel.Groups.DocumentGroup group))
            {
                return;
            }
           
            UiService.ExecuteWork(
                false,
                UiStrings.DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle.UiString(),
                UiStrings.DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_caption.UiString(),
                UiString.Empty,
                UiStrings.DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage.UiString(),
                UiString.Empty,
                UiString.Empty,
                workUnit =>
                {

                    // The duplicate action gets the captured group as OriginalGroup and runs
                    // inside the work unit that ExecuteWork supplies.
                    var action =
                        new DuplicateDocumentGroupAction(Session) { OriginalGroup = group };
                    
                    action.Execute(workUnit);
                    // Succeeded is reported whenever action.Execute returns without throwing.
                    return Model.Core.WorkUnit.WorkOutcome.Succeeded;
                });
        }
        #endregion
    }
}
