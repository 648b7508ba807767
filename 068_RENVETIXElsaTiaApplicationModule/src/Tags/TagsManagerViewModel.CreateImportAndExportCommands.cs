/*
 * Wires the tags manager's commands for creating codes and folders, importing and exporting
 * codebooks and Excel code lists, duplicating codes, building smart codes and exporting code
 * clouds and treemaps. Each command is stored through GetValue/SetValue, and its execute handler
 * checks the session, asks the user for input through InteractionService, then runs the work
 * through the UI service's work runners. When results come back, ShowEntities or SelectedItem
 * brings them into view. The import path records the chosen file in CodeImportFileNme so the
 * in-work catch and the ImportCode_Error callback report the same file, and the treemap export
 * only hands its path on through ExportFilePath.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI;
using System.Linq;
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using System.Collections.Generic;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using ATProjectFlags = RENVETIX.ElsaTia.Model.CoreModel.Project.ProjectFlagsEnum;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel>
    {
        /// <summary>
        /// Makes one cloud item per tag from the view model factory, computes the layout, asks for
        /// a target image file, then writes the image inside a transactionless work unit.
        /// </summary>
        private void ExportCloud(List<Tag> tags)
        {
            List<TagCloudItem> items = new List<TagCloudItem>();
            // The list is created before this check, so with no factory the method returns without
            // prompting or exporting anything.
            if (TagModelViewModelFactory == null)
                return;

            foreach (Tag tag in tags)
            {
                var tagViewModel = TagModelViewModelFactory.GetViewModel(tag);
                // Each item carries the tag's view model together with its name and grounding
                // value.
                var item = new TagCloudItem(tagViewModel, tagViewModel.Tag.Name, tagViewModel.Tag.Grounding);
                items.Add(item);
            }

            var export = new TagCloudExport(items);
            // The layout is computed before the file prompt, so cancelling the prompt discards
            // this work.
            export.ComputeLayout();

            // The suggested file name is built by formatting the project name into the localized
            // "Code Cloud – {0}" string.
            string exportFile =
                InteractionService.QueryImageExportFile(string.Format(UiStrings.TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵, Session.Project.Name));
            if (string.IsNullOrEmpty(exportFile))
            {
                return;
            }

            IBasicUiService uiService = InteractionService.UiService;
            uiService.ExecuteWorkTransactionless(false, UiStrings.Global__Codes_Export.UiString(), UiStrings.Global__Codes_Export_Completed.UiString(),
                UiStrings.Global__Codes_Export_Cancelled.UiString(), UiStrings.Global__Codes_Export_Failed.UiString(),
                delegate (AsyncWorkUnit workUnit)
                {
                    // Dispatcher.Invoke is synchronous, so the work delegate blocks until Export
                    // has run on the dispatcher thread, and any exception it throws reaches the
                    // work unit.
                    Dispatcher.Invoke(delegate
                    {
                        export.Export(exportFile, uiService);
                    });

                    return WorkUnit.WorkOutcome.Success;
                });
        }

        /// <summary>
        /// Unlike ExportCloud, no image is written here; the method only tracks telemetry, asks for
        /// a file and assigns the chosen path to ExportFilePath.
        /// </summary>
        private void ExportTreemap()
        {
            ITelemetry.TrackEvent("Feature.Export.Image.CodeTreeMap");

            string exportFile =
                InteractionService.QueryImageExportFile(string.Format(UiStrings.TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵, Session.Project.Name));

            if (string.IsNullOrEmpty(exportFile))
            {
                return;
            }

            // Resetting to empty first means a repeated export to the same path still moves the
            // property from empty to that path.
            ExportFilePath = string.Empty;

            InteractionService.UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Codes_Export.UiString(), UiStrings.Global__Codes_Export_Completed.UiString(),
                UiStrings.Global__Codes_Export_Cancelled.UiString(), UiStrings.Global__Codes_Export_Failed.UiString(),
                delegate
                {
                    // InvokeAsync queues the assignment at Background priority, and the work
                    // delegate returns Success without waiting for it to run.
                    Dispatcher.InvokeAsync(delegate
                    {
                        ExportFilePath = exportFile;
                    }, DispatcherPriority.Background);

                    return WorkUnit.WorkOutcome.Success;
                });
        }

        /// <summary>
        /// Every command property in this part stores its value through GetValue/SetValue on the
        /// matching registered property, so it can be bound and replaced like any other.
        /// </summary>
        public GenericCommand CreateFreeCodesCommand
        {
            get => (GenericCommand)GetValue(CreateFreeCodesCommandProperty);
            set => SetValue(CreateFreeCodesCommandProperty, value);
        }

        /// <summary>
        /// The created names returned by CreateFreeCodes are discarded by the command.
        /// </summary>
        private void CreateFreeCodes_Execute()
        {
            CreateFreeCodes();
        }

        /// <summary>
        /// Returns the names of the codes created. The result is an empty array when the session is
        /// invalid or the user creates nothing.
        /// </summary>
        public string[] CreateFreeCodes()
        {
            IReadOnlyList<Tag> tags = new List<Tag>();
            if (IsSessionValid())
            {
                // The target folder comes from GetTargetFolder, given the project's root tag
                // folder.
                Folder? targetFolder = GetTargetFolder(Session.Project.TagFolder);

                // The callback puts the target folder on the creation action, so new codes land in
                // the folder that was resolved above.
                tags = ApplicationModules.Common.Tags.TagHelper.CreateCodes(Session, InteractionService.UiService, InteractionService.PromptEnterCodes,
                    delegate(CreateFreeCodesAction action)
                    {
                        action.Folder = targetFolder;
                    }, null);

                // Shows the new codes only when at least one was created.
                if (tags.Any())
                {
                    ShowEntities(tags);
                }
            }

            return tags.Select(t => t.Name).ToArray();
        }

        public GenericCommand CreateFolderCommand
        {
            get => (GenericCommand)GetValue(CreateFolderCommandProperty);
            set => SetValue(CreateFolderCommandProperty, value);
        }

        private void CreateFolder_Execute()
        {
            if (IsSessionValid())
            {
                Folder? targetFolder = GetTargetFolder(Session.Project.TagFolder);

                // The dialog client is set up for tag folders, with the resolved target folder
                // passed in.
                CreateFolderDialogClient client = new(Session, EntityType.Tag, targetFolder);

                InteractionService.CreateFolder(client);
            }
        }

        public ObserverCommand CreateCodeFolderWithSelectionCommand
        {
            get => (ObserverCommand)GetValue(CreateCodeFolderWithSelectionCommandProperty);
            set => SetValue(CreateCodeFolderWithSelectionCommandProperty, value);
        }

        private void CreateCodeFolderWithSelection_CanExecute(object? sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Selected folders alone also count toward this, since the check uses the raw
            // selection count.
            e.CanExecute = SelectedItems.Count > 0;
        }

        private void CreateCodeFolderWithSelection_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (!IsSessionValid())
            {
                return;
            }

            // Selected tags and selected folders are gathered into one list that is moved into the
            // new folder.
            List<Entity?> entitiesToAdd = new List<Entity?>();

            // OfType keeps only tag view models, and items whose Tag is null are dropped.
            entitiesToAdd.AddRange(SelectedItems.OfType<TagViewModel?>()
                .Select(vm => vm?.Tag).Where(tag => tag is not null));

            entitiesToAdd.AddRange(SelectedFolders.Select(f => f.Folder));

            // The list can still end up empty when the selection holds neither tags nor folders.
            if (entitiesToAdd.Count == 0)
            {
                return;
            }

            var client = new AddEntitiesToNewFolderDialogClient(Session, entitiesToAdd);
            // All three must hold: the UI service supports dialogs, the user confirms, and the
            // client validates. Otherwise nothing is changed.
            if (InteractionService.UiService is IUiService service
                && CreateDialog.Create(service, client) == true
                && client.IsValid)
            {
                client.Execute(service);
                // Only a folder the client reports after Execute is brought into view.
                if (client.Folder is not null)
                {
                    ShowEntities(new List<Entity>() { client.Folder });
                }
            }
        }

        public GenericCommand ImportCodesCommand
        {
            get => (GenericCommand)GetValue(ImportCodesCommandProperty);
            set => SetValue(ImportCodesCommandProperty, value);
        }

        private void ImportCodes_Execute()
        {
            ITelemetry.TrackEvent("Feature.Import.CodebookExcel");

            // Nothing happens if the user cancels the file query.
            ImportCodesParameter importCodesParameters = InteractionService.QueryForImportFile();
            if (!importCodesParameters.Success)
            {
                return;
            }

            // Stored before any work starts so both error paths name the same file.
            CodeImportFileNme = importCodesParameters.ImportFilePath;

            var action = new ImportCodesAction(Session, importCodesParameters);

            IBasicUiService uiService = InteractionService.UiService;
            Action<IWorker, Exception?>? worker;

            // Validation runs before any work starts. An invalid action shows the first validation
            // error, or a generic message when none is listed.
            if (action.IsValid())
            {
                // ImportCode_Error is handed to the work runner as its error callback.
                worker = ImportCode_Error;

                uiService.ExecuteWork(false, UiStrings.CodebookHelper__Codebook_Import.UiString(), UiStrings.CodebookHelper__Codebook_Import_Completed.UiString(),
                    UiStrings.CodebookHelper__Codebook_Import_Cancelled.UiString(), worker, workUnit =>
                    {
                        IWorkClient asyncClient = workUnit.AsyncClient!;
                        // The temporary library is disposed when the delegate leaves this block,
                        // whether Execute succeeds or throws.
                        using (var temporaryContentLibrary = new TemporaryContentLibrary())
                        {
                            action.Library = temporaryContentLibrary;
                            action.SetProgressIndicator(asyncClient);

                            try
                            {
                                action.Execute(workUnit);
                            }
                            catch (Exception exception)
                            {
                                UiString title = UiStrings.CodebookHelper__Codebook_Import_Failed.UiString();
                                // File-access problems are offered to HandleIOExceptions as a read
                                // of the import file. Only when it declines are they shown as the
                                // generic import error.
                                if (!uiService.HandleIOExceptions(exception, new ExceptionInformation
                                    {
                                        DesiredFileOrDirectoryName = CodeImportFileNme,
                                        IsForFile = true,
                                        DialogTitle = title,
                                        AccessType = AccessType.Reading
                                    }))
                                {
                                    uiService.Error(UiStrings.TEMP__An_error_occurred_while_importing_the_codebook.UiString(), title);
                                }
                            }
                        }

                        return WorkUnit.WorkOutcome.Success;
                    });
            }
            else
            {
                // Only the first of possibly several validation errors is shown.
                ValidationError? firstValidationError = action.GetValidationErrors()
                    .FirstOrDefault();

                if (firstValidationError == null)
                {
                    uiService.Error(UiStrings.Global__The_file_cannot_be_imported〳Period〵.UiString(),
                        UiStrings.CodebookHelper__Codebook_Import_Failed.UiString());
                }
                else
                {
                    uiService.Error(firstValidationError.DefaultErrorText,
                        UiStrings.CodebookHelper__Codebook_Import_Failed.UiString());
                }
            }
        }

        /// <summary>
        /// Gives the I/O handler the first chance at the exception, which may be null. If the
        /// handler declines, it shows a message naming the import file.
        /// </summary>
        private void ImportCode_Error(IWorker worker, Exception? exception)
        {
            UiString title = UiStrings.Global__Codebook_Import_failed.UiString();
            if (!InteractionService.UiService.HandleIOExceptions(exception, new ExceptionInformation
                    { DesiredFileOrDirectoryName = CodeImportFileNme, IsForFile = true, DialogTitle = title, AccessType = AccessType.Reading }))
            {
                UiString errorMessage =
                    UiStrings.TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if.UiString();

                // The import file path fills the {0} placeholder of the localized message.
                errorMessage = string.Format(errorMessage, CodeImportFileNme).UiString();
                InteractionService.UiService.Error(errorMessage,
                    title);
            }
        }

        public ObserverCommand ExportCodesCommand
        {
            get => (ObserverCommand)GetValue(ExportCodesCommandProperty);
            set => SetValue(ExportCodesCommandProperty, value);
        }

        private void ExportCodes_CanExecute(object? sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled whenever the project has any tags, whatever is selected. Execute then checks
            // GetTags separately.
            e.CanExecute = Session.Project.Tags.Any();
        }

        private void ExportCodes_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            ITelemetry.TrackEvent("Feature.Export.CodebookExcel");

            // Checked before the file prompt so the user is not asked for a file when there is
            // nothing to export.
            if (!GetTags().Any())
            {
                return;
            }

            ExportCodesParameter exportCodesParameters = InteractionService.QueryForExportFile();
            if (exportCodesParameters.Success == false)
            {
                return;
            }

            CodeExportFileNme = exportCodesParameters.ExportFilePath;

            var selectedTags = GetTags().ToList();

            // Tags in any folder other than the project's root tag folder only trigger a warning.
            // The export continues and writes them without their folders.
            if (selectedTags.Any(t => t.Folder is not null && t.Folder != Session.Project.TagFolder))
            {
                InteractionService.UiService.Warn(UiStrings.Global__Codebook_export_in_Excel_format_does_not_support_folders〳Period〵.UiString(),
                    UiStrings.Global__Project_contains_folders.UiString());
            }

            exportCodesParameters.Tags = selectedTags;

            // Assigned only inside the work delegate.
            RENVETIXExcelWriterResult exportResult = null!;

            InteractionService.UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Codebook_Export.UiString(), UiStrings.CodebookHelper__Codebook_Export_Completed.UiString(),
                UiStrings.CodebookHelper__Codebook_Export_Cancelled.UiString(), UiStrings.CodebookHelper__Codebook_Export_Failed.UiString(),
                delegate (AsyncWorkUnit workUnit)
                {
                    var exportCodesAction = new ExportCodesAction(Session, exportCodesParameters);
                    exportResult = exportCodesAction.Execute(workUnit);

                    return WorkUnit.WorkOutcome.Success;
                });

            // No result means the work unit failed or was cancelled; that has already been reported.
            if (exportResult is null)
            {
                return;
            }

            // Errors recorded in the result are reported through ExcelHelper. Excel is opened only
            // for an error-free export when the user asked for it.
            if (exportResult.HasError)
            {
                ExcelHelper.ReportExportError(exportResult, (IUiService)InteractionService.UiService);
            }
            else if (exportCodesParameters.OpenInExcel)
            {
                ExcelHelper.OpenExcel(exportCodesParameters.ExportFilePath!, Session);
            }
        }

        public GenericCommand ImportCodebookCommand
        {
            get => (GenericCommand)GetValue(ImportCodebookCommandProperty);
            set => SetValue(ImportCodebookCommandProperty, value);
        }

        private void ImportCodebook_Execute()
        {
            InteractionService.ImportCodebook();
        }

        public ObserverCommand ExportCodebookCommand
        {
            get => (ObserverCommand)GetValue(ExportCodebookCommandProperty);
            set => SetValue(ExportCodebookCommandProperty, value);
        }

        private void ExportCodebook_CanExecute(object? sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Uses the same rule as ExportCodes_CanExecute: any tag in the project enables it.
            e.CanExecute = Session.Project.Tags.Any();
        }

        private void ExportCodebook_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            // The tags from GetTags are handed straight to the codebook export without checking
            // the session here.
            InteractionService.ExportCodebook(GetTags());
        }

        public ObserverCommand DuplicateCodeCommand
        {
            get => (ObserverCommand)GetValue(DuplicateCodeCommandProperty);
            set => SetValue(DuplicateCodeCommandProperty, value);
        }

        private void DuplicateCode_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (!IsSessionValid())
            {
                return;
            }

            // The selection is copied before the work runs.
            List<Tag> selecedTags = SelectedTags.ToList();

            InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Duplicate_Codes.UiString(), workUnit =>
            {
                var action = new DuplicateCodesAction(Session, selecedTags);
                // The delegate replaces selecedTags with the list returned by the action, and that
                // reassigned list is what ShowEntities receives.
                selecedTags = action.Execute(workUnit);

                return WorkUnit.WorkOutcome.Success;
            });
            ShowEntities(selecedTags);
        }

        private void DuplicateCode_CanExecute(object? sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Read-only projects always disable duplication, whatever is selected.
            if (Session.Project.ProjectFlags.HasFlag(ATProjectFlags.ReadOnly))
            {
                e.CanExecute = false;
                return;
            }

            // Needs at least one selected tag view model whose Tag is not null.
            e.CanExecute = SelectedItems.Any(m => m is TagViewModel { Tag: { } });
        }

        public ObserverCommand CreateSmartCodeCommand
        {
            get => (ObserverCommand)GetValue(CreateSmartCodeCommandProperty);
            set => SetValue(CreateSmartCodeCommandProperty, value);
        }

        private void CreateSmartCode_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (!IsSessionValid())
            {
                return;
            }

            var tags = SelectedTags.ToList();

            if (!tags.Any())
            {
                return;
            }

            // A single tag becomes a plain elements term. Several tags are combined under a union
            // operator. For example, selecting A, B and C gives union(A, B, C) as the starting
            // expression for the smart code dialog.
            TermComponent<Quotation>? nameTerm = null;
            if (tags.Count == 1)
            {
                nameTerm = AtomicTerm<Quotation>.NewElementsTerm(tags[0]);
            }
            else
            {
                var operatorElement = new UnionOperator<Quotation>();
                IEnumerable<AtomicTerm<Quotation>> terms = tags.Select(t => AtomicTerm<Quotation>.NewElementsTerm(t));

                nameTerm = new Term<Quotation>(operatorElement, terms);
            }

            var createSmartCodeClient = new CreateSmartCodeDialogClient(Session, nameTerm);
            // The dialog creates the smart code. A non-null result is the new tag.
            Tag? newTag = InteractionService.CreateSmartTag(createSmartCodeClient);
            if (newTag != null)
            {
                // The tag-frequency change is recorded before the new code is selected through its
                // view model.
                Session.Project.RecordTagFrequencyModification();
                SelectedItem = TagModelViewModelFactory.GetViewModel(newTag);
            }
        }

        private void CreateSmartCode_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Unlike DuplicateCode_CanExecute, this neither checks the read-only flag nor requires
            // the Tag to be non-null.
            e.CanExecute = SelectedItems.OfType<TagViewModel>()
                .Any();
        }

        public ObserverCommand CreateSmartCodeSnapshotCommand
        {
            get => (ObserverCommand)GetValue(CreateSmartCodeSnapshotCommandProperty);
            set => SetValue(CreateSmartCodeSnapshotCommandProperty, value);
        }
    }
}
