/*
 * Builds the WPF right-click menu and its commands for a selection in a folder tree, where each
 * folder holds entities of one content type: documents, codes (EntityType.Tag), memos or network
 * views. Nearly every decision reads the first selected Folder's ContentType, so a mixed selection
 * is treated as if every folder had that type. CreateCommands wires each GenericCommand to an
 * *_Execute handler, and GetStandardContextMenu then adds most items only when the matching Can*
 * property holds. Handlers re-read the selection through CheckIfAnySelected when they run, then
 * hand the real work to services, dialog clients or actions executed inside UiService work units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using static RENVETIX.ElsaTia.Model.CoreModel.Entity;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Subclass of EntityContextMenu that supplies folder-specific overrides for the base's service
    /// helpers and menu building; the standard menu is the only one it builds, since
    /// GetGenericContextMenu returns null.
    /// </summary>
    public class FolderContextMenu : EntityContextMenu
    {
        /// <summary>
        /// Passes all arguments to the base unchanged; the folder commands come from the
        /// CreateCommands override rather than from this constructor.
        /// </summary>
        public FolderContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        #region General

        /// <summary>
        /// Based on first selected folder
        /// </summary>
        public EntityType ContentType => GetSelectedFolder()?.ContentType ?? default;

        /// <summary>
        /// These flags compare only the first selected folder's ContentType; with no folder
        /// selected, ContentType falls back to default(EntityType).
        /// </summary>
        private bool IsTagFolder => ContentType == EntityType.Tag;
        private bool IsMemoFolder => ContentType == EntityType.Memo;
        private bool IsNetworkFolder => ContentType == EntityType.NetworkView;
        private bool IsDocumentFolder => ContentType == EntityType.Document;

        /// <summary>
        /// True only when exactly one Folder is in the selection; non-folder entities are ignored
        /// in the count, and a null selection compares null with 1 and yields false. The CanAdd*
        /// properties require it so new items have a single target folder.
        /// </summary>
        private bool IsSingleFolderSelected => CheckIfAnySelected()?.OfType<Folder>().Count() == 1;

        #endregion

        #region Service Helpers

        protected override EntityType ItemEntityType => EntityType.Quotation;

        /// <summary>
        /// Document folders get Document scope; every other content type, tag folders included,
        /// falls back to General.
        /// </summary>
        protected override ScopeClassification GetScopeClassification =>
            IsDocumentFolder ? ScopeClassification.Document : ScopeClassification.General;

        /// <summary>
        /// Decides whether text-based tools have anything to work on. For document folders it asks
        /// whether any document collected from document-type folders is searchable; for tag
        /// folders, whether any collected tag has text quotations, with isAISummary forwarded. Memo
        /// and network folders answer false.
        /// </summary>
        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            if (IsDocumentFolder)
            {
                // GetDocumentsFromSelectedFolders looks only at folders whose own ContentType is
                // Document, so in a mixed selection the other folders add nothing.
                return GetDocumentsFromSelectedFolders().Any(d => CommonCommands.IsSearchableDocument(d, true));
            }

            // A null result from DetermineTagsWithTextQuotations counts as no text.
            if (IsTagFolder)
                return CommonCommands.DetermineTagsWithTextQuotations(GetTagsFromSelectedFolders(), isAISummary)?.Any() ?? false;

            return false;
        }

        /// <summary>
        /// Hands the selected folders themselves, not their contents, to the word-frequency tool;
        /// gives an empty list rather than null when nothing is selected.
        /// </summary>
        protected override List<Entity> GetWordCruncherEntities(bool getAll) => GetSelectedFolders()?.Cast<Entity>().ToList() ?? new List<Entity>();

        /// <summary>
        /// The selected folders go in as the folder argument while the entity and group lists stay
        /// empty; the generic list types, Document or Tag, tell the retrieval service which kind of
        /// folder it receives. Folders of other content types open nothing.
        /// </summary>
        protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        {
            var entities = GetSelectedFolders();
            // IsNullOrEmpty covers both the null from GetSelectedFolders when nothing is selected
            // and a selection that holds no folders.
            if (entities.IsNullOrEmpty()) return;

            if (IsDocumentFolder)
            {
                RetrievalToolService.Execute(Session, new List<Document>(), new List<DocumentGroup>(), entities, region, category, UiService);
                return;
            }

            if (IsTagFolder)
                RetrievalToolService.Execute(Session, new List<Tag>(), new List<TagGroup>(), entities, region, category, UiService);
        }

        /// <summary>
        /// Same dispatch as OpenRetrievalTool, but the content type travels as AISourceMode and
        /// every other source is null; OpenAITool&lt;T&gt; repeats this pattern for the other AI
        /// strategies.
        /// </summary>
        protected override void OpenAISummary(bool getAll)
        {
            var entities = GetSelectedFolders();
            if (entities.IsNullOrEmpty()) return;

            if (IsDocumentFolder)
            {
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, null, entities, AISourceMode.Document);
                return;
            }

            if (IsTagFolder)
            {
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, null, entities, AISourceMode.Tag);
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Base commands are created first, then the folder-specific ones. The three AI commands
        /// take a bool getAll parameter and a CanExecute that checks HasAnyText, while the others
        /// are built without a CanExecute delegate and depend on the menu builder to show or hide
        /// them.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            AddCodeCommand = new GenericCommand(AddCode_Execute);
            AddMemoCommand = new GenericCommand(AddMemo_Execute);
            AddNetworkCommand = new GenericCommand(AddNetwork_Execute);
            ImportDocumentsCommand = new GenericCommand(ImportDocuments_Execute);
            ImportDocumentFromFolderCommand = new GenericCommand(ImportDocumentFromFolder_Execute);
            ImportLinkedVideoCommand = new GenericCommand(ImportLinkedVideo_Execute);
            CreateNewGeoDocumentCommand = new GenericCommand(CreateNewGeoDocument_Execute);
            CreateNewTextDocumentCommand = new GenericCommand(CreateNewTextDocument_Execute);
            CreateSmartCodeCommand = new GenericCommand(CreateSmartCode_Execute);

            OpenAICodingCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingCommand_Execute);
            OpenAICodingIntentionalCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingIntentionalCommand_Execute);
            OpenAIConversationalAICommand = new GenericCommand<bool>(OpenAIConversationalAICommand_CanExecute, OpenAIConversationalAICommand_Execute);

            SetGlobalFilterCommand = new GenericCommand(SetGlobalFilterCommand_Execute);
            ClearGlobalFilterCommand = new GenericCommand(ClearGlobalFilterCommand_Execute);
        }

        /// <summary>
        /// A new folder goes under the first selected folder, or gets null as its parent when no
        /// folder is selected.
        /// </summary>
        protected override Folder GetParentFolderForNewFolder() => GetSelectedFolder();

        /// <summary>
        /// The manager is chosen by the first folder's ContentType, but the whole selection,
        /// non-folder entities included, is passed as Entities. Unlisted content types fall through
        /// and open nothing.
        /// </summary>
        protected override void OpenManagerCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            var parentFolder = entities?.OfType<Folder>().FirstOrDefault();
            if (parentFolder is null) return;

            var p = new OpenManagerService.Parameters
            { Entities = entities };

            switch (parentFolder.ContentType)
            {
                case EntityType.Document:
                    OpenDocumentsManagerService.Execute(Session, p);
                    break;
                case EntityType.Memo:
                    OpenMemosManagerService.Execute(Session, p);
                    break;
                case EntityType.NetworkView:
                    OpenNetworkViewsManagerService.Execute(Session, p);
                    break;
                case EntityType.Tag:
                    OpenTagsManagerService.Execute(Session, p);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Does nothing for folder selections.
        /// </summary>
        protected override void OpenNewGroupService(List<Entity> entities)
        {
        }

        /// <summary>
        /// Collects what a new folder should receive: the selected folders sharing the first
        /// folder's ContentType, plus the non-folder items of that same entity type. Example:
        /// selecting tag folder F1 first, then tag folder F2, memo folder M and tag T1 gives [F1,
        /// F2, T1]; M is dropped because its content type differs.
        /// </summary>
        protected override List<Entity> GetEntitiesForNewFolder()
        {
            var entities = CheckIfAnySelected();
            // exit if empty
            if (entities is null || !entities.Any()) return null;
            var folder = entities.OfType<Folder>().FirstOrDefault();
            // exit if not a folder
            if (folder is null) return null;

            var contentType = folder.ContentType;
            var list = entities.OfType<Folder>().Where(f => f.ContentType == contentType).Cast<Entity>().ToList();

            // plus root items of same type (quotations, tags, etc.)
            if (SelectedItems != null)
            {
                // Reads SelectedItems directly rather than the CheckIfAnySelected result, and
                // keeps only items whose EntityType matches the folder content type, so a code can
                // join a code folder but a memo cannot.
                var otherItems = SelectedItems.Where(e => !(e is Folder) && e.EntityType == contentType);
                list.AddRange(otherItems);
            }
            // exit if empty
            if (!list.Any()) return null;
            return list;
        }

        #endregion

        #region Code and Memos

        /// <summary>
        /// Returns null both when nothing is selected and when the selection has no Folder; callers
        /// either check for null or also test ContentType.
        /// </summary>
        private Folder GetSelectedFolder()
        {
            var entities = CheckIfAnySelected();
            if (entities is null) return null;

            return entities.OfType<Folder>().FirstOrDefault();
        }

        /// <summary>
        /// Unlike the two collection helpers below, returns null rather than an empty list when
        /// nothing is selected, which is why callers use IsNullOrEmpty.
        /// </summary>
        private List<Folder> GetSelectedFolders()
        {
            var entities = CheckIfAnySelected();
            if (entities is null) return null;

            return entities.OfType<Folder>().ToList();
        }

        /// <summary>
        /// Gathers the Document entities held by the selected document-type folders through
        /// FolderEntityHelper, and returns an empty list when nothing is selected.
        /// </summary>
        private List<Document> GetDocumentsFromSelectedFolders()
        {
            var entities = CheckIfAnySelected();
            if (entities is null) return new List<Document>();

            var folders = entities.OfType<Folder>().Where(f => f.ContentType == EntityType.Document);
            return FolderEntityHelper.CollectEntities<Document>(folders);
        }

        /// <summary>
        /// Tag counterpart of GetDocumentsFromSelectedFolders, feeding HasAnyText and
        /// CreateSmartCode_Execute; also returns an empty list when nothing is selected.
        /// </summary>
        private List<Tag> GetTagsFromSelectedFolders()
        {
            var entities = CheckIfAnySelected();
            if (entities is null) return new List<Tag>();

            var folders = entities.OfType<Folder>().Where(f => f.ContentType == EntityType.Tag);
            return FolderEntityHelper.CollectEntities<Tag>(folders);
        }

        /// <summary>
        /// Shown only for tag folders; the Any check also covers a null selection.
        /// </summary>
        private bool CanShowQuotations
        {
            get
            {
                if (IsTagFolder)
                {
                    var entities = CheckIfAnySelected();
                    return entities?.Any() ?? false;
                }
                return false;
            }
        }

        /// <summary>
        /// Opens a floating quotation reader on the first selected folder only, even when several
        /// tag folders are selected; the handler re-checks the content type itself.
        /// </summary>
        private void ShowQuotationsCommand_Execute()
        {
            var folder = CheckIfAnySelected()?.OfType<Folder>().FirstOrDefault();
            if (folder is null || folder.ContentType != EntityType.Tag) return;

            OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters { Entity = folder, Floating = true, UiService = this.UiService });
        }

        public GenericCommand AddCodeCommand { get; private set; }
        /// <summary>
        /// Adding codes requires exactly one selected tag folder.
        /// </summary>
        private bool CanAddCode => IsTagFolder && IsSingleFolderSelected;

        /// <summary>
        /// TagHelper.CreateCodes gets two callbacks: one shows the free-codes dialog and returns
        /// the entered names, the other sets the target Folder on its parameters object. New codes
        /// are passed to ShowEntities when a handler is attached; a null or empty result shows
        /// nothing.
        /// </summary>
        private void AddCode_Execute()
        {
            var folder = GetSelectedFolder();
            if (folder is null || folder.ContentType != EntityType.Tag) return;

            var newCodes = TagHelper.CreateCodes(Session, UiService,
                (s, p) => PromptEnterCodes(s, p),
                (p) =>
                {
                    p.Folder = folder;
                });

            if (newCodes is not null && newCodes.Any())
            {
                ShowEntities?.Invoke(newCodes, null);
            }
        }

        /// <summary>
        /// Adapts CreateFreeCodesDialog.PromptCodes to the prompt delegate that
        /// TagHelper.CreateCodes expects; the returned array is passed through unchanged.
        /// </summary>
        private string[] PromptEnterCodes(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            var filled = CreateFreeCodesDialog.PromptCodes(UiService, validationService, parentTag);
            return filled;
        }

        public GenericCommand AddMemoCommand { get; private set; }
        private bool CanAddMemo => IsMemoFolder && IsSingleFolderSelected;

        /// <summary>
        /// Creates the memo with the project's default memo type inside the selected folder, then
        /// opens it for editing straight away; a null memo skips the editor.
        /// </summary>
        private void AddMemo_Execute()
        {
            var folder = GetSelectedFolder();
            if (folder is null || folder.ContentType != EntityType.Memo) return;

            var docType = Session.Project.DefaultMemoType;
            var client = new CreateMemoDialogClient(Session, docType, folder);
            var memo = MemoHelpers.CreateMemo(UiService, client);
            if (memo is not null)
            {
                MemoHelpers.EditMemo(memo, false, Session, UiService, null);
            }
        }

        public GenericCommand AddNetworkCommand { get; private set; }
        private bool CanAddNetwork => IsNetworkFolder && IsSingleFolderSelected;

        /// <summary>
        /// Three gates must all pass before the new network opens: the dialog returns true, where
        /// false or null cancels; the client reports valid input; and client.Execute succeeds. Only
        /// then is the created NetworkView opened through DefaultOpenNetworkViewService.
        /// </summary>
        private void AddNetwork_Execute()
        {
            var folder = GetSelectedFolder();
            if (folder is null || folder.ContentType != EntityType.NetworkView) return;

            var client = new CreateNetworkViewDialogClient(Session, folder);

            if (CreateDialog.Create(UiService, client) == true)
            {
                if (client.IsValid)
                {
                    if (client.Execute(UiService))
                    {
                        var parameters = new DefaultOpenNetworkViewService.Parameters(client.NetworkView, true);
                        DefaultOpenNetworkViewService.Execute(Session, parameters);
                    }
                }
            }
        }
        /// <summary>
        /// Document import and creation items appear only when exactly one document folder is
        /// selected.
        /// </summary>
        private bool CanAddDocument => IsDocumentFolder && IsSingleFolderSelected;

        public GenericCommand ImportDocumentsCommand { get; private set; }

        /// <summary>
        /// Passes the first selected folder as the import target; no content-type check is made
        /// here, so CanAddDocument in the menu builder is what limits this to document folders.
        /// </summary>
        private void ImportDocuments_Execute()
        {
            var folder = GetSelectedFolder();
            RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Helper.AddFiles(this.Session, this.UiService, folder);
        }

        public GenericCommand ImportDocumentFromFolderCommand { get; private set; }
        private void ImportDocumentFromFolder_Execute()
        {
            var folder = GetSelectedFolder();
            RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Helper.AddFolder(this.Session, this.UiService, folder);
        }

        public GenericCommand ImportLinkedVideoCommand { get; private set; }
        private void ImportLinkedVideo_Execute()
        {
            var folder = GetSelectedFolder();
            RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Helper.AddLinkedVideos(Session, UiService, folder);
        }


        public GenericCommand CreateNewGeoDocumentCommand { get; private set; }
        /// <summary>
        /// Waits on the creation task's Result, then opens the new geo document through the default
        /// document action; a null result opens nothing.
        /// </summary>
        private void CreateNewGeoDocument_Execute()
        {
            var folder = GetSelectedFolder();
            var createdGeoDocument = CreateGISDocumentService.Execute(Session, UiService, folder).Result;
            if (createdGeoDocument is not null)
            {
                DefaultDocumentActionService.Execute(Session, new DefaultDocumentActionService.Parameters { Source = createdGeoDocument, WasMouseInitiated = true });
            }
        }

        public GenericCommand CreateNewTextDocumentCommand { get; private set; }
        /// <summary>
        /// createdSource is assigned inside the work lambda and read after ExecuteWork returns; if
        /// it is still null then, no document is opened.
        /// </summary>
        private void CreateNewTextDocument_Execute()
        {
            var folder = GetSelectedFolder();
            Source createdSource = null;

            CreateNewTextDocumentAction action = new(Session, new CreateNewTextDocumentParameters() { Folder = folder });

            UiService.ExecuteWork(
                false,
                UiStrings.Global__Create_Text_Document.UiString(),
                (wu) =>
                {
                    createdSource = action.Execute(wu);
                    return WorkOutcome.Success;
                }
            );

            if (createdSource is not null)
            {
                DefaultDocumentActionService.Execute(Session, new DefaultDocumentActionService.Parameters { Source = createdSource, WasMouseInitiated = true });
            }
        }

        public GenericCommand CreateSmartCodeCommand { get; private set; }
        /// <summary>
        /// Same rule as CanShowQuotations: tag folders with a non-empty selection.
        /// </summary>
        private bool CanCreateSmartCode
        {
            get
            {
                if (IsTagFolder)
                {
                    var entities = CheckIfAnySelected();
                    return entities?.Any() ?? false;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a quotation query term from all tags in the selected tag folders and opens the
        /// smart-code dialog with it. An empty tag list returns before any dialog opens. Example:
        /// tags A, B and C give a Term with a UnionOperator over three atomic element terms.
        /// </summary>
        private void CreateSmartCode_Execute()
        {
            var tags = GetTagsFromSelectedFolders();
            if (!tags.Any()) return;

            TermComponent<Quotation> term;

            // A single tag skips the union wrapper, keeping the term flat.
            if (tags.Count == 1)
            {
                term = AtomicTerm<Quotation>.NewElementsTerm(tags[0]);
            }
            else
            {
                var op = new UnionOperator<Quotation>();
                var atomicTerms = tags.Select(t => AtomicTerm<Quotation>.NewElementsTerm(t));

                term = new Term<Quotation>(op, atomicTerms);
            }

            var client = new CreateSmartCodeDialogClient(Session, term);

            // The client runs only when the dialog returns true and its input is valid; the result
            // of client.Execute is not checked.
            if (CreateDialog.Create(UiService, client) == true)
            {
                if (client.IsValid)
                {
                    client.Execute(UiService);
                }
            }
        }

        // Global filter

        public GenericCommand SetGlobalFilterCommand { get; private set; }
        public GenericCommand ClearGlobalFilterCommand { get; private set; }

        /// <summary>
        /// Filtering applies only to tag and document folders, so memo and network folders never
        /// show these items.
        /// </summary>
        private bool CanSetGlobalFilter
        {
            get
            {
                if (IsTagFolder || IsDocumentFolder)
                {
                    var entities = CheckIfAnySelected();
                    return entities?.Any() ?? false;
                }
                return false;
            }
        }

        /// <summary>
        /// Applies a transactionless global filter that unions all selected folders, using the
        /// quotation filter for tag folders and the document filter for document folders. The
        /// filter kind comes from the first folder, but every selected folder goes into the action;
        /// non-folder entities are dropped before the action is built.
        /// </summary>
        private void SetGlobalFilterCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            if (entities is null || !entities.Any()) return;

            var list = entities.OfType<Folder>().ToList();
            // Covers a selection that has entities but no Folder.
            if (!list.Any()) return;

            if (IsTagFolder)
            {
                var action = new SetQuotationFolderFilterAction(Session, list, GlobalFilterAction.SimpleOperator.Union);
                UiService.ExecuteWorkTransactionless(false,
                                                     UiStrings.Global__Global_Quotation_Filter.UiString(),
                                                     UiString.Null,
                                                     UiString.Null,
                                                     UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(),
                                                     wu => { action.Execute(wu); return WorkOutcome.Success; });

                return;
            }

            if (IsDocumentFolder)
            {
                var action = new SetDocumentFolderFilterAction(Session, list, GlobalFilterAction.SimpleOperator.Union);
                UiService.ExecuteWorkTransactionless(false,
                                                     UiStrings.Global__Global_Document_Filter.UiString(),
                                                     UiString.Null,
                                                     UiString.Null,
                                                     UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(),
                                                     wu => { action.Execute(wu); return WorkOutcome.Success; });
            }
        }

        /// <summary>
        /// The clear actions take only the Session, so the selected folders decide only which
        /// filter, quotation or document, is cleared.
        /// </summary>
        private void ClearGlobalFilterCommand_Execute()
        {
            if (IsTagFolder)
            {
                var action = new ClearQuotationFilterAction(Session);
                UiService.ExecuteWorkTransactionless(false,
                                                     UiStrings.Global__Global_Quotation_Filter.UiString(),
                                                     UiString.Null,
                                                     UiString.Null,
                                                     UiStrings.Global__Clear_Global_Quotation_Filter_Not_Possible.UiString(),
                                                     (wu) => { action.Execute(wu); return WorkOutcome.Success; });

                return;
            }
            if (IsDocumentFolder)
            {
                var action = new ClearDocumentQuotationFilterAction(Session);
                UiService.ExecuteWorkTransactionless(false,
                                                     UiStrings.Global__Global_Document_Filter.UiString(),
                                                     UiString.Null,
                                                     UiString.Null,
                                                     UiStrings.Global__Clear_Global_Document_Filter_Not_Possible.UiString(),
                                                     (wu) => { action.Execute(wu); return WorkOutcome.Success; });
            }
        }

        // Analysis

        private bool CanShowAnalysis
        {
            get
            {
                if (IsTagFolder || IsDocumentFolder)
                {
                    var entities = CheckIfAnySelected();
                    return entities?.Any() ?? false;
                }

                return false;
            }
        }

        /// <summary>
        /// Builds the Analysis submenu. Tag folders get co-occurrence and code-document tables,
        /// text searches, text analytics, word frequencies and, when CanAISummary(false) holds, AI
        /// summaries. Document folders get the code-document table, the same searches and
        /// analytics, word frequencies and all four AI tools with no condition here. Other content
        /// types return an empty submenu, though the caller adds it only for tag or document
        /// folders.
        /// </summary>
        private MenuItem GetAnalysisMenuItem()
        {
            var analysis = MenuItemHelper.AnalysisMenuItem();

            if (IsTagFolder)
            {
                // The between-selected-codes variant depends on HasOpenInCoocTableSync, while the
                // folder-wide co-occurrence item is always added for tag folders.
                if (HasOpenInCoocTableSync) analysis.Items.Add(MenuItemHelper.ShowCooccurrencesBetweenSelectedCodesMenuItem(OpenInCoocTableCommand));
                analysis.Items.Add(MenuItemHelper.ShowCooccurrencesMenuItem(OpenInCoocTableCommand, CodeCoocurrenceSelectionType.Folder));
                analysis.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand));
                analysis.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));

                if (CanAISummary(false))
                {
                    analysis.Items.Add(new Separator());    // divider line
                    analysis.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand));
                }
            }
            else if (IsDocumentFolder)
            {
                analysis.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand));
                analysis.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand));
                analysis.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));

                analysis.Items.Add(new Separator());

                analysis.Items.Add(MenuItemHelper.AICodingMenuItem(OpenAICodingCommand));
                analysis.Items.Add(MenuItemHelper.IntentionalAICodingMenuItem(OpenAICodingIntentionalCommand));
                analysis.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand));
                analysis.Items.Add(MenuItemHelper.AIConversationalMenuItem(OpenAIConversationalAICommand));
            }

            return analysis;
        }

        public GenericCommand<bool> OpenAICodingCommand { get; private set; }
        public GenericCommand<bool> OpenAICodingIntentionalCommand { get; private set; }
        public GenericCommand<bool> OpenAIConversationalAICommand { get; private set; }

        /// <summary>
        /// Both AI coding commands share this CanExecute, which asks HasAnyText with isAISummary
        /// false, so they are disabled when the folders hold no text.
        /// </summary>
        private bool OpenAICodingCommand_CanExecute(bool getAll) => HasAnyText(getAll, false);

        /// <summary>
        /// The AI commands differ only in the strategy type passed to OpenAITool&lt;T&gt;.
        /// </summary>
        private void OpenAICodingCommand_Execute(bool getAll) => OpenAITool<AICodingStrategy>();

        private void OpenAICodingIntentionalCommand_Execute(bool getAll) => OpenAITool<AIIntentionalCodingStrategy>();

        private bool OpenAIConversationalAICommand_CanExecute(bool getAll) => HasAnyText(getAll, false);

        private void OpenAIConversationalAICommand_Execute(bool getAll) => OpenAITool<ConversationalAIStrategy>();

        /// <summary>
        /// Opens the AI tool for strategy T with the selected folders as the only source, choosing
        /// AISourceMode.Document or Tag from the first folder's content type; other content types
        /// and an empty selection do nothing.
        /// </summary>
        private void OpenAITool<T>() where T : AIToolStrategy
        {
            var entities = GetSelectedFolders();
            if (entities.IsNullOrEmpty()) return;

            if (IsDocumentFolder)
            {
                OpenAIToolService<T>.Execute(Session, null, null, null, null, entities, AISourceMode.Document);
                return;
            }

            if (IsTagFolder)
            {
                OpenAIToolService<T>.Execute(Session, null, null, null, null, entities, AISourceMode.Tag);
            }
        }

        #endregion

        /// <summary>
        /// Assembles the standard menu in fixed groups split by Separators: show quotations,
        /// manager and network; content-specific add items; folder creation and smart code; global
        /// filter and analysis; comment; then copy, rename and delete. Items outside a Can* check
        /// are added for every folder type.
        /// </summary>
        protected override ContextMenu GetStandardContextMenu()
        {
            var contextMenu = new ContextMenu();

            // The show-quotations command is created here for each menu rather than in
            // CreateCommands.
            if (CanShowQuotations)
                contextMenu.Items.Add(MenuItemHelper.ShowQuotationsMenuItem(new GenericCommand(ShowQuotationsCommand_Execute), UiStrings.Global__Show_Quotations.UiString()));

            contextMenu.Items.Add(GetShowInManagerMenuItem());
            contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
            contextMenu.Items.Add(new Separator());     // divider line

            if (CanAddCode)
            {
                contextMenu.Items.Add(MenuItemHelper.AddCodeMenuItem(AddCodeCommand, UiStrings.Global__Add_Code.UiString()));
            }

            if (CanAddMemo)
            {
                contextMenu.Items.Add(MenuItemHelper.NewMemoMenuItem(AddMemoCommand));
            }

            if (CanAddNetwork)
            {
                contextMenu.Items.Add(MenuItemHelper.NewNetworkMenuItem(AddNetworkCommand));
            }

            // Puts the three import commands and the two create commands under one Add Documents
            // submenu, split by a separator.
            if (CanAddDocument)
            {
                var newDocuments = new MenuItem() { Header = UiStrings.Global__Add_Documents.UiString() };
                newDocuments.Items.Add(MenuItemHelper.ImportFileMenuItem(ImportDocumentsCommand));
                newDocuments.Items.Add(MenuItemHelper.ImportFolderMenuItem(ImportDocumentFromFolderCommand));
                newDocuments.Items.Add(MenuItemHelper.LinkedAudioVideoMenuItem(ImportLinkedVideoCommand));
                newDocuments.Items.Add(new Separator());     // divider line
                newDocuments.Items.Add(MenuItemHelper.NewGeoDocumentMenuItem(CreateNewGeoDocumentCommand));
                newDocuments.Items.Add(MenuItemHelper.NewTextDocumentMenuItem(CreateNewTextDocumentCommand));

                contextMenu.Items.Add(newDocuments);
            }

            contextMenu.Items.Add(MenuItemHelper.AddFolderMenuItem(CreateFolderCommand, UiStrings.Global__New_Folder.UiString()));

            // CanCreateFolderFromSelection comes from the base class.
            if (CanCreateFolderFromSelection)
                contextMenu.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));

            if (CanCreateSmartCode)
            {
                contextMenu.Items.Add(MenuItemHelper.CreateSmartCodeMenuItem(CreateSmartCodeCommand));
            }

            contextMenu.Items.Add(new Separator());     // divider line

            // Global Filter
            if (CanSetGlobalFilter)
            {
                // Set and remove are always added as a pair, whether or not a filter is active.
                contextMenu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalFilterCommand));
                contextMenu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalFilterCommand));
            }

            // Analysis
            if (CanShowAnalysis) contextMenu.Items.Add(GetAnalysisMenuItem());
            contextMenu.Items.Add(new Separator());     // divider line

            contextMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            contextMenu.Items.Add(new Separator());     // divider line
            contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));
            // Delete also receives the base's DeleteDisabledReason.
            contextMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, UiStrings.Global__Delete.UiString(), DeleteDisabledReason));

            return contextMenu;
        }

        /// <summary>
        /// Picks the manager item by ContentType; any unlisted type, including the default when no
        /// folder is selected, falls back to the code manager item, while
        /// OpenManagerCommand_Execute opens nothing in that case.
        /// </summary>
        private MenuItem GetShowInManagerMenuItem()
        {
            switch (ContentType)
            {
                case EntityType.Document:
                    return MenuItemHelper.DocumentShowInManagerMenuItem(OpenManagerCommand);
                case EntityType.Memo:
                    return MenuItemHelper.MemoShowInManagerMenuItem(OpenManagerCommand);
                case EntityType.NetworkView:
                    return MenuItemHelper.NetworkShowInManagerMenuItem(OpenManagerCommand);
                case EntityType.Tag:
                    return MenuItemHelper.CodeShowInManagerMenuItem(OpenManagerCommand);
                default:
                    return MenuItemHelper.CodeShowInManagerMenuItem(OpenManagerCommand);
            }
        }

        /// <summary>
        /// Returns null, so folder selections get no generic menu from this class.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu()
        {
            return null;
        }
    }
}
