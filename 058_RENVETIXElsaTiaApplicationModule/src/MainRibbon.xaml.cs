/*
 * Runs the survey import started from the ribbon. The chosen file is parsed by a SurveyImporter
 * using the selected separator, and its column contents are shown in a modal SurveyImportDialog.
 * If the user accepts, a SurveyImportWorkItem is sent through the survey import pipeline inside a
 * UI work unit. The work callback and the enclosing method share the locals imported,
 * surveyImportOutcome and pipelineResult. After ExecuteWork returns, these decide whether the
 * cancel notice appears, which telemetry outcome is sent and whether the first output document is
 * opened. Only the session constructor sets UiService, so with the parameterless constructor the
 * command returns at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.SurveyImport.ViewModels;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using File = System.IO.File;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
	public partial class MainRibbon : Ribbon
    {
        public MainRibbon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the XAML is loaded before the session and its
        /// UI service are stored.
        /// </summary>
        public MainRibbon(ProjectUiSession session) : this()
        {
            Session = session;
            UiService = session.UiService;
        }
        private readonly ProjectUiSession Session;

        public static readonly DependencyProperty ImportSurveyFromExcelCommandProperty =
            DependencyProperty.Register("ImportSurveyFromExcelCommand", typeof(GenericCommand), typeof(MainRibbon),
                new PropertyMetadata(null));

        public GenericCommand ImportSurveyFromExcelCommand
        {
            get => (GenericCommand)GetValue(ImportSurveyFromExcelCommandProperty);
            set => SetValue(ImportSurveyFromExcelCommandProperty, value);
        }

        /// <summary>
        /// Holds the path of the file being imported. ImportSurvey_Error reads it to name the file
        /// in its messages, so it is assigned before any parsing starts.
        /// </summary>
        private string SurveyImportFile = string.Empty;

        private IUiService UiService;
        private void ImportSurveyFromExcel_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            // This start event is sent on every invocation, even when the method returns early
            // below.
            ITelemetry.TrackEvent("Feature.Import.Survey", null, null);

            var uiService = UiService;
            if (uiService == null) return;
            SurveyImportFile = AskForSurveyFile();
            // A null or empty path ends the command with no dialog and no import telemetry.
            if (string.IsNullOrEmpty(SurveyImportFile))
            {
                return;
            }
            // This separator is used twice: for parsing here, and later to set the options'
            // CsvSeparator inside the work callback.
            var separator = DetermineSeparator(uiService);

            // The work callback below writes these locals, and the code after ExecuteWork reads
            // them.
            var imported = true;
            string surveyImportOutcome = "failed";
            PipelineInstance<AddDocumentsParameters, SingleDocumentWorkItem, SingleDocumentWorkItem>? pipelineResult = null;

            // Adapts ImportSurvey_Error to the error-callback parameter of ExecuteWork.
            void SurveyImport_Error(IWorker? worker, Exception exception) =>
                ImportSurvey_Error(worker, exception);

            SurveyImporter? importer = null;
            (SurveyImportOptions ImportOptions,
                Dictionary<string, SurveyColumnContents> ColumnContents) columnContents = default;
            // If constructing or starting the importer fails, the error is reported and the
            // command ends before any dialog is built.
            try
            {
                importer = new SurveyImporter(SurveyImportFile, GetSeparatorCharacter(separator));
                columnContents = importer.Start();
            }
            catch (Exception ex)
            {
                ImportSurvey_Error(null, ex);
                return;
            }

            var dialog = new SurveyImportDialog();

            var viewModel = new SurveyImportDialogViewModel();
            // The view model is flagged as initializing while the importer and parsed columns are
            // loaded, and the flag is cleared before the view model becomes the dialog's
            // DataContext.
            viewModel.Initializing = true;
            viewModel.SetImporter(importer);
            viewModel.SetData(columnContents);
            viewModel.Initializing = false;
            dialog.DataContext = viewModel;

            var buttons = new SurveyImportButtons(Session);
            var title = UiStrings.Global__Survey_Import.UiString();
            var atlasDialog = AtlasDialog.ModalDialog(dialog, title, buttons);
            // ShowDialog returns a nullable bool. Only true counts as acceptance; false or null
            // takes the cancelled branch and is reported with stage "dialog".
            var result = uiService.ShowDialog(atlasDialog);

            if (result == true)
            {
                // The work item carries the source file path and the options object held by the
                // view model after the dialog closes.
                var surveyWorkItem = new SurveyImportWorkItem();
                surveyWorkItem.RequestedFilePath = SurveyImportFile;
                surveyWorkItem.Options = viewModel.ImportOptions;
                surveyWorkItem.ProposedMediaContentTypes =
                    new List<MediaContentType> { MediaContentType.Survey };

                uiService.ExecuteWork(true, title,
                    UiStrings.MainRibbon__Survey_Import_Completed.UiString(),
                    UiStrings.MainRibbon__Survey_Import_Cancelled.UiString(),
                    SurveyImport_Error, workUnit =>
                    {
                        viewModel.ImportOptions.CsvSeparator =
                            GetSeparatorCharacter(separator);

                        var items = new List<SurveyImportWorkItem> { surveyWorkItem };
                        try
                        {
                            // The pipeline instance is stored in the outer local so that the code
                            // after ExecuteWork can inspect its output items.
                            pipelineResult = StartPipeline(items, workUnit);
                        }
                        catch (Exception pipelineException)
                        {
                            // IOException and any other exception are reported here and end the
                            // import as failed, unless the work was cancelled.
                            switch (pipelineException)
                            {
                                case IOException _:
                                case Exception _ when !workUnit.AsyncClient.IsCanceled:
                                    ImportSurvey_Error(null, pipelineException);
                                    imported = false;
                                    surveyImportOutcome = "failed";
                                    return WorkUnit.WorkOutcome.Failed;
                            }
                        }

                        // IsCanceled is checked first, so a cancelled run that threw before
                        // pipelineResult was assigned never dereferences it. For example, a non-IO
                        // exception after cancellation matches no case above, falls through, and
                        // ends here as "cancelled".
                        if (workUnit.AsyncClient.IsCanceled || pipelineResult.IsAborted)
                        {
                            imported = false;
                            surveyImportOutcome = "cancelled";
                            return WorkUnit.WorkOutcome.Failed;
                        }

                        imported = true;
                        surveyImportOutcome = "completed";

                        return WorkUnit.WorkOutcome.Completed;
                    });

                // A completed run is counted as a success for telemetry only if the first output
                // item holds a document.
                bool hasProjectDocument = pipelineResult != null
                    && pipelineResult.OutputItems.Count > 0
                    && pipelineResult.OutputItems[0].Document != null;

                // If the run completed but produced no output items, the outcome becomes "failed"
                // for telemetry only. The imported flag stays true, so no cancel notice is shown
                // and no document is opened.
                if (surveyImportOutcome == "completed" && !hasProjectDocument)
                {
                    surveyImportOutcome = "failed";
                }

                ReportSurveyImportTelemetry(surveyImportOutcome, "work", surveyWorkItem);
            }
            else
            {
                imported = false;
                ReportSurveyImportTelemetry("cancelled", "dialog", null);
            }

            // The same cancelled message is shown whether the import failed or was cancelled, in
            // the dialog or during the work.
            if (!imported)
            {
                uiService.Notify(
                    UiStrings.MainRibbon__The_survey_import_was_canceled〳Period〵.UiString());
                return;
            }

            // Only the first output item's document is opened, and only when it exists.
            if (pipelineResult?.OutputItems.Count > 0
                && pipelineResult.OutputItems[0].Document != null)
            {
                OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
                {
                    UiService = uiService,
                    Source = pipelineResult.OutputItems[0].Document
                });
            }
        }

        /// <summary>
        /// Sends Feature.Survey.Import with Outcome and Stage properties. Size metrics are added
        /// only when the work item has a non-null MeasuredSize. Any exception is swallowed so that
        /// telemetry cannot interrupt the import flow.
        /// </summary>
        private void ReportSurveyImportTelemetry(
            string outcome, string stage, SurveyImportWorkItem? workItem)
        {
            try
            {
                var properties = new Dictionary<string, string>
                {
                    ["Outcome"] = outcome,
                    ["Stage"] = stage
                };
                var metrics = workItem?.MeasuredSize is { } size
                    ? SurveyTelemetry.SizeMetrics(size)
                    : null;

                ITelemetry.TrackEvent(
                    "Feature.Survey.Import",
                    properties,
                    metrics);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives the UI service the first chance to handle the exception as a read error on
        /// SurveyImportFile. If the service does not handle it, a generic error appears with the
        /// file path inserted at placeholder 0 of the message.
        /// </summary>
        private void ImportSurvey_Error(IWorker? worker, Exception exception)
        {
            var title = UiStrings.MainRibbon__Survey_Import_Failed.UiString();
            var exceptionInfo = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = SurveyImportFile,
                IsForFile = true,
                DialogTitle = title,
                AccessType = AccessType.Read
            };
            var ioHandled = UiService.HandleIOExceptions(exception, exceptionInfo);
            if (!ioHandled)
            {
                var msg = UiStrings.Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵.UiString();
                msg = (UiString)string.Format(msg, SurveyImportFile);
                UiService.Error(msg, title);
            }
        }

        /// <summary>
        /// Maps Comma to ',', Semicolon to ';' and Tab to '\t'. Any other value falls back to ';'.
        /// </summary>
        private char GetSeparatorCharacter(CSVSeperatorType separator)
        {
            var returnChar = ';';
            switch (separator)
            {
                case CSVSeperatorType.Comma:
                    returnChar = ',';
                    break;
                case CSVSeperatorType.Semicolon:
                    returnChar = ';';
                    break;
                case CSVSeperatorType.Tab:
                    returnChar = '\t';
                    break;
            }

            return returnChar;
        }

        /// <summary>
        /// Resolves a Windows link file to its target path. Returns an empty string when resolution
        /// throws or the target file does not exist.
        /// </summary>
        private string ResolveShortCut(string openFileName)
        {
            string result = string.Empty;
            try
            {
                result = WindowsScriptingHost.ResolveWindowsLinkFile(openFileName);
                if (!File.Exists(result))
                    result = string.Empty;
            }
            catch (Exception)
            {
                result = string.Empty;
            }

            return result;
        }
		/// <summary>
		/// Builds the pipeline definition from the session's survey import steps and runs it with
		/// the work unit's async client. This client is the same one whose IsCanceled flag the
		/// caller checks. The survey items are handed over as SingleDocumentWorkItem through Cast.
		/// </summary>
		private PipelineInstance<AddDocumentsParameters, SingleDocumentWorkItem, SingleDocumentWorkItem> StartPipeline(List<SurveyImportWorkItem> items, AsyncWorkUnit wu)
		{
			var definition = PipelineDefinition<AddDocumentsParameters, SingleDocumentWorkItem, SingleDocumentWorkItem>.CreateDefinition(GetSurveyImportPipelineStepsService.GetSurveyImportSteps(Session));
			var parameters = new AddDocumentsParameters(Session, wu, null);
			var instance = definition.Execute(parameters, wu.AsyncClient, items.Cast<SingleDocumentWorkItem>().ToList());
			return instance;
		}
    }
}
