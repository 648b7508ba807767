/*
 * Adds a ribbon command that imports reference-manager data into the current project session.
 * Running the command shows a modal configuration dialog, then runs an add-documents pipeline over
 * one location work item inside a cancellable work unit, and finally reports the outcome. The
 * chosen file name is kept in a field shared by the command handler and its error callback, so
 * failure messages can name it. After a successful run, the result is a warning, a problem dialog,
 * or the single imported document opened.
 */
using System;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;

namespace RENVETIX.ElsaTia.ApplicationModules.EndnoteImport
{
    /// <summary>
    /// Interaction logic for MainRibbon.xaml
    /// </summary>
    public partial class MainRibbon
    {
        /// <summary>
        /// Set only by the session constructor, and every UI access goes through it, so an instance
        /// built with the parameterless constructor would fail on the null session when the command
        /// runs.
        /// </summary>
        private readonly ProjectUiSession Session;
        #region public GenericCommand ImportFromEndnoteCommand { ... }

        public static readonly DependencyProperty ImportFromEndnoteCommandProperty = 
            DependencyProperty.Register(nameof(ImportFromEndnoteCommand), typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(null));

        /// <summary>
        /// Remembers the last confirmed import file so ImportEndnote_Error, which receives only the
        /// worker and the exception, can name it; it stays empty until a dialog is first confirmed.
        /// </summary>
        private string EndnoteImportFile = string.Empty;

        #endregion
        
        public MainRibbon()
        {
            InitializeComponent();
        }

        public MainRibbon(ProjectUiSession session)
            : this()
        {
            Session = session;
        }

        #region private IUiService UiService { ... }

        private IUiService UiService => Session.MainWindow.UiService;

        #endregion

        public GenericCommand ImportFromEndnoteCommand
        {
            get => (GenericCommand) this.GetValue(ImportFromEndnoteCommandProperty);
            set => this.SetValue(ImportFromEndnoteCommandProperty, value);
        }

        #region private void ImportFromEndnote_Execute(object sender, GenericCommand.ExecuteEventArgs e) { ... }

