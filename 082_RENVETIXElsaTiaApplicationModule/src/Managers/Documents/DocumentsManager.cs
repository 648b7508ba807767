/*
 * Hosts the documents manager window and acts as the interaction service that its view model calls
 * for anything needing UI. That covers word clouds and word lists over selected documents or
 * groups, asking for a renumbering start number or auto-coding options, and adding documents
 * through shared helpers. It also covers opening a new document, relinking a missing external
 * source file and choosing export folders. The constructor's session reaches the view model built
 * in CreateViewModel, which receives this instance as its interaction service. Dialog methods
 * report cancellation as null or false, so the view model can stop without changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.CoreFramework.Projects.Migrations;
using RENVETIX.ElsaTia.Media.AdditionalFormats;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.VideoTranscription;
using RENVETIX.ElsaTia.Model.BusinessModel.VideoTranscription;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.TransferBundle.Migration;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents
{
	/// <summary>
	/// Interaction logic for DocumentsManager.xaml
	/// </summary>
	public partial class DocumentsManager : Manager, IDocumentsManagerViewModelInteractionService, IManagerViewModelInteractionService, IRemembersLastWindowPosition
	{
        /// <summary>
        /// Per-user, per-project setting keyed by a fixed identifier; it is handed out through the
        /// IRemembersLastWindowPosition implementation at the end, so the window position is
        /// remembered separately for each project.
        /// </summary>
        private static readonly Model.Settings.UserProjectSetting<Model.Settings.SimpleValueDictionary> LastWindowPosition = new Model.Settings.UserProjectSetting<Model.Settings.SimpleValueDictionary>(new Model.Settings.SimpleValueDictionarySettingDefinition(new Guid("{33A55F40-EEE4-4E76-84AF-CE5498EFF2EC}".NlsNeutral())));

        /// <summary>
        /// Public application-wide integer settings keyed by fixed identifiers; this class itself
        /// never reads or writes them.
        /// </summary>
        public static readonly Model.Settings.ApplicationSetting<int> OpenOptionSetting = new Model.Settings.ApplicationSetting<int>(new Model.Settings.IntegerSettingDefinition(new Guid("{37F8DA95-2EFE-452D-A769-E0D77C4B94BC}".NlsNeutral())));
        public static readonly Model.Settings.ApplicationSetting<int> AutoOpenOptionSetting = new Model.Settings.ApplicationSetting<int>(new Model.Settings.IntegerSettingDefinition(new Guid("{72C8C757-9E59-45A9-80CE-104E71C59E3D}".NlsNeutral())));

        #region Konstruktoren

        /// <summary>
        /// Parameterless constructor runs only the XAML initialization and passes no session to the
        /// base.
        /// </summary>
        public DocumentsManager()
			: base()
        {
			InitializeComponent();
		}

		/// <summary>
		/// Session-bound constructor; the session goes to the base class, and CreateViewModel and
		/// the interaction methods below read Session from there.
		/// </summary>
		public DocumentsManager(ProjectUiSession session)
            : base(session)
		{
            InitializeComponent();

            // Registers the localized title for the simple-list report under the enum value's
            // name, so reports from this manager get a documents-specific heading.
            ReportTexts.ReportTitle[ReportType.SimpleList.ToString()] = (string)UiStrings.DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___.UiString();
        }
        #endregion

        #region Manager-Overrides

        #region ViewModel

        /// <summary>
        /// Passes this instance as the view model's interaction service, which is how the explicit
        /// interface methods below get called.
        /// </summary>
        protected override IManagerViewModel CreateViewModel()
        {
            return new DocumentsManagerViewModel(Session, this);
        }
        #endregion // ViewModel

        #endregion

        #region IDocumentsManagerViewModelInteractionService

        /// <summary>
        /// Each OpenWordCloud and OpenWordList variant copies the selection into a List of Entity
        /// and tags it with the ScopeClassification matching the element type.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<Document> documents)
        {
            // Without an active region in the main window's primary content there is nowhere to
            // show the view, so the call silently does nothing.
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                // Copying into List<Entity> turns the typed sequence into the element type the
                // coordinator takes; an empty selection is still passed on.
                var documentsCollection = new List<Entity>(documents);
                WordCloudCoordinator.OpenWordCloud(Session, uiService, activeRegion, ScopeClassification.Document, documentsCollection);
            }
        }

        /// <summary>
        /// Same as the document variant but scoped as DocumentGroup, so the coordinator treats each
        /// entity as a group.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<DocumentGroup> documentGroups)
        {
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                var documentsCollection = new List<Entity>(documentGroups);
                WordCloudCoordinator.OpenWordCloud(Session, uiService, activeRegion, ScopeClassification.DocumentGroup, documentsCollection);
            }
        }

        /// <summary>
        /// Word list over individual documents, following the same active-region check as the word
        /// cloud methods.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.OpenWordList(IEnumerable<Document> documents)
        {
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                var documentsCollection = new List<Entity>(documents);
                WordListViewCoordinator.OpenListView(Session, uiService, activeRegion, ScopeClassification.Document, documentsCollection);
            }
        }

        /// <summary>
        /// Word list scoped to document groups rather than single documents.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.OpenWordList(IEnumerable<DocumentGroup> documentGroups)
        {
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                var documentsCollection = new List<Entity>(documentGroups);
                WordListViewCoordinator.OpenListView(Session, uiService, activeRegion, ScopeClassification.DocumentGroup, documentsCollection);
            }
        }

        /// <summary>
        /// Returns null when the dialog is not confirmed, otherwise the start number entered in it.
        /// </summary>
        int? IDocumentsManagerViewModelInteractionService.AskRenumberDocumentsStartNumber()
        {
            var renumberDocumentsDialog = new RenumberDocumentsDialog();
            // ShowDialog yields a nullable bool; comparing with != true treats both false and null
            // as cancellation.
            if (UiService.ShowDialog(renumberDocumentsDialog) != true)
            {
                return null;
            }
            return renumberDocumentsDialog.StartNumber;
        }

        /// <summary>
        /// Adding documents is delegated to the shared AddDocuments helper with this manager's
        /// session and UI service.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromFile()
        {
            AddDocuments.Helper.AddFiles(Session, UiService);
        }

        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromFolder()
        {
            AddDocuments.Helper.AddFolder(Session, UiService);
        }

        void IDocumentsManagerViewModelInteractionService.AddLinkedVideoDocuments()
        {
            AddDocuments.Helper.AddLinkedVideos(Session, UiService);
        }

        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromUrl()
        {
            AddDocuments.Helper.XTestDialog(Session, UiService);
        }

        /// <summary>
        /// Opens the given document through OpenDocumentService, with any UI going through this
        /// manager's UI service.
        /// </summary>
        void IDocumentsManagerViewModelInteractionService.OpenNewDocument(Document doc)
        {
            var openDocParams = new OpenDocumentService.Parameters()
            {
                Document = doc,
                UiService = UiService
            };

            OpenDocumentService.Execute(Session, openDocParams);

        }

        bool IDocumentsManagerViewModelInteractionService.AskAutoCoding(out string codeName, out AutoCodingSearchContext searchContext)
        {
            // Both out values are cleared first so callers see null for each when the dialog is
            // cancelled and false is returned.
            codeName = null;
            searchContext = null;

            var dlg = new AutoCodingDialog(Session);

            if (UiService.ShowDialog(dlg) != true)
            {
                return false;
            }

            codeName = dlg.SelectedCodeName;
            searchContext = dlg.SearchContext;

            return true;
        }

        /// <summary>
        /// Lets the user pick a new file for a document whose current content is externally linked
        /// and relinks it; returns true only when the repair action ran and succeeded.
        /// </summary>
        bool IDocumentsManagerViewModelInteractionService.AskForDocumentSourceReplacementFileAndRepair(Document document)
        {
            var medium = document.Medium;
            var contentHandle = medium?.CurrentContentHandle;

            // Only ExternalLinked content can be repointed; a document without a medium or content
            // handle, or with other content, returns false at once.
            if (contentHandle == null || contentHandle.LocationType != MediaContentLocationType.ExternalLinked)
            {
                return false;
            }

            // The file filter is limited to types matching the medium's media type; with none
            // available no valid file could be picked, so it gives up.
            var supportedTypes = GetSupportedFileTypesService.Execute(Session).Where(typeInfo => typeInfo.MediaContentType == medium.MediaType);
            if (!supportedTypes.Any())
            {
                return false;
            }

            // Repeats until the user cancels, the repair runs, or a non-target validation error
            // appears; a target error shows a warning and reopens the file dialog.
            while (true)
            {
                string initialExtension = null, initialDirectory = null;

                // Seeds the dialog from the old link: a stored path to clip.mp4 in a folder still
                // on disk starts the dialog in that folder with .mp4; a folder that no longer
                // exists is dropped.
                var displayedLocation = contentHandle.ContentLocation;
                if (!string.IsNullOrEmpty(displayedLocation))
                {
                    initialExtension = Path.GetExtension(displayedLocation);

                    var initialDirTemp = Path.GetDirectoryName(displayedLocation);
                    if (Directory.Exists(initialDirTemp))
                    {
                        initialDirectory = initialDirTemp;
                    }
                }

                // Falls back to the medium's own file extension when the stored location is empty
                // or has no extension.
                if (string.IsNullOrEmpty(initialExtension))
                {
                    initialExtension = medium.FileExtension;
                }

                var groupedSupportedTypes = Helper.GroupFilters(supportedTypes);
                // The helper's defaultExtension is only used when initialExtension is still null
                // after the medium fallback.
                var filterTerm = Helper.CreateFilterTerm(groupedSupportedTypes, noFirstIncludeAllSupported: true, out var defaultExtension);

                var parameters = new OpenFilennameParameters
                {
                    DialogTitle = (string)UiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title.UiString(),
                    DefaultDirectory = initialDirectory ?? string.Empty,
                    DefaultExtension = initialExtension ?? defaultExtension,
                    FileTypeFilter = filterTerm,
                    FilterIndex = 0
                };
                var path = UiService.AskForOpenFileName(parameters);

                // A null or empty path means the user cancelled the file dialog.
                if (string.IsNullOrEmpty(path))
                    return false; // aborted

                var action = new RepairLinkedDocumentSourceAction(Session, document, path);

                // Validation runs before any change; with no errors the action executes inside a
                // work unit whose outcome follows its result, committing on success and aborting
                // otherwise.
                var validationErrors = action.GetValidationErrors();
                if (!validationErrors.Any())
                {
                    var success = false;
                    // The lambda records the action's result in success, which is then returned to
                    // the caller.
                    UiService.ExecuteWork(false, UiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair.UiString(), wu =>
                    {
                        success = action.Execute(wu);
                        return success ? Model.Core.WorkUnit.WorkOutcome.Committed : Model.Core.WorkUnit.WorkOutcome.Aborted;
                    });

                    return success; // saved
                }
                else if (!(validationErrors.First() is RepairLinkedDocumentSourceTargetError))
                {
                    // A first error other than a target error is shown as an error and ends the
                    // attempt with false, without reopening the dialog.
                    UiService.Error(validationErrors.First().DefaultErrorText, UiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2.UiString());
                    return false; // this error is an error that should only occur if there are errors in the projectSession (which is impossible)
                }
                else
                {
                    // A RepairLinkedDocumentSourceTargetError is formatted into a warning, after
                    // which the loop reopens the file dialog so the user can choose again.
                    var message = string.Format(UiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg, validationErrors.First().DefaultErrorText);
                    UiService.Warn((UiString)message, UiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3.UiString());
                }
            }
        }

        /// <summary>
        /// Asks for one export folder; returns false without any dialog when the document has no
        /// current content or no supported file type matches its media type.
        /// </summary>
        bool IDocumentsManagerViewModelInteractionService.AskForExportDocumentContentSavePath(Document doc, out string folder, string lastUsedFolder)
        {
            folder = string.Empty;

            var medium = doc.Medium;
            var contentHandle = medium?.CurrentContentHandle;
            if (contentHandle == null)
            {
                return false;
            }
            var supportedTypes = GetSupportedFileTypesService.Execute(Session).Where(typeInfo => typeInfo.MediaContentType == medium.MediaType);
            if (!supportedTypes.Any())
            {
                return false;
            }
            // Uses the Windows Forms folder browser, starting at the last used folder when one is
            // given.
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;
            if (!string.IsNullOrEmpty(lastUsedFolder))
            {
                folderBrowserDialog.SelectedPath = lastUsedFolder;
            }
                
            var result = folderBrowserDialog.ShowDialog();

            // Only OK yields a folder; Abort, Cancel and any other result return false with folder
            // left empty.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                folder = folderBrowserDialog.SelectedPath;
                return true;
            }
            else if(result == System.Windows.Forms.DialogResult.Abort ||
                result == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }
            return false;
        }

        bool IDocumentsManagerViewModelInteractionService.AskForExportDocumentsContentSavePath(IEnumerable<Document> docs, out string folder, string lastUsedFolder)
        {
            folder = string.Empty;

            // Every document must have content and a supported type; the first one failing either
            // test returns false before any dialog appears.
            foreach (var doc in docs)
            {
                var medium = doc.Medium;
                var contentHandle = medium?.CurrentContentHandle;
                if (contentHandle == null)
                {
                    return false;
                }
                // Supported types are fetched anew for each document; an empty docs sequence
                // passes the checks and goes straight to the folder browser.
                var supportedTypes = GetSupportedFileTypesService.Execute(Session).Where(typeInfo => typeInfo.MediaContentType == medium.MediaType);
                if (!supportedTypes.Any())
                {
                    return false;
                }
            }

            #region Bug 3410 exporting multiple documents
            string result;
            // Opens the shared folder browser in the last used folder when given, with a separate
            // localized title for each case.
            if (!string.IsNullOrEmpty(lastUsedFolder))
            {
                result = RENVETIXCommonFileDialog.BrowseForFolder((string)UiStrings.DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder.UiString(),
                    lastUsedFolder);
            }
            else
            {
                result = RENVETIXCommonFileDialog.BrowseForFolder((string)UiStrings.DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2.UiString());
            }

            // A null result means the user cancelled, so folder stays empty and false is returned.
            if (result != null)
            {
                folder = result;
                lastUsedFolder = result;
                return true;
            }
            else
            {
                return false;
            }
            #endregion
        }



        #endregion

        #region Manager-Overrides
        /// <summary>
        /// Localized reason text for a single group that was not deleted, supplied to the base
        /// Manager through this override.
        /// </summary>
        protected override UiString NotDeletedGroupReason
        {
            get
            {
                return UiStrings.DocumentsManager__get_NotDeletedGroupReason.UiString();
            }
        }

        /// <summary>
        /// Plural counterpart of the reason text above, for several groups not deleted.
        /// </summary>
        protected override UiString NotDeletedGroupsReason
        {
            get
            {
                return UiStrings.DocumentsManager__get_NotDeletedGroupsReason.UiString();
            }
        }
        #endregion IManager-Overrides

        #region Implementation of IManagerViewModelInteractionService

        /// <summary>
        /// Delegates to the generic CreateGroup with DocumentGroup and Document as type arguments,
        /// so groups made in this manager are document groups.
        /// </summary>
        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            return CreateGroup<DocumentGroup, Document>(entities);
        }

        #endregion

        #region Implementation of IRemembersLastWindowPosition

        /// <summary>
        /// Exposes the static per-project window position setting to the window-position mechanism.
        /// </summary>
        Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion
    }
}
