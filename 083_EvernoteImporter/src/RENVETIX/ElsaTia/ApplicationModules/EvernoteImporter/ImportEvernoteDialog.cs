/*
 * Drives an Evernote import from start to finish. GetImportWorkItems signs in, loads the notebook
 * list into a fresh temp folder, shows this control in a modal dialog, and turns the checked notes
 * into work items. Sign-in tries saved OAuth credentials first; otherwise it runs a token request,
 * a browser authorization window and a token exchange, then saves the credentials it gets.
 * Blocking network calls run inside the UI service's work wrappers, and failures are carried out
 * through captured flags. The required order is: show the dialog, press OK (which stores the
 * checked notes), then call CreateWorkItems.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public partial class ImportEvernoteDialog : DialogContentUserControl
    {
        /// <summary>
        /// True only after OK was pressed with at least one checked note.
        /// </summary>
        public bool NotesSelected { get; private set; }

        private EvernoteExportClient ExportClient;

        /// <summary>
        /// Maps each checked note to its checked resources. It is assigned only on OK, so it is
        /// null before that.
        /// </summary>
        private Dictionary<Note, List<IResource>> CheckedNotes;

        public ImportEvernoteDialog()
        {
            NotesSelected = false;
            InitializeComponent();
        }

        /// <summary>
        /// Lowercases each supported extension and prefixes a dot, so "PDF" becomes ".pdf". The
        /// list reaches Notebook.ReadNotes through the tree model.
        /// </summary>
        public ImportEvernoteDialog(ProjectUiSession session, IUiService uiService, List<Notebook> notebooks, EvernoteExportClient client)
        {
            InitializeComponent();
            ExportClient = client;
            var supportedFileTypes = new List<string>();
            var fileTypes = GetSupportedFileTypesService.Execute(session);
            foreach (var fileType in fileTypes)
            {
                supportedFileTypes.Add(".".NlsNeutral() + fileType.FileExtension.ToLower());
            }
            EvernoteControl.SetNotebooks(uiService, client, notebooks, supportedFileTypes);
        }

        /// <summary>
        /// Only OK captures the checked notes; any other result leaves CheckedNotes and
        /// NotesSelected as they were.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.OK)
            {
                CheckedNotes = EvernoteControl.GetCheckedNodes();
                NotesSelected = CheckedNotes.Count > 0;
            }
        }

        /// <summary>
        /// Requires the OK branch of ButtonPresssed to have run first. When grouping is on, a note
        /// gets its group tag before its work item is built. Every item shares the export client's
        /// directory.
        /// </summary>
        public List<EvernoteLocationWorkItem> CreateWorkItems()
        {
            var items = new List<EvernoteLocationWorkItem>();
            foreach (var kvp in CheckedNotes) // Note with Resources List
            {
                if (GroupNotesAndAttachments)
                {
                    CreateGroupTag(kvp.Key, kvp.Value);
                }
                var wItem = new EvernoteLocationWorkItem(kvp.Key, kvp.Value, ExportClient.ExportDirectory);
                items.Add(wItem);
            }
            return items;
        }

        enum AuthResult
        {
            Success,
            NetworkError,
            Cancelled,
            AuthError
        }

        /// <summary>
        /// Returns NetworkError when a token request throws or yields null. Returns Cancelled when
        /// the browser window is closed or not authorized. Returns AuthError when freshly obtained
        /// credentials still fail to log in.
        /// </summary>
        private static AuthResult AuthenticateWithWebView2(
            GetEvernoteNotbooksAction action,
            IUiService uiService,
            string consumerKey,
            string consumerSecret,
            string host)
        {
            // Try saved credentials first (silent success path)
            var savedCredentials = EvernoteOAuthService.LoadCredentials();
            if (savedCredentials != null)
            {
                try
                {
                    if (action.LoginWithToken(savedCredentials.AccessToken, savedCredentials.NoteStoreUrl))
                        return AuthResult.Success;
                }
                catch (Exception ex)
                {
                    // A throw discards the saved credentials. A plain false return keeps them, and
                    // in both cases a fresh login follows.
                    ExceptionReporter.ReportException(ex);
                    // Token invalid or network issue — fall through to fresh login
                    EvernoteOAuthService.DeleteCredentials();
                }
            }

            // Step 1: Get OAuth request token (1 network call)
            EvernoteRequestToken requestToken = null;
            bool requestTokenFailed = false;
            // The async call is awaited synchronously inside the work wrapper. The lambda must
            // return an outcome, so errors are reported and signalled through requestTokenFailed,
            // and Committed is returned either way.
            uiService.ExecuteWorkTransactionless(false, UiStrings.ImportEvernoteDialog__Connecting_to_Evernote〳Ellipsis〵.UiString(),
                (workUnit) =>
                {
                    try
                    {
                        requestToken = EvernoteOAuthService.GetRequestTokenAsync(consumerKey, consumerSecret, host)
                            .GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        ExceptionReporter.ReportException(ex);
                        requestTokenFailed = true;
                    }
                    return WorkUnit.WorkOutcome.Committed;
                });

            if (requestTokenFailed || requestToken == null)
                return AuthResult.NetworkError;

            // Step 2: Open WebView2 and wait for user to authorize
            string authUrl = EvernoteOAuthService.GetAuthorizationUrl(requestToken.Token, host);
            string callbackUrl = EvernoteOAuthService.GetCallbackUrl();

            // Owned by the main window so it stays on top of it. ShowDialog blocks until the
            // window closes.
            var oauthWindow = new EvernoteOAuthWindow(authUrl, callbackUrl)
            {
                Owner = Application.Current.MainWindow
            };

            bool? dialogResult = oauthWindow.ShowDialog();

            // Anything but a true result with successful authorization counts as cancelled, and
            // GetImportWorkItems then shows no message.
            if (dialogResult != true || !oauthWindow.AuthorizationSucceeded)
                return AuthResult.Cancelled;

            // Step 3: Exchange verifier for access token (1 network call)
            EvernoteCredentials credentials = null;
            bool accessTokenFailed = false;
            uiService.ExecuteWorkTransactionless(false, UiStrings.ImportEvernoteDialog__Completing_Evernote_authentication〳Ellipsis〵.UiString(),
                (workUnit) =>
                {
                    try
                    {
                        credentials = EvernoteOAuthService.GetAccessTokenAsync(
                            consumerKey, consumerSecret,
                            requestToken.Token, requestToken.TokenSecret,
                            oauthWindow.OAuthVerifier, host)
                            .GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        ExceptionReporter.ReportException(ex);
                        accessTokenFailed = true;
                    }
                    return WorkUnit.WorkOutcome.Committed;
                });

            if (accessTokenFailed || credentials == null)
                return AuthResult.NetworkError;

            // Saved before the login attempt, so the next import can use the saved-credentials
            // path even if this login returns false.
            EvernoteOAuthService.SaveCredentials(credentials);

            // Step 4: Login using the OAuth access token and noteStoreUrl returned by Evernote.
            if (action.LoginWithToken(credentials.AccessToken, credentials.NoteStoreUrl))
                return AuthResult.Success;

            return AuthResult.AuthError;
        }

        /// <summary>
        /// Returns null when there is nothing to import: sign-in failed or was cancelled, loading
        /// failed, the account has no notebooks, or the dialog returned null. Network and auth
        /// failures show a warning. A cancelled sign-in or an empty notebook list shows nothing.
        /// </summary>
        public static List<EvernoteLocationWorkItem> GetImportWorkItems(IUiService uiService, ProjectUiSession session)
        {
            string consumerKey = "YOUR_EVERNOTE_CONSUMER_KEY".NlsNeutral();
            string secretKey = "YOUR_EVERNOTE_CONSUMER_SECRET".NlsNeutral();
            var host = EvernoteHost.Evernote;
            // The OAuth calls get this host string, while the action gets the enum value.
            string evernoteHost = EvernoteExportClient.DefineHost(host);

            // Create a Temp folder
            string exportDirectory = GetExportDirectory();

            var action = new GetEvernoteNotbooksAction(consumerKey, secretKey, host, exportDirectory);

            AuthResult authResult = AuthenticateWithWebView2(action, uiService, consumerKey, secretKey, evernoteHost);

            if (authResult != AuthResult.Success)
            {
                if (authResult == AuthResult.NetworkError)
                {
                    uiService.Warn(
                        UiStrings.ImportEvernoteDialog__Could_not_connect_to_Evernote〳Period〵_Please_check_your_internet.UiString(),
                        UiStrings.ImportEvernoteDialog__Evernote_Login_Failed.UiString());
                }
                else if (authResult == AuthResult.AuthError)
                {
                    uiService.Warn(
                        UiStrings.ImportEvernoteDialog__If_you_tried_to_log_in_using_a_Google.UiString(),
                        UiStrings.ImportEvernoteDialog__Evernote_Login_Failed.UiString());
                }
                return null;
            }

            // The work wrapper runs the lambda before execution continues here, so success holds
            // the value reported by Execute.
            bool success = true;

            uiService.ExecuteWorkTransactionless(false, UiStrings.ImportEvernoteDialog__Load_Evernote_Notebooks.UiString(), (workUnit) =>
            {
                success = action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Committed;
            });

            if (success)
            {
                if (action.Notebooks.Count == 0)
                    return null;
                else
                {
                    var buttonsVM = new ButtonsViewModel(new ButtonsConfiguration()
                    {
                        IsModal = true,
                        ButtonsType = MessageButtons.OKCancel,
                        OKButtonContent = UiStrings.Global__Import,
                        CancelButtonContent = UiStrings.Global__Cancel
                    });

                    var title = UiStrings.ImportEvernoteDialog__Evernote_Import;
                    var content = new ImportEvernoteDialog(session, uiService, action.Notebooks, action.ExportClinet);

                    var dialog = AtlasDialog.ModalDialog(content, title, buttonsVM);
                    var result = uiService.ShowDialog(dialog);
                    if (result == null)
                    { return null; }
                    else
                    { return content.CreateWorkItems(); }
                }
            }
            else
            {
                // A failure without a SystemError ends without any message.
                var systemError = action.SystemError;
                if (systemError != null)
                {
                    uiService.Error(systemError.EvernoteErrorDecription, UiStrings.ImportEvernoteDialog__Evernote_import_failed.UiString());
                }
                return null;
            }
        }

        /// <summary>
        /// Produces a folder like &lt;user temp&gt;/EvernoteExports/&lt;32 hex digits&gt;. The
        /// random GUID in "N" format gives each call its own folder, and both levels are created if
        /// missing.
        /// </summary>
        private static string GetExportDirectory()
        {
            var exportDirectory = System.IO.Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), "EvernoteExports".NlsNeutral());
            if (!Directory.Exists(exportDirectory))
            {
                Directory.CreateDirectory(exportDirectory);
            }

            var directory = Guid.NewGuid();
            exportDirectory = System.IO.Path.Combine(exportDirectory, directory.ToString("N".NlsNeutral()));
            if (!Directory.Exists(exportDirectory))
            {
                Directory.CreateDirectory(exportDirectory);
            }
            return exportDirectory;
        }

        /// <summary>
        /// Grouping is on until the checkbox handler changes it.
        /// </summary>
        private bool GroupNotesAndAttachments = true;

        /// <summary>
        /// A sender that is not a CheckBox, or an indeterminate checkbox, turns grouping off.
        /// </summary>
        private void Group_Checked(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox == null)
            {
                GroupNotesAndAttachments = false;
                return;
            }
            GroupNotesAndAttachments = checkBox.IsChecked ?? false;
        }

        /// <summary>
        /// Adds a tag named after the note's title, with a new GUID, to the note's own tag list.
        /// This happens only when more than one resource is passed: three attachments get a tag, a
        /// single one does not. The change is made on the Note object that then goes into the work
        /// item.
        /// </summary>
        private void CreateGroupTag(Note note, IEnumerable<IResource> resources)
        {
            if (resources.Count() > 1)
            {
                note.Tags.Add(new Tag(note.Title, Guid.NewGuid()));
            }
        }
    }
}