        /// <summary>
        /// Runs the whole import: the configuration dialog, pipeline execution inside a work unit,
        /// and then ReportResults.
        /// </summary>
        private void ImportFromEndnote_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            ITelemetry.TrackEvent("Feature.Import.ReferenceManager");
            var bvm = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Import.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });
            var control = new EndnoteImportControl(Session, UiService);
            var dialog = AtlasDialog.ModalDialog(control, UiStrings.MainRibbon__Reference_Manager_Import.UiString(), bvm);
            // ShowDialog returns a nullable bool, so both false and null count as cancelling.
            if (UiService.ShowDialog(dialog) != true)
            {
                return;
            }
            var config = control.Configuration;
            // Recorded before the work starts so that the error callback sees the current file.
            EndnoteImportFile = config.Filename;
            var endnoteSteps = GetEndnoteImportPipelineStepsService.ExecuteEndnoteSteps(Session);
            var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(endnoteSteps);
            // Assigned by the work lambda below and read after ExecuteWork returns; it stays null
            // if the lambda never reaches the assignment.
            PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult = null;
            // The temporary library is disposed when this block ends, so it lives only as long as
            // the ExecuteWork call.
            using (var temporaryContentLibrary = new TemporaryContentLibrary())
            {
                // Exactly one location work item feeds the pipeline, carrying the dialog
                // configuration and the temporary library.
                var workItems = new EndnoteLocationWorkItem[] {new(config, temporaryContentLibrary)};
                UiService.ExecuteWork(
                    true, UiStrings.MainRibbon__Reference_Manager_Data_Import.UiString(),
                    UiStrings.MainRibbon__Reference_Manager_Data_Import_Completed.UiString(),
                    UiStrings.MainRibbon__Reference_Manager_Data_Import_Cancelled.UiString(),
                    (worker, exception)
                        => ImportEndnote_Error(worker, exception),
                    (wu) =>
                    {
                        // Lets the user cancel; an aborted pipeline is then reported as
                        // WorkUnitAborted instead of Success.
                        wu.AsyncClient.IsCancelEnabled = true;
                        var parameters = new AddDocumentsParameters(Session, wu);
                        pipelineResult = pipeline.Execute(parameters, wu.AsyncClient, workItems);
                        return pipelineResult.IsAborted ? WorkUnit.WorkOutcome.WorkUnitAborted : WorkUnit.WorkOutcome.Success;
                    });
            }
            // Nothing is reported when the run was cancelled or produced no result.
            if (pipelineResult == null || pipelineResult.IsAborted)
            {
                return;
            }
            ReportResults(Session, UiService, pipelineResult);
        }

        #endregion

        #region private void ImportEndnote_Error(IWorker worker, Exception exception) { ... }

        /// <summary>
        /// Error callback for the work unit: IO-related failures get the UI service's own handling,
        /// and anything else falls back to a generic error naming the import file.
        /// </summary>
        private void ImportEndnote_Error(IWorker worker, Exception exception)
        {
            var title = UiStrings.MainRibbon__Reference_Manager_Data_Import_Failed.UiString();
            var exceptionInformation = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = EndnoteImportFile,
                IsForFile = true,
                DialogTitle = title,
                AccessType = AccessType.Import
            };
            // A true return means the exception has already been handled, so no second message is
            // shown.
            if (Session.MainWindow.UiService.HandleIOExceptions(exception, exceptionInformation)) return;

            var message = UiStrings.Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵.UiString();
            // Fills the message's first format placeholder with the remembered file name.
            message = (UiString)string.Format(message, EndnoteImportFile);
            Session.MainWindow.UiService.Error(message, title);
        }

        #endregion

        private void ReportResults(ProjectSession session, IUiService uiService, PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult)
        {
            // With no output items at all, the user is warned that no references were detected.
            if (pipelineResult.OutputItems.Count == 0)
            {
                uiService.Warn(global::RENVETIX.ElsaTia.I18N.UiStrings.MainRibbon__ATLASti_did_not_detect_any_EndNote_references_to_be.UiString(), UiStrings.MainRibbon__Adding_EndNote_References.UiString());
                return;
            }

            // Any errored item or item with warnings switches to the problem dialog, which lists
            // errored items sorted by document name and skipped items only when they have
            // warnings.
            if (pipelineResult.OutputItems.Any(di => di.Status == Status.Error || di.HasWarnings))
            {
                var newDocuments = pipelineResult.OutputItems.Where(di => di.Status == Status.Error).OrderBy(di => di.DocumentName);
                var existingDocuments = pipelineResult.OutputItems.Where(di => di.Status == Status.Skipped && di.HasWarnings);
                var title = UiStrings.Global__Reference_Manager.UiString();
                var ui = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵.UiString();

                var control = new AddDocumentsResultDialog(uiService, title, ui, newDocuments, existingDocuments, session.ApplicationSession);
                var bvm = new AddDocumentsResultDialogButtonsViewModel();
                var dialog = AtlasDialog.ModalDialog(control, title, ui, bvm);
                uiService.ShowDialog(dialog);
                return;
            }

            // With no problems, only a lone imported item is opened; for example, three clean
            // items end here with no further UI.
            if (pipelineResult.OutputItems.Count != 1)
            {
                return;
            }
            OpenDocumentService.Parameters parameters = new()
            {
                UiService = uiService,
                Source = pipelineResult.OutputItems[0].Document
            };
            OpenDocumentService.Execute(session, parameters);
        }

        /// <summary>
        /// Creates a temporary content library and makes sure its base directory exists on disk
        /// before returning it, leaving disposal to the caller.
        /// </summary>
        private TemporaryContentLibrary CreateTemporaryLibrary()
        {
            var temporaryContentLibrary = new TemporaryContentLibrary();

            // Always ensure the base location of the temp library is created.
            var baseLocation = temporaryContentLibrary.ContentBaseLocation;
            if (!Directory.Exists(baseLocation))
            {
                Directory.CreateDirectory(baseLocation);
            }

            return temporaryContentLibrary;
        }
    }
}
