/*
 * Drives the import of social network comments from an Excel export file into a project document.
 * The command handler checks the disclaimer, asks for a file and parses it synchronously with
 * ExportCommentsImporter. It then runs the import inside a transactionless UI work operation that
 * shows progress and allows cancel. StartImport first obtains a tag group named after the social
 * network. It then feeds the parsed links to SocialMediaCommentImportAction, either in one pass or
 * in chunks of ChunkSize, each in its own work unit. CurrentDocument carries the document created
 * by the first chunk into later ones; at the end that document is opened in a new tab and the
 * field is cleared.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using System.IO;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common.Async;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SocialMediaCommentImport;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using Link = RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Link;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport
{
    /// <summary>
    /// Interaction logic for MainRibbon.xaml
    /// </summary>
    [ExcludeFromCodeCoverage] //Untestable GUI component
    public partial class MainRibbon : Ribbon
    {
        private readonly ProjectUiSession Session;

        /// <summary>
        /// Path of the file chosen for the current import. It is kept in a field so the error
        /// handler can name it in its messages, and it stays empty until a file is chosen.
        /// </summary>
        private string ExportCommentsImportFile = string.Empty;

        public MainRibbon()
        {
            InitializeComponent();
            // Links are imported in batches of this size. The session constructor chains here, so
            // every instance starts with 100.
            ChunkSize = 100;
        }

        public MainRibbon(ProjectUiSession session) : this()
        {
            Session = session;
        }

        private IUiService UiService
        {
            get
            {
                // Requires the session's main window to implement IUiServiceHost; otherwise the
                // cast throws InvalidCastException.
                return ((IUiServiceHost)Session.MainWindow).UiService;
            }
        }

        /// <summary>
        /// Must be positive for a chunked import to do anything. With 0, NextChuckSize returns 0 at
        /// once and the loop never runs.
        /// </summary>
        public int ChunkSize { get; set; }

        #region Dependency Propery: ImportExportCommentsFromExcel

        /// <summary>
        /// Dependency property so the import command can be bound from XAML; it defaults to null.
        /// </summary>
        public static readonly DependencyProperty ImportExportCommentsFromExcelProperty = DependencyProperty.Register("ImportExportCommentsFromExcel", typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(null));

        public GenericCommand ImportExportCommentsFromExcel
        {
            get
            {
                return (GenericCommand)GetValue(ImportExportCommentsFromExcelProperty);
            }
            set
            {
                SetValue(ImportExportCommentsFromExcelProperty, value);
            }
        }

        /// <summary>
        /// Handler behind the import command. Parsing runs on the calling thread before any work
        /// operation starts, so parser exceptions reach the catch below and are reported with a
        /// null worker.
        /// </summary>
        private void ImportExportCommentsFromExcel_Execute(object sender, GenericCommand.ExecuteEventArgs e)
        {
            RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Feature.Import.SocialNetworkComments", null, null);

            // Captured once here and later passed to StartImport as its UI service.
            var service = UiService;

            // First, ask to accept disclaimer
            if (ShowDisclaimer())
            {
                // ShowDisclaimer returns true when the user did not accept, which ends the command
                // with no further prompt.
                return;
            }

            ExportCommentsImportFile = AskForExportCommentsFile();

            // Null or empty means the file dialog was cancelled.
            if (string.IsNullOrEmpty(ExportCommentsImportFile))
            {
                return;
            }

            var stopWatch = Stopwatch.StartNew();

            ExportCommentsImporter importer = null;
            string message = string.Empty;
            CommentsDocument results = null;

            try
            {
                importer = new ExportCommentsImporter(ExportCommentsImportFile);
                // A null result leaves its reason in message, which the work lambda shows as a
                // warning.
                results = importer.Process(out message);
            }
            catch (Exception ex)
            {
                ImportSocialMediaComments_Error(null, ex);
                return;
            }

            // Runs the import as a work operation without a surrounding transaction, with
            // ImportSocialMediaComments_Error as its error callback; each chunk later opens its
            // own work unit.
            UiService.ExecuteWorkTransactionless(true, MainRibbon__Importing_ExportComments〳Period〵com_File.UiString(), MainRibbon__Successfully_imported_ExportComments〳Period〵com_file〳Period〵.UiString(), Global__Saving_Work.UiString(),
                                                 ImportSocialMediaComments_Error,
                                                 (workUnit) =>
                                                 {
                                                     if (results == null)
                                                     {
                                                         // The warning goes through the Dispatcher so the
                                                         // dialog is shown on the UI thread.
                                                         this.Dispatcher.Invoke(() =>
                                                         {
                                                             return UiService.Warn((UiString)message, MainRibbon__Warning.UiString(),
                                                                                        MessageButtons.OK);
                                                         });

                                                         return WorkUnit.WorkOutcome.FailureDuringExecution;
                                                     }

                                                     // The importer's SocialNetwork value, converted to
                                                     // text, names the tag group.
                                                     StartImport(results, service, workUnit.AsyncClient, importer.SocialNetwork.ToString());

                                                     // A cancel reports the whole operation as failed;
                                                     // StartImport has already stopped before starting
                                                     // any further chunk.
                                                     if (workUnit.AsyncClient.IsCanceled)
                                                     {
                                                         return WorkUnit.WorkOutcome.FailureDuringExecution;
                                                     }

                                                     return WorkUnit.WorkOutcome.Success;
                                                 });
            stopWatch.Stop();
        }

        #endregion

        /// <summary>
        /// Document created by the first import chunk. Later chunks receive it so their comments
        /// land in the same document. StartImport clears it at the end, so the next import creates
        /// a new document.
        /// </summary>
        private RENVETIX.ElsaTia.Model.CoreModel.Document CurrentDocument;

        /// <summary>
        /// Coordinates a whole import. It gets the tag group, shows determinate progress over all
        /// links, imports in one call or in chunks, and then opens the resulting document in a new
        /// tab on the UI thread.
        /// </summary>
        private void StartImport(CommentsDocument results, IUiService uiService, IWorkClient client, string socialNetworkName)
        {
            // first get or create code group
            var codeGroup = GetOrCreateCodeGroup(socialNetworkName);

            // Prepare work for import
            var links = results.Links.ToArray();
            var total = results.Links.Count();
            var documentfilename = results.Name;

            client.SetProgress(0, total, 0);
            client.IsCancelEnabled = true;
            client.IsProgressVisible = true;

            var helper = new ImportHelper();
            // Fewer links than ChunkSize go through one call, while exactly ChunkSize or more take
            // the chunked loop. An empty file has total 0 and takes the single call with an empty
            // array.
            if (total < this.ChunkSize)
            {
                StartImport(uiService, helper, links, codeGroup, client, total, documentfilename);
            }
            else
            {
                var start = 0;
                var length = NextChuckSize(start, links);

                // Example with 250 links and ChunkSize 100: lengths 100, 100 and 50 are copied
                // from starts 0, 100 and 200. Then NextChuckSize(250) returns 0 and the loop ends.
                while (length > 0)
                {
                    var newLinks = new Link[length];
                    Array.Copy(links, start, newLinks, 0, length);

                    // Before each chunk starts, progress is set to the number of links already
                    // handed to earlier chunks.
                    client.SetProgress(0, total, start);
                    StartImport(uiService, helper, newLinks, codeGroup, client, total, documentfilename);

                    // After a cancel, no further chunks start, so links after start + length are
                    // not imported.
                    if (client.IsCanceled)
                    {
                        break;
                    }

                    // Forces a full collection and waits for finalizers between chunks, releasing
                    // objects from the finished chunk before the next one is copied and imported.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    start += length;
                    length = NextChuckSize(start, links);
                }
            }

            // Null when no chunk produced a document; in that case nothing is opened.
            if (CurrentDocument != null)
            {
                // Opening a tab touches UI elements, so the call is marshalled to the UI thread.
                this.Dispatcher.Invoke(() =>
                {
                    OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
                    {
                        Source = CurrentDocument,
                        UiService = uiService,
                        OpenMode = OpenDocumentService.OpenMode.AlwaysOpenNewTab,
                    });
                });
            }

            // Reset so a later import on this ribbon does not add to this document. The progress
            // bar is hidden here even after a cancel.
            CurrentDocument = null;
            client.IsProgressVisible = false;
        }

        /// <summary>
        /// Imports one batch of links in its own work unit under the social comments undo name.
        /// Integrity check results are reset before the batch and checked after it, with problems
        /// reported through uiservice.
        /// </summary>
        private void StartImport(IUiService uiservice, ImportHelper helper, Link[] links, TagGroup codeGroup, IWorkClient client, int total, string documentfilename)
        {
            // With ThrowExceptionIfSanityCheckFails off, a failed sanity check does not make
            // ExecuteWork throw.
            var executeParameters = new WorkUnit.ExecuteParameters(Session.ApplicationSession)
            {
                ThrowExceptionIfSanityCheckFails = false,
                UndoName = (string)Global__Social_Network_Comments_Import.UiString(),
            };


            Session.ResetAutomaticIntegrityCheckResults();

            RENVETIX.ElsaTia.Model.Core.WorkUnit.ExecuteWork(executeParameters, workUnit =>
              {
                  // CurrentDocument is null for the first batch. Passing it in lets later batches
                  // add to the document the first one created.
                  var socialMediaCommentImportAction = new SocialMediaCommentImportAction(Session, links, codeGroup, documentfilename, CurrentDocument, total, client);

                  socialMediaCommentImportAction.Execute(workUnit);

                  // Only the first batch's document is kept; later batches leave the field
                  // unchanged.
                  if (CurrentDocument == null)
                      CurrentDocument = socialMediaCommentImportAction.GetCurrentDocument();
              });

            Session.CheckAutomaticIntegrityCheckResults(uiservice);
        }

        /// <summary>
        /// Returns how many links the next chunk takes from start: ChunkSize while enough remain,
        /// the remainder for the last chunk, and 0 once start reaches the end. With 250 links and
        /// ChunkSize 100, start 200 gives 50.
        /// </summary>
        private int NextChuckSize(int start, Link[] cases)
        {
            if (start >= cases.Length)
            {
                return 0;
            }

            if (start + ChunkSize > cases.Length)
            {
                return cases.Length - start;
            }

            return ChunkSize;
        }

        /// <summary>
        /// Error callback for both the parse failure and the work operation. IO errors are first
        /// given to HandleIOExceptions along with the chosen file name. If it reports them handled,
        /// nothing more is shown; otherwise a generic error names the file.
        /// </summary>
        private void ImportSocialMediaComments_Error(RENVETIX.ElsaTia.Common.Async.IWorker worker, Exception exception)
        {
            UiString dialogTitle = MainRibbon__Social_Network_Comments_Import_Failed.UiString();

            var errorParameters = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = ExportCommentsImportFile,
                IsForFile = true,
                DialogTitle = dialogTitle,
                AccessType = AccessType.ReadData
            };

            if (UiService.HandleIOExceptions(exception, errorParameters))
            { return; }

            UiString Text = MainRibbon__The_file_〳0〵_cannot_be_imported〳Period〵.UiString();
            // The localized text is used as a format string, with the file path as its only
            // argument.
            Text = (UiString)string.Format((string)Text, ExportCommentsImportFile);
            UiService.Error(Text, dialogTitle);
        }

        /// <summary>
        /// Shows an open-file dialog for Excel files, starting in the last folder used for
        /// structured document import. Returns the chosen path, or an empty string on cancel.
        /// </summary>
        private string AskForExportCommentsFile()
        {
            var lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, false);

            var parameters = new OpenFilennameParameters
            {
                DialogTitle = (string)Global__Survey_File_Import.UiString(),
                DefaultExtension = "xlsx".NlsNeutral(),
                DefaultDirectory = lastUsedFolder,
                MaxPathLength = 218,
                FileTypeFilter = (string)MainRibbon__Excel_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx.UiString(),
                FilterIndex = 0,
                DereferenceLinks = false
            };

            string file = UiService.AskForOpenFileName(parameters);

            if (string.IsNullOrEmpty(file))
            {
                return string.Empty;
            }

            string selectedDir = Path.GetDirectoryName(file);
            // Saves the folder only when it differs from the stored one, ignoring case, so the
            // next dialog opens where the user last picked a file.
            if (!lastUsedFolder.Equals(selectedDir, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, selectedDir);
            }

            return file;
        }

        /// <summary>
        /// Returns true when the import should stop. A stored hide choice skips the dialog and
        /// returns false. Otherwise the modal dialog decides: a result of false or null returns
        /// true.
        /// </summary>
        private bool ShowDisclaimer()
        {
            var disclaimer = new Disclaimer(Session);

            if (disclaimer.ShouldHide())
            {
                return false;
            }

            var viewmodel = new DisclaimerButtonsViewModel(Session);

            UiString DialogTitle = MainRibbon__Social_Network_Comments.UiString();

            var dialog = AtlasDialog.ModalDialog(disclaimer, DialogTitle, viewmodel);
            var dialogResult = UiService.ShowDialog(dialog);

            return !dialogResult.GetValueOrDefault();
        }

        /// <summary>
        /// Runs its own work unit to get the tag group for this social network, using a localized
        /// name pattern with the network name as its argument. The group assigned inside the lambda
        /// is returned after ExecuteWork completes. Integrity results are reset here but not
        /// checked.
        /// </summary>
        private TagGroup GetOrCreateCodeGroup(string socialNetworkName)
        {
            var executeParameters = new WorkUnit.ExecuteParameters(Session.ApplicationSession)
            {
                ThrowExceptionIfSanityCheckFails = false,
            };


            Session.ResetAutomaticIntegrityCheckResults();

            var groupName = string.Format(Global__〳0〵_users, socialNetworkName);

            TagGroup group = null;

            RENVETIX.ElsaTia.Model.Core.WorkUnit.ExecuteWork(executeParameters, workUnit =>
            {
                group = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(groupName, workUnit, Session, false);
            });

            return group;
        }
    }
}
