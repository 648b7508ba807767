/*
 * Ribbon for the Evernote module, exposing two commands as dependency properties for XAML binding.
 * Import runs the full dialog flow, passes any work items to the import helper, and then always
 * calls Cleanup. Reset account deletes a preferences file under local app data and the saved OAuth
 * credentials. It then tells the user either to restart or to delete the file by hand.
 */
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;
using System;
using System.IO;
using System.Windows;
using I18N = RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public partial class MainRibbon : Ribbon
    {
        public static readonly DependencyProperty ImportFromEvernoteCommandProperty =
            DependencyProperty.Register("ImportFromEvernoteCommand", typeof(GenericCommand),
            typeof(MainRibbon), new PropertyMetadata(null));

        public static readonly DependencyProperty ResetEvernoteAccountCommandProperty =
            DependencyProperty.Register("ResetEvernoteAccountCommand", typeof(GenericCommand),
            typeof(MainRibbon), new PropertyMetadata(null));

        /// <summary>
        /// Set only by the session constructor. UiService reads through it, so a ribbon built with
        /// the parameterless constructor cannot run either command.
        /// </summary>
        private readonly ProjectUiSession Session;

        public MainRibbon()
        {
            InitializeComponent();
        }

        public MainRibbon(ProjectUiSession session) : this()
        {
            Session = session;
        }

        /// <summary>
        /// Resolved through the session on each use rather than cached.
        /// </summary>
        private IUiService UiService => Session.MainWindow.UiService;

        public GenericCommand ImportFromEvernoteCommand
        {
            get => (GenericCommand)GetValue(ImportFromEvernoteCommandProperty);
            set => SetValue(ImportFromEvernoteCommandProperty, value);
        }

        private void ImportFromEvernote_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            global::RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Feature.Import.Evernote");

            var workitems = ImportEvernoteDialog.GetImportWorkItems(UiService, Session);
            if (workitems != null)
            {
                EvernoteImportHelper.ImportFromEvernote(workitems, Session, UiService);
            }
            // Runs even when the import was cancelled and workitems is null.
            EvernoteImportHelper.Cleanup(workitems);
        }

        public GenericCommand ResetEvernoteAccountCommand
        {
            get => (GenericCommand)GetValue(ResetEvernoteAccountCommandProperty);
            set => SetValue(ResetEvernoteAccountCommandProperty, value);
        }

        /// <summary>
        /// The file sought is &lt;local app data&gt;/EvernoteSDK/EvernoteSDK/EvernoteSDKPrefs.xml,
        /// with the folder name combined twice. If any level is missing, the method returns quietly
        /// and the saved OAuth credentials are kept.
        /// </summary>
        private void ResetEvernoteAccountCommand_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            // Laden und prüfen, ob Datei existiert.
            var dataDir = FolderManager.Current.SpecialFolderLocalAppData();
            dataDir = Path.Combine(dataDir, "EvernoteSDK".NlsNeutral());
            if (!Directory.Exists(dataDir))
            {
                // Eigentlich keine Ausgabe, weil Datei nicht existiert.
                return;
            }
            dataDir = Path.Combine(dataDir, "EvernoteSDK".NlsNeutral());
            if (!Directory.Exists(dataDir))
            {
                // Eigentlich keine Ausgabe, weil Datei nicht existiert.
                return;
            }
            string filename = Path.Combine(dataDir, "EvernoteSDKPrefs.xml".NlsNeutral());

            if (!File.Exists(filename))
            {
                // Eigentlich keine Ausgabe, weil Datei nicht existiert.
                return;
            }

            // This flag reflects only the file delete; the credentials below are deleted either
            // way.
            var success = true;
            try
            {
                File.Delete(filename);
            }
            catch (Exception)
            {
                success = false;
                // Don't act since we will tell the user to delete it manually anyway
            }

            EvernoteOAuthService.DeleteCredentials();

            UiString message = UiString.Empty;
            if (success)
            {
                message = global::RENVETIX.ElsaTia.I18N.UiStrings.MainRibbon__Please_complete_the_Evernote_account_reset_by_restarting_ElsaTia_.UiString();
            }
            else
            {
                message = global::RENVETIX.ElsaTia.I18N.UiStrings.MainRibbon__Account_reset_failed〳Period〵_Please_manually_remove_the_file_〳0〵.UiString();
                // Fills the {0} placeholder with the full path, so the user knows which file to
                // remove.
                message = string.Format(message, filename).UiString();
            }

            UiService.Inform(message, global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Reset_Evernote_Account.UiString());
        }
    }
}
