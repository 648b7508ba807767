/*
 * Runs the documents manager window as a Manager subclass. It creates its view model with the
 * session and itself, then acts as that view model's interaction service. It turns each request
 * into a dialog, a file or folder picker, or a call to a service: word cruncher, concept, opinion
 * mining, retrieval, word cloud, word list, document opening, adding, transcript import, export
 * path queries and linked-source repair. Most tool openers read the main window's active primary
 * region and drop the request when there is none. Most pickers start in a folder from
 * LastUsedFolderUtility under a per-purpose domain and save the chosen folder back only when it
 * differs, ignoring case. It also supplies list settings, sorted item snapshots, typed group
 * creation, telemetry keys and a help topic.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.ViewModels;

using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using ApplicationModules.Common.AddDocuments;
    using ApplicationModules.Common.Dialogs;
    using ApplicationModules.Common.Services;
    using Common;
    using RENVETIX.ElsaTia.I18N;
    using Model.BusinessModel.Documents;
    using Model.BusinessModel.Documents.Adding;
    using Model.BusinessModel.Documents.Adding.Services;
    using Model.CoreModel;
    using Model.CoreModel.Folders;
    using Model.CoreModel.Groups;
    using Model.MediaModel;
    using Model.Settings;
    using UI;
    using UI.Controls;
    using UI.Controls.Diagrams.Views;
    using UI.Controls.Lists;
    using UI.Services;

    /// <summary>
    /// Interaction logic for DocumentsManager.xaml
    /// </summary>
    public partial class DocumentsManager : Manager, IDocumentsManagerViewModelInteractionService, IManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
    {

        /// <summary>
        /// Per-user project setting that stores the window position as a value dictionary; it is
        /// handed out through IRemembersLastWindowPosition.Setting further down.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{33A55F40-EEE4-4E76-84AF-CE5498EFF2EC}")));

        /// <summary>
        /// OpenOptionSetting - the default opened option when opening the list.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{37F8DA95-2EFE-452D-A769-E0D77C4B94BC}")));

        /// <summary>
        /// AutoOpenOptionSetting - the default opened option when opening the list.
        /// </summary>
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{72C8C757-9E59-45A9-80CE-104E71C59E3D}")));

        /// <summary>
        /// ItemsListDetailsViewSettings
        /// </summary>
        public new static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{14B51E0A-6B1F-4E98-8E50-48D7B7A1C8AB}")));

        /// <summary>
        /// GroupsListDetailsViewSettings
        /// </summary>
        public new static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{3220C3FB-2F56-4FB7-8B02-128525AA21F4}")));

        /// <summary>
        /// ItemsListColumnMigrations
        /// </summary>
        public new static readonly Dictionary<string, string[]> ItemsListColumnMigrations = new Dictionary<string, string[]>
        {
            ["2"] = new[] { "HierarchyIconAndName" },
            ["3"] = new[] { "Id", "HierarchyIconAndNameOnly" }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsManager"/> class.
        /// </summary>
        public DocumentsManager()
        {
            // Only loads the XAML. Unlike the session constructor, it passes nothing to the base
            // and registers no report title.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsManager"/> class for an existing session view model.
        /// </summary>
        /// <param name="session">The session.</param>
        public DocumentsManager(ProjectUiSession session)
            : base(session)
        {
            // The XAML is loaded before the report title is set, so the title is written after the
            // base constructor has run with the session.
            this.InitializeComponent();

            // Registers the localized document report title under the name of ReportType.Document,
            // produced with ToString, so lookups by that name find it.
            this.ReportTexts.ReportTitle[RENVETIX.ElsaTia.ElraVan.ReportType.Document.ToString()] = UiStrings.Global__Document_Report.UiString();
        }

        /// <inheritdoc />
        protected override IManagerViewModel CreateViewModel()
        {
            // The view model gets this manager as its interaction service, so the explicit
            // interface members below are what it calls back into.
            return new DocumentsManagerViewModel(this.Session, this);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<Entity> entities)
        {
            ProjectUiSession session = this.Session;
            IPrimaryRegion activeRegion = this.Session.MainWindow.PrimaryContent.ActiveRegion;
            // With no active primary region the request is dropped silently. Otherwise the
            // entities are copied with ToList and opened with a fixed Document scope.
            if (activeRegion != null)
            {
                OpenWordCruncherService.OpenWordCruncher(session, activeRegion, ScopeClassification.Document, entities.ToList());
            }
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<DocumentGroup> documentGroups)
        {
            ProjectUiSession session = this.Session;
            IPrimaryRegion activeRegion = this.Session.MainWindow.PrimaryContent.ActiveRegion;
            if (activeRegion != null)
            {
                // Groups are copied into a List<Entity> because the service takes entities. The
                // scope is fixed to DocumentGroup here rather than derived from the content as in
                // OpenConcept.
                List<Entity> items = new List<Entity>(documentGroups);
                ScopeClassification scope = ScopeClassification.DocumentGroup;

                OpenWordCruncherService.OpenWordCruncher(session, activeRegion, scope, items);
            }
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenConcept(IEnumerable<Entity> entities)
        {
            ProjectUiSession session = this.Session;
            IPrimaryRegion activeRegion = this.Session.MainWindow.PrimaryContent.ActiveRegion;

            if (activeRegion != null)
            {
                // The scope comes from the content through DetermineScopeClassification, so a
                // mixed selection is sent with the group scope.
                ConceptService.Execute(session, entities.ToList(), DetermineScopeClassification(entities), activeRegion);
            }
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenOpinionMining(IEnumerable<Entity> entities)
        {
            ProjectUiSession session = this.Session;
            IPrimaryRegion activeRegion = this.Session.MainWindow.PrimaryContent.ActiveRegion;

            if (activeRegion != null)
            {
                // Same flow as OpenConcept: active region check, list copy, derived scope, then
                // hand-off to the opinion mining service.
                OpinionMiningService.Execute(session, entities.ToList(), DetermineScopeClassification(entities), activeRegion);
            }
        }

        /// <summary>
        /// A single DocumentGroup anywhere in the sequence makes the whole request group-scoped.
        /// For example, [document A, group G] gives DocumentGroup, while [document A, document B]
        /// or an empty sequence gives Document.
        /// </summary>
        private ScopeClassification DetermineScopeClassification(IEnumerable<Entity> entities)
        {
            if (entities.OfType<DocumentGroup>().Any())
            {
                return ScopeClassification.DocumentGroup;
            }

            return ScopeClassification.Document;   
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenRetrivalTool(List<Document> textDocuments, List<DocumentGroup> groups, List<Folder> folders, RetrievalCategory category)
        {
            IPrimaryRegion activeRegion = this.Session.MainWindow.PrimaryContent.ActiveRegion;
            ProjectUiSession session = this.Session;

            if (activeRegion != null)
            {
                // Documents, groups and folders are passed as separate lists together with the
                // category, and this manager's UiService is used for any dialogs the tool opens.
                RetrievalToolService.Execute(session, textDocuments, groups, folders, activeRegion, category, this.UiService);
            }
        }

        /// <inheritdoc />
        int? IDocumentsManagerViewModelInteractionService.AskRenumberDocumentsStartNumber()
        {
            // The dialog instance is kept in a local so StartNumber can still be read after the
            // modal OK/Cancel window closes.
            RenumberDocumentsDialog renumberDialog = new RenumberDocumentsDialog();

            AtlasDialog dialogWindow = AtlasDialog.ModalDialog(renumberDialog, UiStrings.Global__Renumber_Documents.UiString(), MessageButtons.OKCancel);

            bool? result = this.UiService.ShowDialog(dialogWindow);
            // Any result other than true is treated as cancel, so a dialog that returns false or
            // no result at all yields null. StartNumber is returned only when the user confirms.
            if (result != true)
            {
                return null;
            }

            return renumberDialog.StartNumber;
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromFile()
        {
            // Adding from files, and likewise from a folder or linked videos, is delegated
            // entirely to Helper with the session and this manager's UiService.
            Helper.AddFiles(this.Session, this.UiService);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromFolder()
        {
            Helper.AddFolder(this.Session, this.UiService);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.AddLinkedVideoDocuments()
        {
            Helper.AddLinkedVideos(this.Session, this.UiService);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.ImportTranscripts()
        {
            // The picker starts in the folder last used for transcript import, which is a separate
            // domain from document export.
            string initialDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT);

            string[] files = Helper.GetImportFiles(this.Session, this.Session.MainWindow.UiService, LinkedMediaSupportRule.DefaultForNotLinked(), initialDirectory);
            // An empty selection ends the import without touching the remembered folder.
            if (files.Length == 0)
            {
                return;
            }

            // Only the first selected file's directory is compared and stored as the
            // transcript-import folder.
            string directory = Path.GetDirectoryName(files.First());
            if (!initialDirectory.Equals(directory, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT, directory);
            }

            string[] allowedExtensions = { ".vtt", ".srt", ".rtf", ".txt", ".doc", ".docx" };
            // This call and the picker above use the main window's UiService, not this manager's.
            // The fixed extension list is passed through to Helper.ImportTranscripts with the
            // chosen files.
            Helper.ImportTranscripts(this.Session, this.Session.MainWindow.UiService, files, allowedExtensions);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.AddDocumentsFromUrl()
        {
            Helper.XTestDialog(this.Session, this.UiService);
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.OpenNewDocument(RENVETIX.ElsaTia.Model.CoreModel.Document doc, bool openInEditMode)
        {
            // The parameters carry the dialog service, the document to open and whether it opens
            // in edit mode; OpenDocumentService does the rest.
            OpenDocumentService.Parameters op = new OpenDocumentService.Parameters
            {
                UiService = this.UiService,
                Source = doc,
                OpenInEditMode = openInEditMode
            };

            OpenDocumentService.Execute(this.Session, op);
        }

        /// <inheritdoc />
        bool IDocumentsManagerViewModelInteractionService.AskForExportDocumentContentSavePath(Document doc, out string fileName)
        {
            // The out value is set to empty first, so every return-false path leaves it defined.
            fileName = string.Empty;
            Medium media = doc.Medium;
            // A document without a medium, or with a medium that has no current content handle,
            // has nothing to export.
            if (media?.CurrentContentHandle == null)
            {
                return false;
            }

            // The medium's type must appear among the supported file types, or the export is
            // refused before any dialog is shown.
            if (!GetSupportedFileTypesService.Execute(this.Session).Where(
                    typeInfo => typeInfo.MediaContentType == media.MediaType).Any())
            {
                return false;
            }

            // The default extension comes from the medium first. If that is null or empty, it
            // falls back to DetermineFileExtention by media type, so a Video medium with no stored
            // extension gives "mp4".
            string lastFileExtension = doc.Medium.FileExtension;
            if(string.IsNullOrEmpty(lastFileExtension))
            {
                lastFileExtension = this.DetermineFileExtention(doc.Medium.MediaType);
            }

            IReadOnlyList<string> exportExtensions =
                ExportDocumentHelper.GetExportFileExtensions(doc, lastFileExtension);
            // The first export extension becomes the dialog default. Indexing [0] requires
            // GetExportFileExtensions to return at least one entry.
            lastFileExtension = exportExtensions[0];

            string initialDir = LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTEXPORT);
            string filename = this.UiService.AskForSaveFileName(new SaveFilenNameParameters
            {
                DesiredFileName = ExportDocumentHelper.GetExportFileName(doc),
                DefaultExtension = lastFileExtension,
                FileTypeFilter = ExportDocumentHelper.GetExportFileTypeFilter(exportExtensions),
                DefaultDirectory = initialDir
            });
            // A blank or whitespace name is treated as a cancelled dialog and returns false with
            // fileName left empty.
            if (!string.IsNullOrWhiteSpace(filename))
            {
                // The returned name gets an allowed export extension ensured, while the folder to
                // remember is taken from the raw dialog result.
                fileName = ExportDocumentHelper.EnsureExportFileExtension(filename, exportExtensions);
                string saveDir = Path.GetDirectoryName(filename);
                if (!initialDir.Equals(saveDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTEXPORT, saveDir);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a media type to an extension without a leading dot. Internal and external audio
        /// share "mp3", video shares "mp4", and any type not listed here, for example text, yields
        /// an empty string.
        /// </summary>
        private string DetermineFileExtention(MediaContentType contentType)
        {
            string fileExtension = string.Empty;
            switch (contentType)
            {
                case MediaContentType.ExternalAudio:
                case MediaContentType.Audio:
                    fileExtension = "mp3".NlsNeutral();
                    break;

                case MediaContentType.ExternalVideo:
                case MediaContentType.Video:
                    fileExtension = "mp4".NlsNeutral();
                    break;

                case MediaContentType.Pdf:
                    fileExtension = "pdf".NlsNeutral();
                    break;

                case MediaContentType.Picture:
                    fileExtension = "jpg".NlsNeutral();
                    break;

                default:
                    break;
            }

            return fileExtension;
        }

        /// <inheritdoc />
        bool IDocumentsManagerViewModelInteractionService.AskForExportDocumentsContentSavePath(IEnumerable<Document> docs, out string folder)
        {
            // Each document is checked before any dialog is shown. The first document without
            // content, or with an unsupported media type, aborts with false and folder left empty.
            folder = string.Empty;
            foreach (Document doc in docs)
            {
                Medium media = doc.Medium;
                if (media?.CurrentContentHandle == null)
                {
                    return false;
                }

                // The supported file types are fetched again for every document in the loop.
                if (!GetSupportedFileTypesService.Execute(this.Session).Where(
                        typeInfo => typeInfo.MediaContentType == media.MediaType).Any())
                {
                    return false;
                }
            }

            string initialDir = LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTEXPORT);
            // A folder picker is used instead of a file picker, because each document is saved
            // under its own name inside the chosen folder.
            string dir = this.UiService.AskForDirectoryName(new ChooseDirectoryParameter
            {
                DefaultDirectory = initialDir,
                DialogTitle = UiStrings.Global__Select_a_folder.UiString()
            });

            // An empty result means no folder was chosen. Only a chosen folder that differs from
            // the remembered one, ignoring case, is saved back.
            if (!string.IsNullOrEmpty(dir))
            {
                folder = dir;
                if (!initialDir.Equals(dir, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTEXPORT, dir);
                }
                return true;
            }
            return false;
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.ReportExportFailures(int numberOfDocumentsExported, List<string> exportFailures)
        {
            // The failure texts go into the dialog body. The button set is a single OK button
            // labelled Close on a modal dialog.
            ExportFailureDialogContent dialogResults = new ExportFailureDialogContent(
                exportFailures);
            ButtonsViewModel model = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OK,
                OKButtonContent = UiStrings.Global__Close.UiString()
            });

            string caption = UiStrings.DocumentsManager__Documents_Export.UiString();
            // Zero exports show the fixed "no documents exported" text. Otherwise both counts are
            // formatted in, for example 5 exported and exportFailures.Count of 2 not exported.
            string documentsExportReport = numberOfDocumentsExported == 0
                ? UiStrings.DocumentsManager__No_documents_exported.UiString()
                : string.Format(UiStrings.DocumentsManager__〳0〵_documents_exported〳Period〵_〳1〵_documents_not_exported.UiString(),
                    numberOfDocumentsExported, exportFailures.Count);

            AtlasDialog dialog = AtlasDialog.ModalDialog(dialogResults, caption, documentsExportReport, model);
            this.UiService.ShowDialog(dialog);
        }

        /// <inheritdoc />
        string IDocumentsManagerViewModelInteractionService.QueryImageExportFile(string filename)
        {
            // Image export remembers its folder under the reporting domain, not the document
            // export domain used above.
            string initialDir = LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);
            string saveFilename = this.UiService.AskForSaveFileName(new SaveFilenNameParameters
            {
                DesiredFileName = filename,
                DefaultExtension = "PNG".NlsNeutral(),
                FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png.UiString(),
                DialogTitle = UiStrings.DocumentsManager__Export_Documents_Treemap_as_Image.UiString(),
                DefaultDirectory = initialDir
            });
            // The remembered folder is updated only for a non-empty name, and the dialog's result
            // is returned as is, so an empty answer reaches the caller unchanged.
            if (!string.IsNullOrEmpty(saveFilename))
            {
                string saveDir = Path.GetDirectoryName(saveFilename);
                if (!initialDir.Equals(saveDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, saveDir);
                }
            }

            return saveFilename;
        }

        /// <inheritdoc />
        void IDocumentsManagerViewModelInteractionService.RefreshList()
        {
            (this.ItemsList?.ItemsSource as HierarchicalListCollectionView)?.Refresh();
        }

        /// <inheritdoc />
        string IDocumentsManagerViewModelInteractionService.ActiveSortPropertyName => this.ItemsList?.ActiveSortPropertyName;

        /// <inheritdoc />
        protected override UiString NotDeletedGroupReason
        {
            get
            {
                return UiStrings.Global__Document_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();
            }
        }

        /// <inheritdoc />
        protected override UiString NotDeletedGroupsReason
        {
            get
            {
                return UiStrings.DocumentsManager__Document_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in.UiString();
            }
        }

        /// <inheritdoc />
        TagDistributionDiagram IDocumentsManagerViewModelInteractionService.GetDiagram()
        {
            // Diagram may hold the chart itself or a Border that wraps it. Null, any other
            // element, or a Border whose child is not a TagDistributionDiagram all give null.
            switch (this.Diagram)
            {
                case null:
                    return null;

                case TagDistributionDiagram diagram:
                    return diagram;

                case Border diagram:
                    return diagram.Child as TagDistributionDiagram;

                default:
                    return null;
            }
        }

        /// <inheritdoc />
        public override IReadOnlyCollection<Entity> GetAllItemsSorted()
        {
            // Items from the list are first filtered by the global search text, then passed
            // through GetGlobalFilteredEntities, and finally copied to an array so the result is a
            // snapshot.
            IEnumerable<Entity> entities = this.ItemsList.GetAllItems<IEntityViewModel>(filterByGlobalSearchText: true).Select(viewModel => viewModel.Entity);
            entities = this.GetGlobalFilteredEntities(entities);
            return entities.ToArray();
        }

        /// <inheritdoc />
        public override IReadOnlyCollection<Entity> GetSelectedItemsSorted()
        {
            // Selected items get only the search-text filter, without the
            // GetGlobalFilteredEntities step used for all items, and ItemsList is assumed to be
            // set here.
            return this.ItemsList.GetSelectedItems<IEntityViewModel>(filterByGlobalSearchText: true)
                       .Select(viewModel => viewModel.Entity)
                       .ToArray();
        }

        /// <inheritdoc />
        public override IReadOnlyCollection<Entity> GetFilteredItemsSorted()
        {
            // Unlike the two methods above, a missing ItemsList yields an empty array instead of a
            // dereference.
            return this.ItemsList?.GetFilteredItems<IEntityViewModel>(filterByGlobalSearchText: true)
                      .Select(viewModel => viewModel.Entity)
                      .ToArray() ?? Array.Empty<Entity>();
        }

        /// <inheritdoc />
        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            // Group creation is typed to DocumentGroup containing Document entities, so the shared
            // base logic builds document groups.
            return this.CreateGroup<DocumentGroup, Document>(entities);
        }

        /// <inheritdoc />
        Group IManagerViewModelInteractionService.CreateSmartGroup(IEnumerable<Entity> entities, Model.BusinessModel.Groups.DefaultQueryOperator defaultOperator)
        {
            // Smart groups are typed to DocumentGroup and use the query operator chosen by the
            // caller.
            return this.CreateSmartGroup<DocumentGroup>(entities, defaultOperator);
        }
        
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        string IItemWithHelp.GetHelpTopic()
        {
            // Returns the documents manager's help id for the help system.
            return HelpIdHelper.DocumentManagerId;
        }

        /// <summary>
        /// Telemetry keys for feature use and for duration both name the documents manager.
        /// </summary>
        protected override string FeatureTelemetryKey => "Feature.Manager.Documents";

        protected override string DurationTelemetryKey => "Duration.Manager.Documents";

        private void TagDistributionDiagram_EntityDoubleClicked(object sender, RoutedEventArgs e)
        {
            // The routed args are cast to the chart's double-click args. Only a double-click on a
            // Tag opens anything; other entity types are ignored.
            ChartControlBase.EntityDoubleClickedEventArgs chartClickedEventArgs = e as ChartControlBase.EntityDoubleClickedEventArgs;
            if (!(chartClickedEventArgs.Entity is Tag))
            {
                return;
            }

            // Each quotation behind the clicked bar is wrapped in a LocationContext for the
            // quotation reader.
            var locationContexts = chartClickedEventArgs.Quotations.Select(t => new Model.QuotationLocation.LocationContext(t)).ToArray();

            // The caption count is the number of contexts, so three quotations for a code named
            // "Interview" produce a caption with 3 and that name.
            UiString caption = string.Format(UiStrings.Global__〳0〵_Quotations_for_Code_〳1〵, locationContexts.Length, ((Tag)chartClickedEventArgs.Entity).Name).UiString();
            // The reader opens as a floating window using this manager's UiService.
            OpenQuotationReaderService.Parameters parameters = new OpenQuotationReaderService.Parameters(locationContexts)
            {
                Caption = caption,
                Floating = true,
                UiService = this.UiService,
            };

            OpenQuotationReaderService.Execute(this.Session, parameters);
        }
    
        #region Joined from the other version of the documents manager (word cloud and list, auto coding, source repair, export to a folder)

        void IDocumentsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<Document> documents)
        {
            // The word cloud opens only in an active region. The dialog service here comes from
            // the main window cast to IUiServiceHost, not from this manager.
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                var documentsCollection = new List<Entity>(documents);
                WordCloudCoordinator.OpenWordCloud(Session, uiService, activeRegion, ScopeClassification.Document, documentsCollection);
            }
        }

        void IDocumentsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<DocumentGroup> documentGroups)
        {
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                // Groups are copied into an entity list and sent with the DocumentGroup scope; the
                // document overload above uses the Document scope.
                var documentsCollection = new List<Entity>(documentGroups);
                WordCloudCoordinator.OpenWordCloud(Session, uiService, activeRegion, ScopeClassification.DocumentGroup, documentsCollection);
            }
        }

        void IDocumentsManagerViewModelInteractionService.OpenWordList(IEnumerable<Document> documents)
        {
            // The word list follows the same pattern as the word cloud, with the same active
            // region check and main window UiService.
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                var documentsCollection = new List<Entity>(documents);
                WordListViewCoordinator.OpenListView(Session, uiService, activeRegion, ScopeClassification.Document, documentsCollection);
            }
        }

        void IDocumentsManagerViewModelInteractionService.OpenWordList(IEnumerable<DocumentGroup> documentGroups)
        {
            var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
            var uiService = ((IUiServiceHost)Session.MainWindow).UiService;
            if (activeRegion != null)
            {
                // Group variant of the word list, sent with the DocumentGroup scope.
                var documentsCollection = new List<Entity>(documentGroups);
                WordListViewCoordinator.OpenListView(Session, uiService, activeRegion, ScopeClassification.DocumentGroup, documentsCollection);
            }
        }
        bool IDocumentsManagerViewModelInteractionService.AskAutoCoding(out string codeName, out AutoCodingSearchContext searchContext)
        {
            // Both out values stay null unless the dialog is confirmed, so callers get null on
            // cancel.
            codeName = null;
            searchContext = null;

            var dlg = new AutoCodingDialog(Session);

            if (UiService.ShowDialog(dlg) != true)
            {
                return false;
            }

            // On confirmation the chosen code name and search context are copied out of the closed
            // dialog.
            codeName = dlg.SelectedCodeName;
            searchContext = dlg.SearchContext;

            return true;
        }

        bool IDocumentsManagerViewModelInteractionService.AskForDocumentSourceReplacementFileAndRepair(Document document)
        {
            // Only documents whose current content is linked externally can have their source
            // replaced. Any other location type, or a missing medium or handle, returns false at
            // once.
            var medium = document.Medium;
            var contentHandle = medium?.CurrentContentHandle;

            if (contentHandle == null || contentHandle.LocationType != MediaContentLocationType.ExternalLinked)
            {
                return false;
            }

            // The supported-types query is deferred, so it runs again for the Any check and for
            // each GroupFilters call inside the loop.
            var supportedTypes = GetSupportedFileTypesService.Execute(Session).Where(typeInfo => typeInfo.MediaContentType == medium.MediaType);
            if (!supportedTypes.Any())
            {
                return false;
            }

            // The loop prompts for a replacement file until the user cancels, the repair runs, or
            // a validation error other than a target error ends it.
            while (true)
            {
                string initialExtension = null, initialDirectory = null;

                // The picker starts from the current, possibly broken, location: its extension,
                // and its directory only if that directory still exists.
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

                // When the stored location gives no extension, the medium's own file extension is
                // used, and after that the filter's default extension.
                if (string.IsNullOrEmpty(initialExtension))
                {
                    initialExtension = medium.FileExtension;
                }

                // The file filter is built from the supported types grouped by Helper, with all:
                // false, and the filter's default extension is returned alongside it.
                var groupedSupportedTypes = Helper.GroupFilters(supportedTypes);
                var filterTerm = Helper.CreateFilterTerm(groupedSupportedTypes, all: false, out var defaultExtension);

                var parameters = new OpenFilennameParameters
                {
                    DialogTitle = (string)CommonUiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title.UiString(),
                    DefaultDirectory = initialDirectory ?? string.Empty,
                    DefaultExtension = initialExtension ?? defaultExtension,
                    FileTypeFilter = filterTerm,
                    FilterIndex = 0
                };
                var path = UiService.AskForOpenFileName(parameters);

                if (string.IsNullOrEmpty(path))
                    return false; // aborted

                // The repair action is validated against the chosen path before anything is
                // executed.
                var action = new RepairLinkedDocumentSourceAction(Session, document, path);

                var validationErrors = action.GetValidationErrors();
                if (!validationErrors.Any())
                {
                    var success = false;
                    // The repair runs inside a work unit. A successful Execute commits it, a
                    // failed one aborts it, and the captured success flag becomes the method's
                    // result.
                    UiService.ExecuteWork(false, CommonUiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair.UiString(), wu =>
                    {
                        success = action.Execute(wu);
                        return success ? Model.Core.WorkUnit.WorkOutcome.Committed : Model.Core.WorkUnit.WorkOutcome.Aborted;
                    });

                    return success; // saved
                }
                else if (!(validationErrors.First() is RepairLinkedDocumentSourceTargetError))
                {
                    // A validation error that is not a target error is shown as an error and ends
                    // the repair with false.
                    UiService.Error(validationErrors.First().DefaultErrorText, CommonUiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2.UiString());
                    return false; // this error is an error that should only occur if there are errors in the projectSession (which is impossible)
                }
                else
                {
                    // A target error is shown as a warning with its default text. The loop then
                    // continues so the user can pick another file.
                    var message = string.Format(CommonUiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg, validationErrors.First().DefaultErrorText);
                    UiService.Warn((UiString)message, CommonUiStrings.DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3.UiString());
                }
            }
        }

        /// <summary>
        /// This overload uses a Windows Forms folder browser started at the caller's lastUsedFolder
        /// when one is given, and saves nothing to LastUsedFolderUtility.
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
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;
            if (!string.IsNullOrEmpty(lastUsedFolder))
            {
                folderBrowserDialog.SelectedPath = lastUsedFolder;
            }
                
            var result = folderBrowserDialog.ShowDialog();

            // Only OK returns true with the selected path. Abort, Cancel and any other result
            // return false with folder left empty.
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

            // All documents must pass the same content and supported-type checks before the folder
            // dialog is shown; the first failure returns false.
            foreach (var doc in docs)
            {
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
            }

            #region Exporting multiple documents
            string result;
            // A known last folder opens the folder browser there with one caption; otherwise a
            // second caption string is used with no start folder.
            if (!string.IsNullOrEmpty(lastUsedFolder))
            {
                result = UI.Controls.Dialogs.RENVETIXCommonFileDialog.BrowseForFolder((string)CommonUiStrings.DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder.UiString(),
                    lastUsedFolder);
            }
            else
            {
                result = UI.Controls.Dialogs.RENVETIXCommonFileDialog.BrowseForFolder((string)CommonUiStrings.DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2.UiString());
            }

            // A null result means no folder was chosen; any other result is returned as the export
            // folder.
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
}
}
