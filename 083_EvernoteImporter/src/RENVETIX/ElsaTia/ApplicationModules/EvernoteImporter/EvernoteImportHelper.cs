/*
 * Runs the Evernote document-import pipeline over a list of location work items inside a
 * cancellable UI work unit, then tells the user what was added. Cleanup later removes the
 * temporary export directory. ImportFromEvernote creates a helper that holds the items, session
 * and UI service, and StartDocumentImport runs the pipeline and keeps its instance. ReportResults
 * then chooses between a warning, opening the document, a count notification or a results dialog.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

public class EvernoteImportHelper
{
    /// <summary>
    /// These are the pipeline's input items, upcast to LocationWorkItem when it runs.
    /// </summary>
    private readonly List<EvernoteLocationWorkItem> WorkItems;
    private readonly ProjectSession Session;
    private readonly IUiService Service;
    public EvernoteImportHelper(List<EvernoteLocationWorkItem> items, ProjectSession session, IUiService uiService)
    {
        WorkItems = items;
        Session = session;
        Service = uiService;
    }

    /// <summary>
    /// start the import process
    /// </summary>
    private void StartDocumentImport()
    {
        var evernoteSteps = GetEvernoteImportPipelineStepsService.ExecuteEvernoteSteps(Session);

        // The definition is built once, outside the work unit, from the session's Evernote steps,
        // and is executed inside PerformTask.
        var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
                                              .CreateDefinition(evernoteSteps);

        // PerformTask writes this through the closure and it is read after ExecuteWork returns, so
        // it stays null if the work unit never reaches the pipeline call.
        PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>? pipelineResult = null;

        WorkUnit.WorkOutcome PerformTask(AsyncWorkUnit wu)
        {
            // A cancelled run shows up as IsAborted and is mapped to WorkOutcome.Canceled.
            wu.AsyncClient.IsCancelEnabled = true;
            var p = new AddDocumentsParameters(Session, wu, null);

            pipelineResult = pipeline.Execute(p, wu.AsyncClient, WorkItems.ToArray<LocationWorkItem>());

            if (pipelineResult.IsAborted)
            {
                return WorkUnit.WorkOutcome.Canceled;
            }
            return WorkUnit.WorkOutcome.Successful;
        }

        Service.ExecuteWork(true,
                            UiStrings.Global__Add_Documents.UiString(),
                            UiStrings.Global__Adding_Documents.UiString(),
                            UiStrings.Global__Saving_Work.UiString(),
                            UiString.Null, UiString.Null,
                            UiStrings.Global__Error_Adding_Documents.UiString(),
                            PerformTask);

        // An aborted import or one that never ran ends here with no message and no results dialog.
        if (pipelineResult == null || pipelineResult!.IsAborted)
        {
            return;
        }
        ReportResults(Session, Service, pipelineResult);
    }

    private void ReportResults(ProjectSession session, IUiService uiService, PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult)
    {
        // Empty output means no documents came out of the pipeline, so only a warning is shown.
        if (pipelineResult.OutputItems.Count == 0)
        {
            uiService.Warn(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti_could_not_find_any_document_files_that_could.UiString(), UiStrings.Global__Adding_Documents.UiString());
            return;
        }

        // When every item was added successfully without warnings, a single item is opened
        // directly and several are only counted in a notification.
        if (!pipelineResult.OutputItems.Any(di => di.Status != Status.AddedSuccessfully || di.HasWarnings))
        {
            if (pipelineResult.OutputItems.Count == 1)
            {
                var service = new OpenDocumentService.Parameters()
                {
                    UiService = uiService,
                    Source = pipelineResult.OutputItems[0].Document,
                };

                OpenDocumentService.Execute(session, service);
                return;
            }

            uiService.Notify(string.Format(UiStrings.EvernoteImportHelper__〳0〵_documents_added_to_the_project, pipelineResult.OutputItems.Count).UiString());
            return;
        }

        // The dialog lists added items sorted by document name and, apart from them, failed items
        // that carry warnings. Failed items without warnings are in neither list.
        IEnumerable<SingleDocumentWorkItem> succesful = pipelineResult.OutputItems.Where(di => di.Status == Status.AddedSuccessfully).OrderBy(di => di.DocumentName);
        IEnumerable<SingleDocumentWorkItem> withWarnings = pipelineResult.OutputItems.Where(di => di.Status == Status.Failed && di.HasWarnings);

        string dialogTitle = (string)UiStrings.Global__Evernote.UiString();

        UiString dialogMessage = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵.UiString();

        var contentViewModel = new AddDocumentsResultDialog(uiService, dialogTitle, (string)dialogMessage, succesful, withWarnings, session.ApplicationSession);
        var buttonsViewModel = new AddDocumentsResultDialogButtonsViewModel();
        var dlg = AtlasDialog.ModalDialog(contentViewModel, dialogTitle, (string)dialogMessage, buttonsViewModel);
        uiService.ShowDialog(dlg);
    }

    /// <summary>
    /// Import all the notes as ATLAS.ti documents
    /// </summary>
    public static void ImportFromEvernote(List<EvernoteLocationWorkItem> items, ProjectSession session, IUiService uiService)
    {
        EvernoteImportHelper importHelper = new(items, session, uiService);
        importHelper.StartDocumentImport();
    }

    /// <summary>
    /// Only the first item's ExportDirectory is deleted, and a null or empty list does nothing.
    /// </summary>
    public static void Cleanup(List<EvernoteLocationWorkItem> items)
    {
        if (items == null || items.Count == 0)
        {
            return;
        }

        DeleteDirectory(items.First().ExportDirectory);
    }

    /// <summary>
    /// Tries up to three times, sleeping 100, 200 and then 300 ms before each attempt, so the first
    /// delete is also delayed. IO and access errors lead to a retry. After the third failure the
    /// method returns silently, and any other exception propagates.
    /// </summary>
    public static void DeleteDirectory(string exportDirectory)
    {
        bool deleted = false;
        int attempts = 1;
        while (attempts < 4 && !deleted)
        {
            try
            {
                Thread.Sleep(attempts * 100);
                Directory.Delete(exportDirectory, true);
                deleted = true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Directory in use — retry after increasing backoff
                attempts++;
            }
        }
    }
}
