/*
 * Provides the ribbon command that exports the project session as an SPSS job. Running the command
 * shows a modal settings dialog, stores the chosen file name in a field, and then runs the export
 * as background work. The generator builds the data list and the job, and then, depending on the
 * mode, the text opens in editor windows or SPSS is started on the file. The error handler reads
 * the stored file name to pick its message.
 */
using System;
using System.Windows;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport
{
    /// <summary>
    /// Interaction logic for MainRibbon.xaml
    /// </summary>
    public partial class MainRibbon : RENVETIX.ElsaTia.UI.Ribbons.Ribbon
    {
        #region constructor and fields
        /// <summary>
        /// Assigned only by the session constructor, and UiService and the export code dereference
        /// it, so commands need an instance built that way.
        /// </summary>
        readonly ProjectUiSession Session;
        /// <summary>
        /// Kept from the last accepted dialog because ExportSPSS_Error only receives the worker and
        /// the exception; null until a dialog is accepted.
        /// </summary>
        string SPSSExportFileName;

        public MainRibbon()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MainRibbon"/> class.
        /// </summary>
        /// <param name="session">The project session.</param>
        public MainRibbon(ProjectUiSession session) : this()
        {
            this.Session = session;
        }

        IUiService UiService => Session.MainWindow.UiService;
        #endregion

        #region commands

        public static readonly DependencyProperty ExportToSPSSCommandProperty = DependencyProperty.Register(
            nameof(ExportToSPSSCommand), typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(null));

        public GenericCommand ExportToSPSSCommand
        {
            get => (GenericCommand)GetValue(ExportToSPSSCommandProperty);
            set => SetValue(ExportToSPSSCommandProperty, value);
        }

        private void ExportToSPSS_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            ITelemetry.TrackEvent("Feature.Export.SPSS");
            var dlg = new SPSSExportDialog(Session, UiService);
            var dlgButtons = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Create.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });
            var dlgTitle = UiStrings.MainRibbon__SPSS_Job_Generation.UiString();
            var exportSettingsDlg = AtlasDialog.ModalDialog(dlg, dlgTitle, dlgButtons);
            // Only a null dialog result stops here; after that, the export goes ahead only if
            // dlg.ExportSettings is non-null.
            var ok = UiService.ShowDialog(exportSettingsDlg);
            if (!ok.HasValue) return;
            var exportSettings = dlg.ExportSettings;
            if (exportSettings == null) return;
            // Stored before the work starts so the error callback, which has no access to
            // exportSettings, can name the target file.
            SPSSExportFileName = exportSettings.ExportFilename;

            // Runs the export as a work unit with progress, completion and cancellation texts,
            // passing ExportSPSS_Error as the error callback.
            UiService.ExecuteWorkTransactionless(true,
                UiStrings.MainRibbon__SPSS_Job_Export.UiString(),
                UiStrings.MainRibbon__SPSS_Job_Export_Completed.UiString(),
                UiStrings.MainRibbon__SPSS_Job_Export_Cancelled.UiString(),
                ExportSPSS_Error,
                workUnit =>
                {
                    var client = workUnit.AsyncClient;
                    // Cancel is disabled for this unit, and the delegate reports Success whenever
                    // ExportSPSS returns without throwing.
                    client.IsCancelEnabled = false;
                    ExportSPSS(exportSettings, client);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        void ExportSPSS_Error(IWorker worker, Exception exception)
        {
            var dialogTitle = UiStrings.MainRibbon__SPSS_Job_Export_Failed.UiString();
            // With no file name there is nothing to hand to the IO handler, so a generic failure
            // message is shown.
            if (string.IsNullOrEmpty(this.SPSSExportFileName))
            {
                UiString errorMessage = UiStrings.MainRibbon__Failed_to_create_SPSS_Job〳Period〵.UiString();
                Session.MainWindow.UiService.Error(errorMessage, dialogTitle);
            }
            else
            {
                var info = new ExceptionInformation
                {
                    DesiredFileOrDirectoryName = SPSSExportFileName,
                    IsForFile = true,
                    DialogTitle = dialogTitle,
                    AccessType = AccessType.Write
                };
                // A true result means the IO handler has already dealt with this exception for the
                // file, so no second message is shown.
                if (UiService.HandleIOExceptions(exception, info)) return;
                UiString errorMessage = UiStrings.Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵.UiString();
                // string.Format fills the template's first placeholder with the export file name.
                errorMessage = (UiString)string.Format((string)errorMessage, SPSSExportFileName);
                Session.MainWindow.UiService.Error(errorMessage, dialogTitle);
            }
        }

        void ExportSPSS(SPSSExportSettings settings, IWorkClient client)
        {
            var generator = new SPSSExportGenerator(Session, settings, "8.0".NlsNeutral(), client);
            // CreateDataList runs before CreateSPSsJob, and the plain-text properties below are
            // read only after both calls.
            generator.CreateDataList();
            generator.CreateSPSsJob();
            if (settings.Mode == ExportModes.Editor)
            {
                // Null or empty texts are skipped, so an editor window opens only for output that
                // has content.
                if (!string.IsNullOrEmpty(generator.PlainTextJobData))
                {
                    // ExportSPSS is called from the work delegate, so the windows are opened
                    // through Dispatcher.Invoke, which waits for each call to finish.
                    this.Dispatcher.Invoke(() => NotepadHelper.ShowMessage(generator.PlainTextJobData, "SPSS-Job".NlsNeutral()));
                }
                if (!string.IsNullOrEmpty(generator.PlainTextDataMatrix))
                {
                    this.Dispatcher.Invoke(() => NotepadHelper.ShowMessage(generator.PlainTextDataMatrix, "SPSS-Data Matrix".NlsNeutral()));
                }
            }
            if (settings.Mode == ExportModes.FileAndRun)
            {
                client.StatusText = UiStrings.MainRibbon__Start_SPSS.UiString();
                // If the application is not found, nothing is started and no message is shown.
                if (RegistryHelper.CheckApplicationInstalled("SPSS Statistics".NlsNeutral()))
                {
                    // The export file itself is given as ApplicationName to the shell execute
                    // service.
                    ShellExecuteService.Execute(Session, new ShellExecuteService.Parameters {ApplicationName = settings.ExportFilename});
                }
            }
        }


        #endregion
    }
}
