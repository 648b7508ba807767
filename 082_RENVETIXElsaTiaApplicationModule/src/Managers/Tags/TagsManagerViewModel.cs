/*
 * Backs the codes (tags) manager view: it turns the manager's selection of tags and tag groups
 * into project changes such as create, import, export, duplicate, merge, split, delete, recolour
 * and global filtering. Each command pairs an execute handler with an optional can-execute
 * handler; most handlers build an action object against the shared Session and run it inside a
 * work unit from InteractionService.UiService, so the change gets an undo title and progress text.
 * Selection state (SelectedItems, SelectedGroups, SelectedItem) comes from the base manager and is
 * read afresh each time a handler runs. The constructor must build the commands only after the
 * base has stored the session, because several command factories read Session.Project.Tags while
 * they are created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using CanExecuteEventArgs = RENVETIX.ElsaTia.UI.ObserverCommand.CanExecuteEventArgs;
using ExecuteEventArgs = RENVETIX.ElsaTia.UI.ObserverCommand.ExecuteEventArgs;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags
{
    /// <summary>
    /// Specialises the legacy manager for tags: the base class gets the tag and tag-group
    /// collections through the path expressions, and this class supplies the tag-specific commands,
    /// export columns, filters and dialogs.
    /// </summary>
    public class TagsManagerViewModel : LegacyManagerViewModel
    {
        /// <summary>
        /// Per-user, per-project setting holding the column names last chosen for the Excel export;
        /// ExcelExport_Execute reads it as the starting column set and writes it back only after a
        /// successful export.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults =
            new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{28D83102-D870-4FA8-AE29-56A5BF33317C}".NlsNeutral())));

        private ObserverCommand _SetGlobalTagFilterCommand;

        private GenericCommand _ClearGlobalTagFilterCommand;

        // We need to transfer the filename in the background worker to show correct error messages. 
        private string CodeImportFileNme = string.Empty;
        /// <summary>
        /// Export counterpart of CodeImportFileNme: set in ExportCodes_Execute after the user picks
        /// the target file and read by ExportCode_Error to name that file in the error dialog; it
        /// stays empty until the first export.
        /// </summary>
        private string CodeExportFileNme = string.Empty;

        /// <summary>
        /// Base construction stores the session first; InteractionService is then assigned, and
        /// CreateCommands runs last because its command factories cast Session to ProjectSession
        /// and read Project.Tags, which would throw if the session were not a ProjectSession.
        /// </summary>
        public TagsManagerViewModel(ProjectUiSession session, ITagsManagerViewModelInteractionService interactionService)
            :
            base(session, interactionService)
        {
            // The preview pane is switched off for this manager before any command is built.
            ShowPreview = false;

            InteractionService = interactionService;

            CreateCommands();
        }

        /// <summary>
        /// Tag-specific dialogs and prompts (import and export file queries, merge target, split
        /// configuration, word cloud and list, reports) plus the UiService that every ExecuteWork
        /// call goes through.
        /// </summary>
        public ITagsManagerViewModelInteractionService InteractionService { get; }

        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return TagsManagerRibbonExtensionService.Execute(Session, this);
        }

        /// <summary>
        /// Returned as expression trees rather than plain delegates, so the base class receives the
        /// member path Session.Project.TagGroups and not only a way to evaluate it.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression
        {
            get
            {
                return source => source.Session.Project.TagGroups;
            }
        }

        /// <summary>
        /// Same pattern as the group path: the items the base manager lists are
        /// Session.Project.Tags.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression
        {
            get
            {
                return source => source.Session.Project.Tags;
            }
        }

        /// <summary>
        /// A tag counts as in a group when the group's query context lists it among
        /// AllQueryElements; the group is cast to IQueryContext&lt;Tag&gt;, so a group object that
        /// does not implement it makes this predicate throw.
        /// </summary>
        protected internal override Func<object, Entity, bool> ItemInGroupPredicate
        {
            get
            {
                return (item, group) => ((IQueryContext<Tag>)group).AllQueryElements.Contains((Tag)item);
            }
        }

        public override bool IsTagManager
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only Tag instances are items here, so other entity types reaching the base manager are
        /// treated as non-items.
        /// </summary>
        protected override bool IsItem(Entity value)
        {
            return value is Tag;
        }

        /// <summary>
        /// Renaming works on one tag only: the base is given null when the session is invalid or
        /// SingleSelectedItem is not a Tag, and a rename client for that tag otherwise.
        /// </summary>
        protected override RenameDialogClient GetRenameItemDialogClient()
        {
            if (!IsSessionValid())
                return null;

            var tag = SingleSelectedItem as Tag;
            if (tag == null)
                return null;

            return new RenameCodeRenameDialogClient(Session, tag);
        }

        /// <summary>
        /// Builds the base manager's delete work for the selected tags; returns null, meaning
        /// nothing to run, when the session is invalid or no selected item is a Tag.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            if (!IsSessionValid())
                return null;

            var items = SelectedItems.OfType<Tag>().ToArray();

            if (items.Length == 0)
                return null;

            // The third argument is false, so this path never asks to delete quotations left
            // without codes; DeleteCodesCommand_Execute is the path that can pass true.
            var action = new DeleteTagsAction(Session, items, false);
            // Singular or plural wording is picked by count: one tag selects the first string of
            // each pair, two or more the second.
            var undoText =
                items.Length == 1 ? UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString() : UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
            var caption =
                items.Length == 1 ? UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString() : UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
            var success =
                items.Length == 1 ? UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString() : UiStrings.TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        /// <summary>
        /// Wires every ribbon command. Commands made with CreatePropertyObserverCommand get a path
        /// to watch (SelectedItems, Tags.Count, or Session.Project then ProjectFlags) besides their
        /// can-execute handler; the GenericCommand ones are built with an execute handler alone,
        /// and OutputListOfCodesCommand gets a plain predicate that OnItemsCollectionChanged
        /// re-triggers.
        /// </summary>
        private void CreateCommands()
        {
            OutputListOfCodesCommand = new GenericCommand<object>(OutputListOfCodes_CanExecute, OutputListOfCodes_Execute);
            CreateFreeCodesCommand = new GenericCommand(CreateFreeCodes_Execute);
            ImportCodesCommand = new GenericCommand(ImportCodes_Execute);
            ImportCodebookCommand = new GenericCommand(ImportCodebook_Execute);
            // Both export commands watch the Count of the project's tag collection, so their
            // can-execute handlers, which need at least one tag, run again when tags are added or
            // removed.
            ExportCodesCommand = ((ProjectSession)Session).Project.Tags.CreatePropertyObserverCommand(ExportCodes_CanExecute, ExportCodes_Execute, subject => subject.Count);
            ExportCodebookCommand = ((ProjectSession)Session).Project.Tags.CreatePropertyObserverCommand(ExportCodebook_CanExecute, ExportCodebook_Execute, subject => subject.Count);
            DuplicateCodeCommand = this.CreatePropertyObserverCommand(DuplicateCode_CanExecute, DuplicateCode_Execute, subject => subject.SelectedItems);
            CreateSmartCodeCommand = this.CreatePropertyObserverCommand(CreateSmartCode_CanExecute, CreateSmartCode_Execute, subject => subject.SelectedItems);
            CreateSmartCodeSnapshotCommand = this.CreatePropertyObserverCommand(CreateSmartCodeSnapshot_CanExecute, CreateSmartCodeSnapshot_Execute, subject => subject.SelectedItems);
            MergeCodesCommand = this.CreatePropertyObserverCommand(MergeCodes_CanExecute, MergeCodes_Execute, subject => subject.SelectedItems);
            SplitCodeCommand = this.CreatePropertyObserverCommand(SplitCode_CanExecute, SplitCode_Execute,
                                                               subject => subject.SelectedItems);
            MergeCodingsCommand = this.CreatePropertyObserverCommand(MergeCodings_CanEcecute, MergeCodings_Execute, subject => subject.SelectedItems);
            // This command watches two steps, the Session.Project reference and that project's
            // ProjectFlags, since its can-execute handler depends only on the project flags.
            AnalyzeRedundantCodingsCommand =
                this.CreatePropertyObserverCommand(
                    AnalyzeRedundantCodingsCommand_CanExecute,
                    AnalyzeRedundantCodingsCommand_Execute,
                    source => source.Session.Project,
                    subject => subject.ProjectFlags);

            CodeTreeCommand = this.CreatePropertyObserverCommand(CodeTreeCommand_CanExecute, CodeTreeCommand_Execute, subject => subject.SelectedItems);

            WordCountCommand = this.CreatePropertyObserverCommand(WordCountCommand_CanExecute, WordCountCommand_Execute, subject => subject.SelectedItems);
            WordListCommand = this.CreatePropertyObserverCommand(WordListCommand_CanExecute, WordListCommand_Execute, subject => subject.SelectedItems);

            DeleteCodesCommand =
                this.CreatePropertyObserverCommand(
                    DeleteCodesCommand_CanExecute,
                    DeleteCodesCommand_Execute,
                    subject => subject.SelectedItems);

            RemoveColorCommand = this.CreatePropertyObserverCommand(RemoveColor_CanExecute, RemoveColor_Executed, subject => subject.SelectedItems);

            // This command watches SelectedGroups rather than SelectedItems, because the filter is
            // built from the selected tag groups.
            SetGlobalTagFilterCommand = this.CreatePropertyObserverCommand(SetGlobalTagFilter_CanExecute, SetGlobalTagFilter_Execute, subject => subject.SelectedGroups);
            ClearGlobalTagFilterCommand = new GenericCommand(ClearGlobalTagFilter_Execute);

            ChangeColorCommand = new GenericCommand(ChangeColor_Execute);
        }

        /// <summary>
        /// Fills the grouping choices for the list; each entry pairs a display caption with a
        /// grouping key and a property path, and the first entry passes empty strings for both.
        /// </summary>
        internal override void CreateGroupingList()
        {
            _GroupingList = new List<ListViewGrouping>();
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList.UiString(), string.Empty, string.Empty));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList2.UiString(), "NameFirstChar", "Name"));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList3.UiString(), "Density", "Density"));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList4.UiString(), "Grounding", "Grounding"));
            // Author and Creator group by the nested Name of the user object, hence the dotted
            // property paths instead of the plain key.
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList5.UiString(), "Author", "Author.Name".NlsPropertyPath()));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList6.UiString(), "Creator", "Creator.Name".NlsPropertyPath()));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList7.UiString(), "CreationTimestamp", "CreationTimestamp"));
            _GroupingList.Add(new ListViewGrouping(UiStrings.TagsManagerViewModel__CreateGroupingList8.UiString(), "ModificationTimestamp", "ModificationTimestamp"));
        }

        /// <summary>
        /// Unlike most commands here, this one uses a plain backing field and raises
        /// OnPropertyChanged itself, and only when a different command instance is assigned.
        /// </summary>
        public ObserverCommand SetGlobalTagFilterCommand
        {
            get
            {
                return _SetGlobalTagFilterCommand;
            }
            set
            {
                if (_SetGlobalTagFilterCommand != value)
                {
                    _SetGlobalTagFilterCommand = value;
                    OnPropertyChanged("SetGlobalTagFilterCommand");
                }
            }
        }

        /// <summary>
        /// Copies the selected groups into a new list before the action is built, because the group
        /// selection is cleared at the end of this method and the action must keep the groups that
        /// were chosen.
        /// </summary>
        private void SetGlobalTagFilter_Execute(object sender, ExecuteEventArgs e)
        {
            var list = new List<TagGroup>();
            list.AddRange(SelectedGroups);

            // The manager's set operation decides how the groups combine: Intersection yields the
            // And operator, so a tag must be in every chosen group; any other value, such as a
            // union, yields Or.
            var simpleOp =
                FilterSetOperation == FilterSetOperation.Intersection
                    ? GlobalFilterAction.SimpleOperator.And
                    : GlobalFilterAction.SimpleOperator.Or;

            var action = new SetTagFilterAction(Session, list, simpleOp);

            // Run without a transaction through ExecuteWorkTransactionless, with the four strings
            // supplying undo title, progress, success and cancel texts; the lambda reports a
            // NotSpecific outcome whatever the action did.
            InteractionService.UiService
                .ExecuteWorkTransactionless(
                    false,
                    UiStrings.TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_undoTitle.UiString(),
                    UiStrings.TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText.UiString(),
                    UiStrings.TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_successMessage.UiString(),
                    UiStrings.TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage.UiString(),
                    workUnit =>
                    {
                        action.Execute(workUnit);

                        return WorkUnit.WorkOutcome.NotSpecific;
                    });

            // Clear group selection after filter was applied
            ClearGroupFilter();
        }

        /// <summary>
        /// Enabled only when the group selection exists and holds at least one group; a null
        /// SelectedGroups disables it instead of throwing.
        /// </summary>
        private void SetGlobalTagFilter_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (SelectedGroups != null) && (SelectedGroups.Count > 0);
        }

        /// <summary>
        /// Same field-backed pattern as SetGlobalTagFilterCommand; the change notification fires
        /// only when the instance actually changes.
        /// </summary>
        public GenericCommand ClearGlobalTagFilterCommand
        {
            get { return _ClearGlobalTagFilterCommand; }
            set
            {
                if (_ClearGlobalTagFilterCommand != value)
                {
                    _ClearGlobalTagFilterCommand = value;
                    OnPropertyChanged("ClearGlobalTagFilterCommand");
                }
            }
        }

        /// <summary>
        /// Clears the project's global tag filter through ClearTagFilterAction, using the same
        /// transactionless work call and text layout as the set command; it needs no selection.
        /// </summary>
        private void ClearGlobalTagFilter_Execute()
        {
            var action = new ClearTagFilterAction(Session);

            InteractionService.UiService.ExecuteWorkTransactionless(
                    false,
                    UiStrings.TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_undoTitle.UiString(),
                    UiStrings.TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_savingChangesText.UiString(),
                    UiStrings.TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_successMessage.UiString(),
                    UiStrings.TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_cancelMessage.UiString(),
                    workUnit =>
                    {
                        action.Execute(workUnit);

                        return WorkUnit.WorkOutcome.NotSpecific;
                    });
        }

        /// <summary>
        /// OutputListOfCodesCommand was built from a plain predicate that watches nothing, so its
        /// enabled state is refreshed here whenever the item collection changes; the null check
        /// covers a call arriving before CreateCommands has assigned it.
        /// </summary>
        protected override void OnItemsCollectionChanged()
        {
            base.OnItemsCollectionChanged();

            if (OutputListOfCodesCommand != null)
                OutputListOfCodesCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Command used to output a list of all Codes.
        /// </summary>
        public GenericCommand<object> OutputListOfCodesCommand
        {
            get { return (GenericCommand<object>)GetValue(OutputListOfCodesCommandProperty); }
            set { SetValue(OutputListOfCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty OutputListOfCodesCommandProperty = DependencyProperty.Register("OutputListOfCodesCommand", typeof(GenericCommand<object>), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Enabled as soon as the project holds any tag, whatever is selected or filtered in the
        /// list.
        /// </summary>
        private bool OutputListOfCodes_CanExecute(object obj)
        {
            return (((ProjectSession)Session).Project).Tags.Any();
        }

        private void OutputListOfCodes_Execute(object na)
        {
            InteractionService.CreateAndOpenReport(ElraVan.ReportType.FastList);
        }

        protected override bool ExcelExport_CanExecute()
        {
            return ((ProjectSession)Session).Project.Tags.Count > 0;
        }

        /// <summary>
        /// Starts from a fixed four-column default (name, comment, groups, owner), replaces it with
        /// the stored column set when the user already has one, and saves the columns the export
        /// actually used only when it reports success, so a cancelled or failed export leaves the
        /// stored choice unchanged.
        /// </summary>
        protected override void ExcelExport_Execute()
        {
            string[] cachedDefault = { "Name".NlsNeutral(), "Comment".NlsNeutral(), "Groups".NlsNeutral(), "Owner".NlsNeutral() };
            if (((ProjectSession)Session).HasSetting(CachedDefaults))
                cachedDefault = ((ProjectSession)Session).GetSetting(CachedDefaults);

            var title = UiStrings.TagsManagerViewModel__ExcelExport_Execute__result.UiString();
            var fileDefaultName = UiStrings.TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport.UiString();

            var result = ExportExcel(cachedDefault, fileDefaultName, title);
            if (result.Success)
                ((ProjectSession)Session).SetSetting(CachedDefaults, result.Columns);
        }

        /// <summary>
        /// Column order in the workbook follows the order of additions: name (coloured by the tag
        /// colour function), comment, grounding, density, groups, then the columns shared by all
        /// managers.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var exportDefinitions = new List<ExcelExportColumnDefinition>();

            var colDef = GetNameDefinition(UiStrings.TagsManagerViewModel__GetExcelExportDefinitions__definition.UiString());
            colDef.GetColorFunction = CreateColorFunction();
            exportDefinitions.Add(colDef);

            exportDefinitions.Add(GetCommentDefinition());

            // The lambda casts with as, so a non-Tag entity reaching this column would hit a null
            // reference; only Tag items are listed by this manager.
            Func<Entity, object> func = e => (e as Tag).Grounding;
            colDef = new ExcelExportColumnDefinition("Grounding".NlsNeutral(), UiStrings.TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.UiString(),
                                                            func, DataFormat.Integer, 12, Internal.HorizontalOrientation.Right);
            exportDefinitions.Add(colDef);

            func = e => (e as Tag).Density;
            colDef = new ExcelExportColumnDefinition("Density".NlsNeutral(), UiStrings.TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2.UiString(),
                                                            func, DataFormat.Integer, 12, Internal.HorizontalOrientation.Right);
            exportDefinitions.Add(colDef);

            // Writes each group name on its own line and trims the result, removing the final line
            // break; a tag in groups G1 and G2 gives "G1" and "G2" separated by one line break,
            // and a tag in no group gives an empty string.
            func = e =>
            {
                var tag = e as Tag;
                if (tag == null)
                    return string.Empty;

                var groups = string.Empty;
                using (var writer = new StringWriter())
                {
                    foreach (TagGroup tg in tag.Groups())
                    {
                        writer.WriteLine(tg.Name);
                    }

                    groups = writer.ToString().Trim();
                }

                return groups;
            };
            // BlockText with width 40 and left alignment suits the multi-line group list, while
            // the numeric grounding and density columns use Integer format, width 12 and right
            // alignment.
            colDef = new ExcelExportColumnDefinition("Groups".NlsNeutral(), UiStrings.TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3.UiString(),
                                                     func, DataFormat.BlockText,
                                                     40, Internal.HorizontalOrientation.Left);
            exportDefinitions.Add(colDef);
            exportDefinitions.AddRange(GetCommonExcelExportDefinitions());

            return exportDefinitions;
        }

        /// <summary>
        /// Header data for the workbook: the project, a fixed title, the session's current user as
        /// creator and the local time of the export.
        /// </summary>
        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            var metadata = new ExcelExportMetaData();
            metadata.Project = ((ProjectSession)Session).Project;
            metadata.Title = UiStrings.TagsManagerViewModel__GetExcelExportMetaData__meta_Title.UiString();
            metadata.Creator = ((ProjectSession)Session).CurrentUser;
            metadata.CreationDate = System.DateTime.Now;

            return metadata;
        }

        public GenericCommand CreateFreeCodesCommand
        {
            get { return (GenericCommand)GetValue(CreateFreeCodesCommandProperty); }
            set { SetValue(CreateFreeCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateFreeCodesCommandProperty = DependencyProperty.Register("CreateFreeCodesCommand", typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Skipped entirely when the session is invalid; otherwise delegates to the static
        /// CreateFreeCode with the manager's own UI service and prompt.
        /// </summary>
        private void CreateFreeCodes_Execute()
        {
            if (IsSessionValid())
                CreateFreeCode(Session, InteractionService.UiService, InteractionService.PromptEnterCodes);
        }

        /// <summary>
        /// Static and internal so other callers can create free codes with their own UI service and
        /// prompt. The prompt delegate receives a validation service bound to the same action, so
        /// names can be checked while the user types; a null result means the user cancelled and
        /// nothing runs.
        /// </summary>
        internal static void CreateFreeCode(ProjectSession session, IBasicUiService uiService, Func<CreateFreeCodesValidationService, string[]> promptEnterCodesDelegate)
        {
            var createCodesAction = new CreateFreeCodesAction(session);
            var validationService = new CreateFreeCodesValidationService(createCodesAction);

            var codes = promptEnterCodesDelegate(validationService);
            if (codes == null)
                return;

            // Names are assigned only after the prompt returns, and the action runs inside one
            // undoable work unit.
            createCodesAction.CodeNames = codes;

            uiService.ExecuteWork(
                false,
                UiStrings.TagsManagerViewModel__CreateFreeCode.UiString(),
                workUnit =>
                {
                    createCodesAction.Execute(workUnit);

                    return WorkUnit.WorkOutcome.NotSpecific;
                });
        }

        public GenericCommand ImportCodesCommand
        {
            get { return (GenericCommand)GetValue(ImportCodesCommandProperty); }
            set { SetValue(ImportCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty ImportCodesCommandProperty = DependencyProperty.Register("ImportCodesCommand", typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Flow: ask for a file, remember its path for error messages, validate the import, then
        /// run it in a work unit; any validation failure is shown as an error dialog instead.
        /// </summary>
        private void ImportCodes_Execute()
        {
            ImportCodesParameter param = InteractionService.QueryForImportFile();
            if (param.Success == false)
                return; // perhaps cancel was pressed

            // Stored before the work starts so ImportCode_Error can name the file the user chose.
            CodeImportFileNme = param.ImportFilePath;

            var action = new ImportCodesAction(Session, param);

            if (action.IsValid())
            {
                Action<IWorker, Exception> errorHandler = (worker, exception) => ImportCode_Error(worker, exception);

                Session.MainWindow.UiService.ExecuteWork(
                false,
                UiStrings.TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle.UiString(),
                UiStrings.TagsManagerViewModel__ImportCodes_Execute__Execute_caption.UiString(),
                UiStrings.TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText.UiString(),
                workUnit =>
                {
                    var asyncClient = workUnit.AsyncClient;

                    // A temporary content library is created for this import run and disposed when
                    // the using block ends, right after the action finishes or throws; the action
                    // also reports progress through the work unit's async client.
                    using (var temporaryLibrary = new TemporaryContentLibrary())
                    {
                        action.Library = temporaryLibrary;
                        action.SetProgressIndicator(asyncClient);
                        action.Execute(workUnit);
                    }
                    return WorkUnit.WorkOutcome.NotSpecific;
                });
            }
            else
            {
                // Only the first validation error is shown; with no error object at all, a generic
                // import error text and caption are used.
                var error = action.GetValidationErrors().FirstOrDefault();
                if (error == null)
                    Session.MainWindow.UiService.Error(UiStrings.TagsManagerViewModel__ImportCodes_Execute__Error_text.UiString(), UiStrings.TagsManagerViewModel__ImportCodes_Execute__Error_caption.UiString());
                else
                    Session.MainWindow.UiService.Error(error.DefaultErrorText, UiStrings.TagsManagerViewModel__ImportCodes_Execute__Error_caption2.UiString());
            }
        }

        /// <summary>
        /// HandleIOExceptions gets first chance at the exception, using the remembered file path, a
        /// read access type and the dialog title; when it reports the exception as not handled, a
        /// generic message with the file name filled into its {0} slot is shown instead.
        /// </summary>
        private void ImportCode_Error(IWorker worker, Exception exception)
        {
            var title = UiStrings.TagsManagerViewModel__ImportCode_Error__title.UiString();
            var info = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = CodeImportFileNme,
                IsForFile = true,
                DialogTitle = title,
                AccessType = AccessType.Read,
            };

            if (!Session.MainWindow.UiService.HandleIOExceptions(exception, info))
            {
                UiString text = UiStrings.TagsManagerViewModel__ImportCode_Error__message.UiString();
                text = string.Format(text, CodeImportFileNme);
                Session.MainWindow.UiService.Error(text, title);
            }
        }

        /// <summary>
        /// Command bound to a Export Codes command on the ribbon toolbar
        /// </summary>
        public ObserverCommand ExportCodesCommand
        {
            get { return (ObserverCommand)GetValue(ExportCodesCommandProperty); }
            set { SetValue(ExportCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty ExportCodesCommandProperty = DependencyProperty.Register("ExportCodesCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void ExportCodes_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = ((ProjectSession)Session).Project.Tags.Any();
        }

        /// <summary>
        /// Exports the current tags: the selection when one exists, otherwise every tag in the list
        /// view. Returns early with no tags, and when the file dialog is cancelled.
        /// </summary>
        private void ExportCodes_Execute(object sender, ExecuteEventArgs e)
        {
            if (GetTags().Count() == 0)
                return;

            var param = InteractionService.QueryForExportFile();
            if (param.Success == false)
                return; // perhaps cancel was pressed

            CodeExportFileNme = param.ExportFilePath;

            // The tag list is materialised here on the UI side and handed to the action through
            // the parameter object.
            param.Tags = GetTags().ToList();
            bool exported = false;

            Action<IWorker, Exception> errorHandler = (worker, exception) => ExportCode_Error(worker, exception);

            // Reads exported only after this call returns: it stays false when the action reports
            // failure or the lambda never runs, and Excel is opened only when the export succeeded
            // and the user asked for it.
            Session.MainWindow.UiService.ExecuteWorkTransactionless(false, UiStrings.TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle.UiString(),
                UiStrings.TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage.UiString(),
                UiStrings.TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage.UiString(),
                errorHandler,
                workUnit =>
                {
                    var action = new ExportCodesAction(Session, param);
                    exported = action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.NotSpecific;
                });

            if (exported && param.OpenInExcel)
                ExcelHelper.OpenExcel(param.ExportFilePath, Session);
        }

        /// <summary>
        /// Mirrors ImportCode_Error with write access and the export path, so I/O failures name the
        /// target file being written.
        /// </summary>
        private void ExportCode_Error(IWorker worker, Exception exception)
        {
            var title = UiStrings.TagsManagerViewModel__ExportCode_Error__title.UiString();
            var info = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = CodeExportFileNme,
                DialogTitle = title,
                IsForFile = true,
                AccessType = AccessType.Write,
            };

            if (!Session.MainWindow.UiService.HandleIOExceptions(exception, info))
            {
                UiString text = UiStrings.TagsManagerViewModel__ExportCode_Error__message.UiString();
                text = string.Format(text, CodeExportFileNme);
                Session.MainWindow.UiService.Error(text, title);
            }
        }

        /// <summary>
        /// Command bound to a Import Codebook command on the ribbon toolbar
        /// </summary>
        public GenericCommand ImportCodebookCommand
        {
            get { return (GenericCommand)GetValue(ImportCodebookCommandProperty); }
            set { SetValue(ImportCodebookCommandProperty, value); }
        }

        public static readonly DependencyProperty ImportCodebookCommandProperty = DependencyProperty.Register("ImportCodebookCommand", typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void ImportCodebook_Execute()
        {
            InteractionService.ImportCodebook();
        }

        /// <summary>
        /// Command bound to a Export Codebook command on the ribbon toolbar
        /// </summary>
        public ObserverCommand ExportCodebookCommand
        {
            get { return (ObserverCommand)GetValue(ExportCodebookCommandProperty); }
            set { SetValue(ExportCodebookCommandProperty, value); }
        }

        public static readonly DependencyProperty ExportCodebookCommandProperty = DependencyProperty.Register("ExportCodebookCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void ExportCodebook_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = ((ProjectSession)Session).Project.Tags.Any();
        }

        /// <summary>
        /// Passes the selection, or when nothing is selected all tags in the list view, to the
        /// codebook export dialog.
        /// </summary>
        private void ExportCodebook_Execute(object sender, ExecuteEventArgs e)
        {
            InteractionService.ExportCodebook(GetTags());
        }

        public ObserverCommand DuplicateCodeCommand
        {
            get { return (ObserverCommand)GetValue(DuplicateCodeCommandProperty); }
            set { SetValue(DuplicateCodeCommandProperty, value); }
        }

        public static readonly DependencyProperty DuplicateCodeCommandProperty = DependencyProperty.Register("DuplicateCodeCommand",
            typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Copies the selection into a list before the work runs, so the duplicated set is fixed at
        /// the time of the click; Cast&lt;Tag&gt; expects every selected item to be a Tag.
        /// </summary>
        private void DuplicateCode_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            var selecedTags = SelectedItems.Cast<Tag>().ToList();

            InteractionService.UiService.ExecuteWork(
                false,
                UiStrings.TagsManagerViewModel__DuplicateCode_Execute.UiString(),
                workUnit =>
                {
                    var action = new DuplicateCodesAction(Session, selecedTags);
                    action.Execute(workUnit);

                    return WorkUnit.WorkOutcome.NotSpecific;
                });
        }

        /// <summary>
        /// Disabled for projects carrying the IsAtlasProject flag; otherwise any non-empty
        /// selection enables it.
        /// </summary>
        private void DuplicateCode_CanExecute(object sender, CanExecuteEventArgs e)
        {
            if ((Session.Project.ProjectFlags & Project.ProjectFlagsEnum.IsAtlasProject) != 0)
                e.CanExecute = false;
            else
                e.CanExecute = (SelectedItems.Count > 0);
        }

        public ObserverCommand CreateSmartCodeCommand
        {
            get { return (ObserverCommand)GetValue(CreateSmartCodeCommandProperty); }
            set { SetValue(CreateSmartCodeCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateSmartCodeCommandProperty = DependencyProperty.Register("CreateSmartCodeCommand",
            typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Builds a union query from the selection: for tags A and B the term is Union(Atomic(A),
        /// Atomic(B)), each atomic term using the elements operator, so the smart code covers
        /// quotations coded with either tag.
        /// </summary>
        private void CreateSmartCode_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;
            var tags = SelectedItems.Cast<Tag>().ToList();
            if (!tags.Any())
                return;
            Operator<Quotation> uOp = new UnionOperator<Quotation>();
            var aTerms = tags.Select(t => new AtomicTerm<Quotation>(new ElementsOperator<Quotation>(), t));
            TermComponent<Quotation> term = new Term<Quotation>(uOp, aTerms);
            var dialogClient = new CreateSmartCodeDialogClient(Session, term);
            // Use a dialog because we need a caption, and do not already have an editing context
            var tag = InteractionService.CreateSmartTag(dialogClient);
            // When the dialog returns a new tag, the project's tag frequency is marked modified
            // and the new tag becomes the selection; a null return means the dialog was cancelled
            // and nothing changes.
            if (tag != null)
            {
                ((ProjectSession)Session).Project.RecordTagFrequencyModification();
                SelectedItem = tag;
            }
        }

        /// <summary>
        /// Needs at least two selected items, since a union of one tag would only repeat it.
        /// </summary>
        private void CreateSmartCode_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems.Count > 1;
        }

        public ObserverCommand CreateSmartCodeSnapshotCommand
        {
            get { return (ObserverCommand)GetValue(CreateSmartCodeSnapshotCommandProperty); }
            set { SetValue(CreateSmartCodeSnapshotCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateSmartCodeSnapshotCommandProperty =
            DependencyProperty.Register("CreateSmartCodeSnapshotCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Freezes a smart tag's current results; only a single selected smart tag qualifies,
        /// matching the can-execute test below.
        /// </summary>
        private void CreateSmartCodeSnapshot_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            var selectedTag = SelectedItem as Tag;
            if (selectedTag == null || !selectedTag.IsSmart)
                return;

            InteractionService.UiService.ExecuteWork(
                false,
                UiStrings.TagsManagerViewModel__CreateSmartCodeSnapshot_Execute.UiString(),
                wu =>
                {
                    var action = new CreateSmartCodeSnapshotAction(Session, selectedTag);
                    action.Execute(wu);

                    return WorkUnit.WorkOutcome.NotSpecific;
                });
        }

        private void CreateSmartCodeSnapshot_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (SelectedItems.Count == 1) && (SelectedItem is Tag) && (SelectedItem as Tag).IsSmart;
        }

        /// <summary>
        /// Command bound to a Split Code command on the ribbon toolbar
        /// </summary>
        public ObserverCommand SplitCodeCommand
        {
            get { return (ObserverCommand)GetValue(SplitCodeCommandProperty); }
            set { SetValue(SplitCodeCommandProperty, value); }
        }

        public static readonly DependencyProperty SplitCodeCommandProperty = DependencyProperty.Register("SplitCodeCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Guard chain: valid session, exactly one selected item, a Tag, and not smart; the split
        /// dialog then returns a configuration or null on cancel.
        /// </summary>
        private void SplitCode_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            if (SingleSelectedItem == null)
                return;

            var tag = SingleSelectedItem as Tag;
            if (tag == null)
                return;

            if (tag.IsSmart)
                return;

            var configuration = InteractionService.OpenSplitCodeControl(tag);
            if (configuration == null)
                return;

            SplitCode(configuration, tag);
        }

        /// <summary>
        /// Runs the split as one work unit, then offers two clean-ups in separate work calls, each
        /// after its own yes/no question: deleting the original tag when it no longer codes any
        /// quotation, and deleting quotations of the configuration that no tag codes any more.
        /// </summary>
        private void SplitCode(SplitTagConfiguration configuration, Tag tag)
        {
            var action = new SplitCodeAction(Session, configuration);

            InteractionService.UiService.ExecuteWork(
                false,
                "Split Code", "Split Code", "Code Split",
                workUnit =>
                {
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.NotSpecific;
                });

            List<Quotation> orphanQuotations;
            // The original-tag question is only asked when the delete action validates; if
            // validation fails the tag is kept silently.
            if (DoesNotCode(tag))
            {
                var deleteAction = new DeleteTagsAction(Session, new List<Tag> { tag }, false);
                if (deleteAction.IsValid())
                {
                    var res = InteractionService.UiService.Ask("The original code is no longer assigned to any quotation", "Delete original code");
                    if (res == MessageResult.Yes)
                        InteractionService.UiService.ExecuteWork(false, "Delete Code", "Delete Code", "Code Deleted",
                                                                  workUnit =>
                                                                  {
                                                                      deleteAction.Execute(workUnit);
                                                                      return WorkUnit.WorkOutcome.NotSpecific;
                                                                  });
                }
            }

            // Computed after the optional tag deletion, so the check sees the links as they stand
            // at that point.
            orphanQuotations = GerOrphanQuotations(configuration);
            if (orphanQuotations.Any())
            {
                UiString uiString = UiString.Empty;
                // One orphan names the quotation in the question; more than one states only the
                // count, for example "Delete 3 quotations ...".
                if (orphanQuotations.Count == 1)
                    uiString = string.Format("Delete quotation {0} which has no remaining codings", orphanQuotations[0].FullDisplayName);
                else
                    uiString = string.Format("Delete {0} quotations which have no remaining codings", orphanQuotations.Count);

                var result = InteractionService.UiService.Ask(uiString, "Delete orphaned quotations");
                if (result == MessageResult.Yes)
                {
                    var deleteAction = new DeleteQuotationsAction(Session, orphanQuotations);
                    InteractionService.UiService.ExecuteWork(false, "Delete Quotations", "Delete Quotations", "Quotations Deleted",
                                                              workUnit =>
                                                              {
                                                                  deleteAction.Execute(workUnit);
                                                                  return WorkUnit.WorkOutcome.NotSpecific;
                                                              });
                }
            }

        }

        /// <summary>
        /// True when the tag has no outgoing link with a non-null target of quotation type, such as
        /// a tag whose quotations all moved to the new codes during the split.
        /// </summary>
        private bool DoesNotCode(Tag tag)
        {
            List<Link> links;

            links = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation).ToList();
            return links.Count == 0;
        }

        /// <summary>
        /// Returns quotations of the split configuration that have no incoming code link; an
        /// empty list means nothing to offer for deletion.
        /// </summary>
        private List<Quotation> GerOrphanQuotations(SplitTagConfiguration configuration)
        {
            var orphanList = new List<Quotation>();

            List<Link> links;
            foreach (var quot in configuration.Quotations)
            {
                // A quotation counts as orphaned when no code links to it; links from other types
                // are ignored by this test.
                links = quot.IncomingLinks.Where(l => l.Source != null && l.SourceType == EntityType.Tag).ToList();

                if (!links.Any())
                    orphanList.Add(quot);
            }

            return orphanList;
        }

        /// <summary>
        /// A single selection that is not a Tag also enables this command, because IsSmartCode
        /// returns false for null; SplitCode_Execute then stops at its own Tag check.
        /// </summary>
        private void SplitCode_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (SingleSelectedItem != null) && (!IsSmartCode(SingleSelectedItem as Tag));
        }

        private bool IsSmartCode(Tag tag)
        {
            if (tag == null)
                return false;

            return tag.IsSmart;
        }


        /// <summary>
        /// Command bound to a Merge Codes command on the ribbon toolbar
        /// </summary>
        public ObserverCommand MergeCodesCommand
        {
            get { return (ObserverCommand)GetValue(MergeCodesCommandProperty); }
            set { SetValue(MergeCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty MergeCodesCommandProperty = DependencyProperty.Register("MergeCodesCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Sorts the normal (non-smart) selected tags by name for the target prompt, then removes
        /// the chosen target so the remaining tags are merged into it; with A, B, C selected and B
        /// chosen, A and C are merged into B.
        /// </summary>
        private void MergeCodes_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            var normalTags = SelectedNormalTags();
            var tags = normalTags.OrderBy(t => t.Name).ToList();

            MergeParameters parameters = InteractionService.PromtMergeTarget(tags);
            if (parameters == null)
                return;

            // If the target was the only tag left in the list, there is nothing to merge and the
            // command ends.
            tags.Remove(parameters.SelectedTag);
            if (!tags.Any())
                return;

            var action = new MergeCodesAction(Session, parameters, tags);

            // Validation failures are shown as an information dialog via ShowValidationErrors
            // rather than running a partial merge.
            if (!action.IsValid())
            {
                ShowValidationErrors(action.GetValidationResults());
            }
            else
                InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__MergeCodes_Execute.UiString(), workUnit =>
                                                                                {
                                                                                    action.Execute(workUnit);
                                                                                    return WorkUnit.WorkOutcome.NotSpecific;
                                                                                });
        }

        /// <summary>
        /// Command bound to a Merge Codings command on the ribbon toolbar
        /// </summary>
        public ObserverCommand MergeCodingsCommand
        {
            get { return (ObserverCommand)GetValue(MergeCodingsCommandProperty); }
            set { SetValue(MergeCodingsCommandProperty, value); }
        }

        public static readonly DependencyProperty MergeCodingsCommandProperty = DependencyProperty.Register("MergeCodingsCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void MergeCodings_CanEcecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = HasDuplicateCodings();
        }

        /// <summary>
        /// Acts on the whole project, not on the selection; the action object is created before the
        /// work unit and run inside it.
        /// </summary>
        private void MergeCodings_Execute(object sender, ExecuteEventArgs e)
        {
            var action = new MergeCodingsAction(Session);
            InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle.UiString(), workUnit =>
                                                                            {
                                                                                action.Execute(workUnit);
                                                                                return WorkUnit.WorkOutcome.NotSpecific;
                                                                            });
        }

        /// <summary>
        /// Scans every tag's quotation links and reports true on the first tag linked to the same
        /// quotation more than once; links to quotation ids 5, 7 and 5 group into id 5 with count
        /// 2, so the result is true. It runs in full on each can-execute evaluation.
        /// </summary>
        private bool HasDuplicateCodings()
        {
            if (!IsSessionValid())
                return false;

            foreach (var tag in Session.Project.Tags)
            {
                var codings = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation);

                var tagQuots = codings.Select(l => l.Target as Quotation);
                tagQuots = tagQuots.Where(q => q != null);

                var hasDups = tagQuots.GroupBy(q => q.Id).Any(g => g.Count() > 1);
                if (hasDups)
                    return true;
            }

            return false;
        }

        public PropertyObserverCommand AnalyzeRedundantCodingsCommand { get; private set; }

        private void AnalyzeRedundantCodingsCommand_CanExecute(object sender, CanExecuteEventArgs e)
        {
            // A null session or project makes the whole chain null, which ?? turns into false, so
            // the command is then enabled; it is disabled only when the project has the
            // IsAtlasProject flag set.
            e.CanExecute = !(Session?.Project?.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.IsAtlasProject) ?? false);
        }

        private void AnalyzeRedundantCodingsCommand_Execute(object sender, ExecuteEventArgs e)
        {
            InteractionService.OpenRedundantCodingsAnalyzer();
        }

        /// <summary>
        /// One result yields a message naming the super-code and the code; several results list
        /// each distinct super-code and code name once, one per line. A single result of another
        /// type leaves the text as UiString.Null.
        /// </summary>
        private void ShowValidationErrors(IEnumerable<ValidationResult> results)
        {
            UiString text = UiString.Null;

            if (results.Count() == 1)
            {
                var result = results.First() as TagUsedInQueryError;
                if (result != null)
                {
                    text = UiStrings.TagsManagerViewModel__ShowValidationErrors__term.UiString();
                    text = string.Format(text, result.SuperCodeName, result.CodeName);
                }
            }
            else
            {
                var supers = new List<string>();
                var subs = new List<string>();

                foreach (var result in results)
                {
                    var r = result as TagUsedInQueryError;
                    if (r != null)
                    {
                        // List.Contains keeps the first occurrence, so names keep the order in
                        // which results first mention them.
                        if (!supers.Contains(r.SuperCodeName))
                            supers.Add(r.SuperCodeName);

                        if (!subs.Contains(r.CodeName))
                            subs.Add(r.CodeName);
                    }
                }

                string superCodeList = string.Join(Environment.NewLine, supers);
                string codeList = string.Join(Environment.NewLine, subs);
                text = UiStrings.TagsManagerViewModel__ShowValidationErrors__term2.UiString();
                text = string.Format(text, superCodeList, codeList);
            }

            InteractionService.UiService.Inform(text, UiStrings.TagsManagerViewModel__ShowValidationErrors.UiString());
        }

        /// <summary>
        /// Any smart tag in the selection blocks merging; otherwise at least two normal tags are
        /// required.
        /// </summary>
        private void MergeCodes_CanExecute(object sender, CanExecuteEventArgs e)
        {
            if (SelectedSmartTags().Count() > 0)
                e.CanExecute = false;
            else
                e.CanExecute = (SelectedNormalTags().Count() > 1);
        }

        private IEnumerable<Tag> SelectedNormalTags()
        {
            return SelectedItems.Select(e => e as Tag).Where(t => (t != null && !t.IsSmart));
        }

        private IEnumerable<Tag> SelectedSmartTags()
        {
            return SelectedItems.Select(e => e as Tag).Where(t => (t != null && t.IsSmart));
        }

        /// <summary>
        /// Command bound to the open code tree action
        /// </summary>
        public ObserverCommand CodeTreeCommand
        {
            get { return (ObserverCommand)GetValue(CodeTreeCommandProperty); }
            set { SetValue(CodeTreeCommandProperty, value); }
        }

        public static readonly DependencyProperty CodeTreeCommandProperty = DependencyProperty.Register("CodeTreeCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void CodeTreeCommand_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (SelectedItems.Count > 0);
        }

        /// <summary>
        /// Non-Tag entities in the selection are skipped; the code tree opens for the remaining
        /// tags with a fixed caption.
        /// </summary>
        private void CodeTreeCommand_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            var codes = new List<Tag>();

            foreach (Entity entity in SelectedItems)
            {
                var tag = (entity as Tag);
                if (tag != null)
                    codes.Add(tag);
            }

            Browsers.OpenCodeTreeService.Execute(Session, new Browsers.OpenCodeTreeService.Parameters()
            {
                Codes = codes,
                Caption = UiStrings.TagsManagerViewModel__CodeTreeCommand_Execute__Caption.UiString()
            });
        }

        public bool IsInDevMode
        {
            get
            {
                return Developer.ShowDeveloperTools;
            }
        }

        /// <summary>
        /// Command bound to a Delete Code command on the ribbon toolbar
        /// </summary>
        public ObserverCommand DeleteCodesCommand
        {
            get { return (ObserverCommand)GetValue(DeleteCodesCommandProperty); }
            set { SetValue(DeleteCodesCommandProperty, value); }
        }

        public static readonly DependencyProperty DeleteCodesCommandProperty = DependencyProperty.Register("DeleteCodesCommand", typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// With an invalid session this returns without setting CanExecute. An empty selection
        /// disables the command and clears the reason; otherwise the delete action is validated
        /// once and its errors, joined one per line, become the disabled reason shown to the user.
        /// </summary>
        private void DeleteCodesCommand_CanExecute(object sender, CanExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            if (SelectedItems == null || SelectedItems.Count == 0)
            {
                e.CanExecute = false;
                DeleteItemsDisabledReason = null;
            }
            else
            {
                var action = new DeleteTagsAction(Session, SelectedItems.Select(i => i as Tag), false);
                var errors = action.GetValidationErrors();

                if (errors.Any())
                {
                    e.CanExecute = false;

                    var sb = new System.Text.StringBuilder();
                    foreach (var error in errors)
                    {
                        // A line break goes only between errors, so two errors "x" and "y" give
                        // "x", a line break, "y", with no leading or trailing break.
                        if (sb.Length != 0)
                            sb.AppendLine();

                        sb.Append(error.DefaultErrorText);
                    }

                    DeleteItemsDisabledReason = sb.ToString();
                }
                else
                {
                    e.CanExecute = true;
                    DeleteItemsDisabledReason = null;
                }
            }
        }

        /// <summary>
        /// Works out which quotations would be left without codes, asks the user only when there
        /// are any, and passes the answer to the delete action.
        /// </summary>
        private void DeleteCodesCommand_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            if (SelectedItems == null || SelectedItems.Count() == 0)
                return;

            var tags = SelectedItems.OfType<Tag>();
            if (tags.Count() == 0)
                return;

            var helper = new DeleteTagHelper(tags, Session, InteractionService.UiService);

            helper.DeterminOrpanedQuotations();

            bool deleteOrphaned = false;
            if (helper.OrphanedQuotations.Count() > 0)
                deleteOrphaned = helper.AskUser();

            var action = new DeleteTagsAction(Session, SelectedItems.Select(i => i as Tag), deleteOrphaned);

            // More than one selected item selects the plural undo title, one item the singular.
            var many = SelectedItems.Count() > 1;

            var undoTitle = many ? UiStrings.TagsManagerViewModel__DeleteCodesCommand_Execute.UiString() : UiStrings.TagsManagerViewModel__DeleteCodesCommand_Execute2.UiString();

            InteractionService.UiService.ExecuteWork(false,
                undoTitle,
                workUnit =>
                {
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.NotSpecific;
                });

            // check for non deleted codes
            if (action.NotDeleted.Count == 0)
                return;

            // Tags the action could not delete are reported to the user afterwards; when every tag
            // was deleted the method returned just above.
            InteractionService.ReportEntityGroupNotDeletedCodes(action.NotDeleted);
        }

        /// <summary>
        /// Creates the concrete text search configuration
        /// </summary>
        public override void CreateTextSearchConfiguration()
        {
            // Searches tag entities only, without their content.
            TextSearchConfiguration = new TextSearchConfiguration();
            TextSearchConfiguration.Tags = true;
            TextSearchConfiguration.SearchContent = false;
            TextSearchConfiguration.Classification = EntityTypeClassification.Tag;
        }

        public PropertyObserverCommand WordCountCommand
        {
            get { return (PropertyObserverCommand)GetValue(WordCountCommandProperty); }
            set { SetValue(WordCountCommandProperty, value); }
        }

        public static readonly DependencyProperty WordCountCommandProperty = DependencyProperty.Register("WordCountCommand", typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void WordCountCommand_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = CodesReferToTextContent();
        }

        /// <summary>
        /// Source of the word cloud: the selected tags when there is a selection; otherwise the
        /// selected tag groups; otherwise every tag in the list view, which is what GetTags returns
        /// without a selection.
        /// </summary>
        private void WordCountCommand_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            if (HasSelection())
            {
                InteractionService.OpenWordCloud(GetTags());
            }
            else if (HasGroupSelection())
            {
                var selectedGroups = SelectedGroups.OfType<TagGroup>();
                InteractionService.OpenWordCloud(selectedGroups);
            }
            else
            {
                InteractionService.OpenWordCloud(GetTags());
            }
        }

        /// <summary>
        /// Determines whether at least one calling quotation is attached to a source with textual content.
        /// </summary>
        private bool CodesReferToTextContent()
        {
            if (!IsSessionValid())
                return false;

            var tagWordCountAction = new TagWordCountAction(GetTags(), Session, new WordCruncher.WordCloudSettings(Session.ApplicationSession).AsWordCountSettings());

            return tagWordCountAction.IsValid();
        }

        /// <summary>
        /// Returns the selection cast to Tag, or an empty sequence when nothing is selected.
        /// </summary>
        private IEnumerable<Tag> GetSelectedTags()
        {
            if (HasSelection())
                return SelectedItems.Cast<Tag>();

            return Enumerable.Empty<Tag>();
        }

        /// <summary>
        /// With a selection, returns the selected tags minus nulls; without one, returns every item
        /// in the list's view, so filters on the view narrow the result.
        /// </summary>
        private IEnumerable<Tag> GetTags()
        {
            if (HasSelection())
                return SelectedItems.Cast<Tag>().Where(t => t != null);

            return Items.View.Cast<Tag>();
        }

        public PropertyObserverCommand WordListCommand
        {
            get { return (PropertyObserverCommand)GetValue(WordListCommandProperty); }
            set { SetValue(WordListCommandProperty, value); }
        }

        public static readonly DependencyProperty WordListCommandProperty = DependencyProperty.Register("WordListCommand", typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void WordListCommand_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = CodesReferToTextContent();
        }

        /// <summary>
        /// Same three-way choice of source as WordCountCommand_Execute, opening the word list
        /// instead of the word cloud.
        /// </summary>
        private void WordListCommand_Execute(object sender, ExecuteEventArgs e)
        {
            if (!IsSessionValid())
                return;

            if (HasSelection())
            {
                InteractionService.OpenWordList(GetTags());
            }
            else if (HasGroupSelection())
            {
                var selectedGroups = SelectedGroups.OfType<TagGroup>();
                InteractionService.OpenWordList(selectedGroups);
            }
            else
            {
                InteractionService.OpenWordList(GetTags());
            }
        }

        public GenericCommand ChangeColorCommand { get; private set; }

        /// <summary>
        /// Does nothing when no colour is chosen or every selected tag already has that colour
        /// definition, so an unchanged colour creates no undo entry.
        /// </summary>
        private void ChangeColor_Execute()
        {
            if (SelectedColor == null)
                return;

            var colorDefinition = SelectedColor;
            if (SelectedTags.All(tag => ((Entity)tag).ColorDefinition == colorDefinition))
                return;

            ChangeTagColor(SelectedTags, colorDefinition);
        }

        /// <summary>
        /// Empty body: selection changes trigger no extra work here, and the commands tied to
        /// SelectedItems by their observer expressions in CreateCommands refresh through those
        /// instead.
        /// </summary>
        protected override void OnSelectedItemsChanged(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
        {
        }

        /// <summary>
        /// Lazy view of the selection; every enumeration re-reads the current SelectedItems and
        /// casts each entry to Tag.
        /// </summary>
        private IEnumerable<Tag> SelectedTags => SelectedItems.Cast<Tag>();

        public ObserverCommand RemoveColorCommand
        {
            get { return (PropertyObserverCommand)GetValue(RemoveColorCommandProperty); }
            set { SetValue(RemoveColorCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveColorCommandProperty = DependencyProperty.Register("RemoveColorCommand", typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

        private void RemoveColor_CanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems.Any();
        }

        /// <summary>
        /// Removes the colour by passing a null colour definition to the same change-colour action.
        /// </summary>
        private void RemoveColor_Executed(object sender, ExecuteEventArgs e)
        {
            var tags = SelectedItems.Cast<Tag>();
            if (tags != null)
                RemoveTagColor(tags);
        }

        public ColorDefinition SelectedColor
        {
            get { return (ColorDefinition)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        /// <summary>
        /// The change callback applies the newly chosen colour to the current selection.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(ColorDefinition), typeof(TagsManagerViewModel), new PropertyMetadata(null, TagColorDefinitionChanged));

        private static void TagColorDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TagsManagerViewModel)d).TagColorDefinitionChanged();
        }

        /// <summary>
        /// Queued through the dispatcher instead of run inside the property-changed callback;
        /// SelectedColor is read when the queued call runs, so it sees the latest value.
        /// </summary>
        private void TagColorDefinitionChanged()
        {
            var tags = SelectedItems.Cast<Tag>();
            if (tags != null)
                Dispatcher
                    .InvokeAsync(() => ChangeTagColor(tags, SelectedColor));
        }

        /// <summary>
        /// Validates the colour change before running it, so an invalid change returns silently
        /// without a work unit or undo entry.
        /// </summary>
        private void ChangeTagColor(IEnumerable<Tag> tags, ColorDefinition colorDefinition)
        {
            if (!IsSessionValid())
                return;

            var action = new ChangeTagsColorAction(Session, colorDefinition, tags);
            if (!action.IsValid())
                return;

            InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__ChangeTagColor.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.NotSpecific;
                });
        }

        private void RemoveTagColor(IEnumerable<Tag> tags)
        {
            if (!IsSessionValid())
                return;

            var action = new ChangeTagsColorAction(Session, null, tags);
            if (!action.IsValid())
                return;

            InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__RemoveTagColor.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.NotSpecific;
                });
        }

        /// <summary>
        /// Opens the tag groups manager, passing null for its second argument.
        /// </summary>
        protected override void OpenManager_Execute()
        {
            if (!IsSessionValid())
                return;

            ManagerHelper.OpenTagGroupsManager(Session, null);
        }

        protected override bool IsGroup(Group value)
        {
            if (value == null)
                return false;

            return value is TagGroup;
        }

        /// <summary>
        /// Renaming a group needs exactly one selected group that is a TagGroup; otherwise the base
        /// receives null.
        /// </summary>
        protected override RenameDialogClient GetRenameGroupDialogClient()
        {
            if (!IsSessionValid())
                return null;

            if (SelectedGroupsCount != 1)
                return null;

            var selectedGroup = SelectedGroup as TagGroup;
            if (selectedGroup == null)
                return null;

            return new RenameTagGroupDialogClient(Session, selectedGroup);
        }

        /// <summary>
        /// All selected tag groups are deleted in one action, with a single fixed set of texts
        /// regardless of count.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteGroupItemsExecuteWorkInfo()
        {
            if (!IsSessionValid())
                return null;

            var groups = SelectedGroups.OfType<TagGroup>().ToArray();

            if (groups.Length == 0)
                return null;

            var action = new DeleteTagGroupsAction(Session, groups);
            var undoText = UiStrings.TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption.UiString();
            var success = UiStrings.TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        /// <summary>
        /// Removes the selected tags from the single SelectedGroup; returns null when there is no
        /// such group or no selected tag, and picks singular or plural texts by the number of tags.
        /// </summary>
        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            if (!IsSessionValid())
                return null;

            var selectedGroup = SelectedGroup as TagGroup;
            if (selectedGroup == null)
                return null;

            var items = SelectedItems.OfType<Tag>().ToArray();

            if (items.Length == 0)
                return null;

            var action = new RemoveTagsFromTagGroupAction(Session, selectedGroup);
            action.Items = items;

            var undoText = action.Items.Count == 1 ? UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
            var caption = action.Items.Count == 1 ? UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
            var success = action.Items.Count == 1 ? UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        /// <summary>
        /// Hands the old and new group selections to SetGroupChangedEvents.
        /// </summary>
        protected override void OnSelectedGroupsChanged(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
        {
            SetGroupChangedEvents(oldValue, newValue);
        }

        protected override bool CanCreateGroupFromSelected
        {
            get
            {
                return true;
            }
        }

        protected override bool CanCreateSmartGroupFromSelectedGroups
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The smart group is built from the selected tag groups combined with the operator the
        /// caller passes; null is returned for an invalid session.
        /// </summary>
        protected override CreateGroupDialogClient GetCreateSmartGroupFromSelectedGroupsDialogClient(DefaultQueryOperator defaultOperator)
        {
            if (IsSessionValid())
                return new CreateSmartTagGroupDialogClient(Session, SelectedGroups.OfType<TagGroup>().ToArray(), defaultOperator);

            return null;
        }

        /// <summary>
        /// Removes selected tags from every selected non-smart group in one undoable work call.
        /// Only explicit members are removed: with G1 holding A and B, G2 holding C, and A and C
        /// selected, G1 loses A and G2 loses C. A group holding none of the selected tags gets no
        /// entry, and with no entries the work unit still runs but changes nothing.
        /// </summary>
        protected override void RemoveFromGroup_Execute()
        {
            var selectedGroups = SelectedGroups.OfType<TagGroup>().Where(g => !g.IsSmart).ToList();
            var selectedItems = SelectedItems.OfType<Tag>().ToList();

            var mapping = new Dictionary<TagGroup, Tag[]>();

            if (selectedGroups.Any() && selectedItems.Any())
            {
                foreach (var group in selectedGroups)
                {
                    var itemsToRemove = group.ExplicitEntries.Intersect(selectedItems).ToArray();
                    if (itemsToRemove.Length > 0)
                        mapping[group] = itemsToRemove;
                }

                var undoTitle = selectedGroups.Count == 1 ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
                var caption = selectedGroups.Count == 1 ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
                var success = selectedGroups.Count == 1 ? UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

                InteractionService.UiService.ExecuteWork(false, undoTitle, caption, success, wu =>
                {
                    foreach (var map in mapping)
                    {
                        var action = new RemoveTagsFromTagGroupAction(Session, map.Key);
                        action.Items = map.Value;
                        action.Execute(wu);
                    }

                    return WorkUnit.WorkOutcome.NotSpecific;
                });
            }
        }

        /// <summary>
        /// Returns the author of the first tag that has one, falling back to the session's current
        /// user when none has.
        /// </summary>
        private User GetAuthor(List<Tag> tags)
        {
            foreach (var tag in tags)
            {
                if (tag.Author != null)
                {
                    return tag.Author;
                }
            }
            return ((ProjectSession)Session).CurrentUser;
        }

        /// <summary>
        /// Title for the search hit list: null input and an empty sequence each get their own fixed
        /// title, one entity its name in the template, and several entities their joined names,
        /// with 120 passed to ConcatenateEntityNames.
        /// </summary>
        protected override UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            if (entities == null)
                return UiStrings.TagsManagerViewModel__CreateHitListTitle.UiString();

            var entity = entities.FirstOrDefault();
            if (entity == null)
                return UiStrings.ManagerViewModel__TextSearch_Execute__parameters_Caption.UiString();

            if (entities.Count() == 1)
                return string.Format(UiStrings.TagsManagerViewModel__CreateHitListTitle2.UiString(), entity.Name);

            return string.Format(UiStrings.TagsManagerViewModel__CreateHitListTitle3.UiString(), ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120));
        }

        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new EntityNameCriterion(UiStrings.TagsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
        }

        protected override UiString SingleGroupFilterHeading
        {
            get
            {
                return UiStrings.TagsManagerViewModel__get_SingleGroupFilterHeading.UiString();
            }
        }

        protected override UiString MultipleGroupsUnionFilterHeading
        {
            get
            {
                return UiStrings.TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString();
            }
        }

        protected override UiString MultipleGroupsIntersectionFilterHeading
        {
            get
            {
                return UiStrings.TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString();
            }
        }

        /// <summary>
        /// Four quick filters get tag-specific captions; any other filter type falls through to the
        /// base. OnlyMine compares against Session?.CurrentUser, which is null when there is no
        /// session.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityCreatedOrModifiedTodayCriterion(UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityCreatedOrModifiedThisWeekCriterion(UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
                case ManagerFilterType.OnlyMine:
                    return new IsEntityCreatedOrModifiedByUserCriterion(UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityCommentedCriterion(UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), UiStrings.TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
                default:
                    return base.GetCriterionForManagerFilter(filterType);
            }
        }

        /// <summary>
        /// The item filter also takes the project's global tag filter criteria, so the list
        /// reflects a global filter set on the project.
        /// </summary>
        protected override void AddItemsGlobalFilters()
        {
            ItemsAdvancedFilter.AddGlobalFilterCriteria(((ProjectSession)Session).Project.TagFilter);
        }

        protected override FilterCriterionViewModel CreateSearchForGroupsCriterion()
        {
            return new EntityNameCriterion(UiStrings.TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion.UiString());
        }
    }
}
