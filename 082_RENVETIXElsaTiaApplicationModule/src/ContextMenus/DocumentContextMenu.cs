/*
 * Builds the right-click menus and commands for documents, in two forms: a standard menu for the
 * items the menu was built with and a generic menu for importing, creating and analysing
 * documents. CreateCommands wires each command to its execute and can-execute handlers, and the
 * two menu builders bind those commands to menu items. Most analysis commands get their documents
 * the same way: GetDocuments reads the selection and, when getAll is set, falls back to every
 * project document. CommonCommands then narrows that list against the project's filtered documents
 * before a tool service is opened. Whether a transcript can be imported is worked out once and
 * cached in two fields.
 */
using Fluent;
using MenuItem = System.Windows.Controls.MenuItem;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class DocumentContextMenu : EntityContextMenu
    {
        /// <summary>
        /// Cached answer of CanImportTranscript; it is only meaningful once
        /// _CanImportTranscriptCache is true.
        /// </summary>
        private bool _CanImportTranscript;
        /// <summary>
        /// Set on the first CanImportTranscript call and never cleared, so this instance keeps that
        /// first answer even if the selection changes later.
        /// </summary>
        private bool _CanImportTranscriptCache;
        public DocumentContextMenu(ProjectUiSession session, IUiService uiService,
            IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems,
            CreateContextMenuService.Parameters parameters) : base(session, uiService, items, secondaryItems,
            parameters)
        {
        }

        protected override EntityType ItemEntityType
        {
            get { return EntityType.Document; }
        }

        protected override ScopeClassification GetScopeClassification
        {
            get { return ScopeClassification.DocumentScope; }
        }

        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            // The candidate documents are narrowed by CommonCommands against the project's
            // filtered documents. A null result is treated the same as an empty one: no text.
            var documents = CommonCommands.DetermineSearchableDocuments(GetDocuments(getAll), Session.Project.FilteredDocuments);
            if (documents == null)
            {
                return false;
            }

            return documents.Any(); 
        }

		/// <summary>
		/// Uses the same narrowing as HasAnyText, but returns null rather than an empty list when
		/// no documents can be determined, so callers must handle null.
		/// </summary>
		protected override List<Entity> GetWordCruncherEntities(bool getAll)
		{
			var documents = CommonCommands.DetermineSearchableDocuments(GetDocuments(getAll), Session.Project.FilteredDocuments);
			if (documents == null)
			{
				return null;
			}

			return documents.Cast<Entity>().ToList();
		}

		protected override List<Entity> ProjectEntities
		{
			// The null-conditional yields null, not an empty list, when the project has no
			// document collection.
			get { return Session.Project.Documents?.Cast<Entity>().ToList(); }
		}

		protected override UiString DuplicateSelected
		{
			get { return UiStrings.Global__Duplicate_Selected_Documents.UiString(); }
		}

		protected override UiString SelectedDuplicated
		{
			get { return UiStrings.Global__Selected_Documents_Duplicated.UiString(); }
		}

		protected override void CreateCommands()
		{
			// The base commands are created first; the document-specific commands below are then
			// added on top of them.
			base.CreateCommands();
            // Enabled only for a single selection. OpenDocument_Execute still checks the selection
            // again at run time.
            OpenDocumentCommand = new GenericCommand(SelectSingleCommand_CanExecute, OpenDocument_Execute);
            SetGlobalSingleDocumentFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute, SetGlobalSingleDocumentFilterCommand_Execute);
            ClearGlobalSingleDocumentFilterCommand = new GenericCommand(ClearGlobalSingleDocumentFilterCommand_Execute);
            // The bool command parameter reaches each handler as getAll. The intentional-coding
            // command below reuses this can-execute test.
            OpenAICodingCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingCommand_Execute);
            OpenAICodingIntentionalCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingIntentionalCommand_Execute);
            OpenAIConversationalAICommand = new GenericCommand<bool>(OpenAIConversationalAICommand_CanExecute, OpenAIConversationalAICommand_Execute);
            FocusGroupAutoCodingCommand = new GenericCommand<bool>(FocusGroupAutoCodingCommand_CanExecute, FocusGroupAutoCodingCommand_Execute);
            // Both transcript commands share CanImportTranscript, so they are enabled or disabled
            // together.
            ImportTranscriptCommand = new GenericCommand(ImportTranscriptCommand_CanExecute, ImportTranscriptCommand_Execute);
            ImportAITranscriptCommand = new GenericCommand(ImportAITranscriptCommand_CanExecute, ImportAITranscriptCommand_Execute);
            // Commands built without a can-execute handler, from here to the end of this method,
            // are not tied to any selection test.
            ImportGenericTranscriptCommand = new GenericCommand(ImportGenericTranscriptCommand_Execute);

            ImportDocumentsCommand = new GenericCommand(ImportDocuments_Execute);
            ImportDocumentFromFolderCommand = new GenericCommand(ImportDocumentFromFolder_Execute);
            ImportLinkedVideoCommand = new GenericCommand(ImportLinkedVideo_Execute);

            CreateNewGeoDocumentCommand = new GenericCommand(CreateNewGeoDocument_Execute);
            CreateNewTextDocumentCommand = new GenericCommand(CreateNewTextDocument_Execute);
		}

		protected override void OpenManagerCommand_Execute() 
        {
	        // CheckIfAnySelected may return null; it is passed through unchanged as the manager's
	        // initial entities.
	        var args = new OpenManagerService.Parameters()
	        {
		        Entities = CheckIfAnySelected()
			};
			OpenDocumentsManagerService.Execute(Session, args);
		}
        protected override void OpenNewGroupService(List<Entity> entities)
		{
			OpenNewGroup(Session, UiService, entities);
		}

        protected override Folder GetParentFolderForNewFolder()
		{
			return Session.Project.DocumentFolder;
		}

		protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
		{
			RemoveFromGroup(Session, UiService, items, groups);
		}

        protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        { 
            // ToList makes one list, which serves both for the emptiness check and for the tool.
            // The tool opens only if at least one document survives, and it gets an empty
            // document-group list.
            var documents = CommonCommands.DetermineSearchableDocuments(GetDocuments(getAll), Session.Project.FilteredDocuments)?.ToList();
            if (documents != null && documents.Any())
				RetrievalToolService.Execute(Session, documents,
					new List<DocumentGroup>(), region, category, UiService);
        }

        protected override void OpenAISummary(bool getAll)
        {
            OpenAITool<AISummaryStrategy>(getAll);
        }

		protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
		{
			// Wraps the single entity in a one-element list because the duplicate action works on
			// lists of documents.
			var act = new DuplicateDocumentAction((ProjectSession)Session, new List<Document>() { selectedEntity as Document});
			var documents = act.Execute(workUnit);
			// Only the first duplicated document is returned. A null or empty result from the
			// action becomes a null entity.
			var document = documents?.FirstOrDefault();

			return document != null ? document : (Entity)null;
		}

		private List<Document> GetDocuments(bool getAll)
		{
			// Example: a selection of two documents and one non-document gives those two
			// documents. If the selection holds no documents and getAll is true, all project
			// documents are used. With getAll false the result stays empty, or null if the
			// selection was null.
			var selectedItems = CheckIfAnySelected();
            List<Document> elements = selectedItems?.OfType<Document>().ToList();

            if (elements == null || !elements.Any())
            {
                if (getAll)
                    elements = Session.Project.Documents?.ToList();
            }
			return elements;
		}

		public static void OpenNewGroup(ProjectUiSession session, IUiService service, List<Entity> entities)
		{
			// Non-document entities are dropped by OfType before the new group is built.
			NewGroupService<DocumentGroup, Document>.Execute(session,
				new NewGroupService<DocumentGroup, Document>.Parameters<Document>(entities.OfType<Document>(), service));
		}

		public static void RemoveFromGroup(ProjectUiSession session, IUiService service, List<Entity> items,
			List<Entity> groups)
		{
			// Maps each group to the selected documents that are explicit entries of it. Groups
			// with no overlap are left out, so no action runs for them.
			var mapping = new Dictionary<DocumentGroup, Document[]>();
			foreach (var group in groups)
			{
				// Every entry in groups is expected to be a DocumentGroup; a null from this cast
				// would fail on the next line.
				var documentGroup = group as DocumentGroup;
				// Example: group G with explicit entries {A, B} and items {B, C} maps G to [B]. A
				// group whose explicit entries are only {A} gets no entry. Cast requires every
				// item to be a Document.
				var documents = documentGroup.ExplicitEntries.Intersect(items.Cast<Document>().ToList()).ToArray();
				if (documents.Length != 0)
					mapping[documentGroup] = documents;
			}

			// The singular or plural wording depends on the number of groups passed in, not on the
			// number of documents.
			var title = groups.Count == 1
				? UiStrings.Global__Remove_Document_from_Document_Group.UiString()
				: UiStrings.Global__Remove_Documents_from_Document_Group.UiString();

			var executeMessage = groups.Count == 1
				? UiStrings.Global__Removing_Document_from_Document_Group.UiString()
				: UiStrings.Global__Removing_Documents_from_Document_Group.UiString();

			var successMessage = groups.Count == 1
				? UiStrings.Global__Document_Removed_from_Document_Group.UiString()
				: UiStrings.Global__Documents_Removed_from_Document_Group.UiString();

            // All removals run inside one ExecuteWork call, so they share the work unit wu. The
            // outcome reported is Success once every mapped action has executed.
            service.ExecuteWork(false, title, executeMessage,
                successMessage, wu =>
                {
                    foreach (var entry in mapping)
                    {
                        RemoveDocumentsFromDocumentGroupAction act =
                            new RemoveDocumentsFromDocumentGroupAction(session, entry.Key);
                        act.Items = entry.Value;
                        act.Execute(wu);
                    }

                    return Model.Core.WorkUnit.WorkOutcome.Success;
                });
		}

		#region AddDocuments

		public GenericCommand ImportDocumentsCommand { get; private set; }

		/// <summary>
		/// Delegates to Helper, which receives the session and UI service and handles the rest of
		/// the import.
		/// </summary>
		private void ImportDocuments_Execute()
		{
			Helper.AddFiles(Session, UiService);
		}

		public GenericCommand ImportDocumentFromFolderCommand { get; private set; }

		private void ImportDocumentFromFolder_Execute()
		{
			Helper.AddFolder(Session, UiService);
		}

		public GenericCommand ImportLinkedVideoCommand { get; private set; }
		private void ImportLinkedVideo_Execute()
		{
			Helper.AddLinkedVideos(Session, UiService);
		}

		public GenericCommand CreateNewGeoDocumentCommand { get; private set; }

		private void CreateNewGeoDocument_Execute()
		{
			// Reading Result waits synchronously for the creation task to finish. A null result
			// means no document was made, and nothing opens.
			var task = ElsaTia.ApplicationModules.Common.Services.CreateGISDocumentService.Execute(Session, UiService);
			var documentResult = task.Result;
			if (documentResult != null)
			{
				// The new document is opened through the default document action, marked as
				// mouse-initiated.
				var serviceParameters = new DefaultDocumentActionService.Parameters()
					{Source = documentResult, WasMouseInitiated = true};
                DefaultDocumentActionService.Execute(Session, serviceParameters);
			}
		}

		//CreateNewTextDocumentCommand
		public GenericCommand CreateNewTextDocumentCommand { get; private set; }

		private void CreateNewTextDocument_Execute()
		{
            // Assigned inside the work lambda and read after ExecuteWork returns. If the action
            // produced nothing, source stays null and no document is opened.
            Source source = null;
            var action = new CreateNewTextDocumentAction(Session, null);
            UiService.ExecuteWork(false, UiStrings.Global__Create_Text_Document.UiString(), (workUnit) =>
            {
                source = action.Execute(workUnit);
                return Model.Core.WorkUnit.WorkOutcome.Success;
            });
            if (source != null)
            {
				var serviceParameters = new DefaultDocumentActionService.Parameters() { Source = source, WasMouseInitiated = true };
                DefaultDocumentActionService.Execute(Session, serviceParameters);
            }
		}

		#endregion

		#region OpenAI

		public GenericCommand<bool> OpenAICodingCommand { get; private set; }

		/// <summary>
		/// Enabled when at least one searchable document can be determined for this getAll value.
		/// </summary>
		private bool OpenAICodingCommand_CanExecute(bool getAll)
		{
			return HasAnyText(getAll, false);
		}

		private void OpenAICodingCommand_Execute(bool getAll)
		{
			OpenAITool<AICodingStrategy>(getAll);
		}

		public GenericCommand<bool> OpenAICodingIntentionalCommand { get; private set; }

		private void OpenAICodingIntentionalCommand_Execute(bool getAll)
		{
			OpenAITool<AIIntentionalCodingStrategy>(getAll);
		}

		public GenericCommand<bool> OpenAIConversationalAICommand { get; private set; }

		private bool OpenAIConversationalAICommand_CanExecute(bool getAll)
		{
			return HasAnyText(getAll, false);
		}

		private void OpenAIConversationalAICommand_Execute(bool getAll)
		{
			OpenAITool<ConversationalAIStrategy>(getAll);
		}

		/// <summary>
		/// Shared by the AI coding, intentional coding, summary and conversational commands. Each
		/// picks its tool through the strategy type T.
		/// </summary>
		private void OpenAITool<T>(bool getAll) where T : AIToolStrategy
		{
			// With getAll the service opens without a document list. Otherwise only the selected
			// documents that pass the search filter are handed over.
			if (getAll) //resets to current selections
			{
				OpenAIToolService<T>.Execute(Session);
				return;
			}	
				
			var documents = CommonCommands.DetermineSearchableDocuments(GetDocuments(getAll), Session.Project.FilteredDocuments)?.ToList();
			// When getAll is false and nothing usable is selected, the list is empty and no tool
			// opens.
			if (documents != null && documents.Any())
			{
				OpenAIToolService<T>.Execute(Session, documents);
			}
		}

		#endregion

		#region FocusGroupAutoCoding

		public GenericCommand<bool> FocusGroupAutoCodingCommand { get; private set; }

		private bool FocusGroupAutoCodingCommand_CanExecute(bool getAll)
		{
			// Uses DetermineTextDocuments rather than the searchable-document filter used by the
			// AI and retrieval commands, so the two sets can differ.
			var documents = CommonCommands.DetermineTextDocuments(GetDocuments(getAll),
				Session.Project.FilteredDocuments);
			if (documents == null)
			{
				return false;
			}

			return documents.Any();
		}

		private void FocusGroupAutoCodingCommand_Execute(bool getAll)
		{
			// Applies the same filter as the can-execute test. The check is repeated here because
			// the documents are read again at run time.
			var documents = CommonCommands.DetermineTextDocuments(GetDocuments(getAll),
				Session.Project.FilteredDocuments)?.ToList();

			if (documents != null && documents.Any())
			{
				PerformFocusGroupAutoCoding(documents);
			}
		}

		#endregion

		#region OpenDocument

		public GenericCommand OpenDocumentCommand { get; private set; }

		private void OpenDocument_Execute()
		{
			// Returns an item only for a single selection. It is handed to the document action as
			// a Source.
			var item = CheckIfSingleSelected();
			if (item != null)
			{
				var serviceParameters = new DefaultDocumentActionService.Parameters()
				{ Source = item as Source, WasMouseInitiated = true };
				DefaultDocumentActionService.Execute(Session, serviceParameters);
			}
		}

		#endregion

		#region Transcript CanImport

		public bool CanImportTranscript()
		{
			if (!_CanImportTranscriptCache)
			{
				// True only when exactly one item is selected, it is a Document, and the
				// transcript service accepts it. The short-circuit skips the service call
				// otherwise.
				_CanImportTranscript = (CheckIfSingleSelected() is Document document) && (DefaultImportTranscriptService.CanImportTranscript(Session, document));

				_CanImportTranscriptCache = true;
			}
			// Both transcript commands and GetStandardContextMenu read this value, so the service
			// check runs at most once per instance.
			return _CanImportTranscript;
		}

		#endregion

		#region TranscriptImport

		public GenericCommand ImportTranscriptCommand { get; private set; }

		private bool ImportTranscriptCommand_CanExecute()
		{
			return CanImportTranscript();
		}

		private void ImportTranscriptCommand_Execute()
		{
			// The selection is checked again at run time, because the cached can-execute answer
			// may not match the current selection.
			var item = CheckIfSingleSelected();
			if (item == null)
				return;
			if (!(item is Document document))
				return;

			Helper.AddTranscriptToDocument(Session, UiService, document);
		}

		public GenericCommand ImportAITranscriptCommand { get; private set; }

		private bool ImportAITranscriptCommand_CanExecute()
		{
			return CanImportTranscript();
		}

		private void ImportAITranscriptCommand_Execute()
		{
			// Same run-time selection check as the plain transcript import, but the AI transcript
			// helper is called instead.
			var item = CheckIfSingleSelected();
			if (item == null)
				return;
			if (!(item is Document document))
				return;

			Helper.AddAITranscriptToDocument(Session, UiService, document);
		}

		public GenericCommand ImportGenericTranscriptCommand { get; private set; }

		private void ImportGenericTranscriptCommand_Execute()
		{
			// Starts the file dialog in the folder last used for transcript import, so the
			// previous location is kept between imports.
			var lastImportTranscriptLocation = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT);


			// Uses the main window's UI service rather than this menu's UiService. Import starts
			// only if at least one file was picked.
			var filesToBeOpened = Helper.GetTranscriptImportFiles(Session, Session.MainWindow.UiService, lastImportTranscriptLocation);
			if (filesToBeOpened.Length > 0)
			{
				// Transcript file extensions passed to the import helper with the picked files.
				string[] transcriptExtensions = new[] { ".vtt", ".srt", ".rtf", ".txt", ".doc", ".docx"  };

				Helper.ImportTranscripts(Session, Session.MainWindow.UiService, filesToBeOpened,
					transcriptExtensions);
			}
		}

		#endregion

		public GenericCommand SetGlobalSingleDocumentFilterCommand { get; private set; }

        private void SetGlobalSingleDocumentFilterCommand_Execute()
        {
            // Does nothing when nothing is selected. Non-document entities are dropped by OfType
            // before the filter action is built.
            var argument = CheckIfAnySelected();
            if (argument != null && argument.Any())
            {
                // The selected documents are combined with Union when the global document filter
                // is set.
                SetDocumentQuotationFilterAction.SimpleOperator filterOperator = SetDocumentQuotationFilterAction.SimpleOperator.Union;

                SetDocumentQuotationFilterAction act = new SetDocumentQuotationFilterAction(Session, argument.OfType<Document>(), filterOperator);

                // Runs without a transaction. The last message string is used when the filter
                // cannot be set.
                UiService.ExecuteWorkTransactionless(
                    false,
                    UiStrings.Global__Global_Document_Filter.UiString(),
                    UiString.Null,
                    UiString.Null,
                    UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(),
                    (wu) =>
                    {
                        act.Execute(wu);
                        return Model.Core.WorkUnit.WorkOutcome.Success;
                    });
            }
        }

        public GenericCommand ClearGlobalSingleDocumentFilterCommand { get; private set; }

        private void ClearGlobalSingleDocumentFilterCommand_Execute()
        {

            // No can-execute handler, so clearing is always offered whether or not a filter is
            // set.
            ClearDocumentQuotationFilterAction act = new ClearDocumentQuotationFilterAction(Session);

            UiService.ExecuteWorkTransactionless(
                    false,
                    UiStrings.Global__Global_Document_Filter.UiString(),
                    UiString.Null,
                    UiString.Null,
                    UiStrings.Global__Clear_Global_Document_Filter_Not_Possible.UiString(),
                    (wu) =>
                    {
                        act.Execute(wu);
                        return Model.Core.WorkUnit.WorkOutcome.Success;
                    });
        }

		#region standard context menu

		protected override ContextMenu GetStandardContextMenu()
		{
			// Blocks are built in a fixed order: open and links, comment, optional transcript
			// import, optional group and folder actions, global filter, the analysis submenu, then
			// copy, duplicate, rename and delete.
			var menu = new ContextMenu();

			//1st Block: open, links & comment
			menu.Items.Add(MenuItemHelper.OpenDocumentMenuItem(OpenDocumentCommand));
			if(HasShowInManager)
				menu.Items.Add(MenuItemHelper.DocumentShowInManagerMenuItem(OpenManagerCommand));
			menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
			// HasLinksMenu gives the entity whose links are shown, or null to omit them.
			// LinksMenuItem adds its items to menu itself.
			var entity = HasLinksMenu;
			if (entity != null)
				MenuItemHelper.LinksMenuItem(menu, Session, entity, true, UiService);
			menu.Items.Add(new Separator());
			menu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));
			menu.Items.Add(new Separator());

			//**optional 2.1: transcript import, if only one selected
			if (CanImportTranscript())
			{
				menu.Items.Add(MenuItemHelper.ImportTranscriptMenuItem(ImportTranscriptCommand));
				menu.Items.Add(MenuItemHelper.ImportAITranscriptMenuItem(ImportAITranscriptCommand));
				menu.Items.Add(new Separator());
			}

			//**optional 2.2: group-handling
			if (CanAddToGroup)
				menu.Items.Add(MenuItemHelper.NewDocumentGroupMenuItem(CreateGroupFromSelectedCommand));

            if (CanCreateFolderFromSelection)
                menu.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));

            if (CanRemoveFromGroup)
				menu.Items.Add(MenuItemHelper.RemoveFromDocumentGroupMenuItem(RemoveFromGroupCommand));

			// This separator is added only when at least one group or folder item was added, so no
			// two separators end up next to each other.
			if (CanAddToGroup || CanRemoveFromGroup || CanCreateFolderFromSelection)
				menu.Items.Add(new Separator());

			//2.3: set global / remove global document filter
			menu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalSingleDocumentFilterCommand));
			menu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalSingleDocumentFilterCommand));

			menu.Items.Add(new Separator());

			//3rd Block: analysis tools (include command for Code-Document Table (temp. visible here)
			var top = MenuItemHelper.AnalysisMenuItem();
			top.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand));

            top.Items.Add(new Separator());

            // Several search and analysis items share OpenRetrievalToolCommand; each item is built
            // by its own helper.
            top.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand));
			top.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand));

			top.Items.Add(new Separator());

			top.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand));
			top.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand));
			top.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand));
			top.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand));

			top.Items.Add(new Separator());

			top.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));

			top.Items.Add(new Separator());

			//3.1.: FocusGroupAutoCoding
			top.Items.Add(MenuItemHelper.FocusGroupAutoCodingMenuItem(FocusGroupAutoCodingCommand));

			top.Items.Add(new Separator());

			//3.2.: OpenAIAutoCoding
			top.Items.Add(MenuItemHelper.AICodingMenuItem(OpenAICodingCommand));
			top.Items.Add(MenuItemHelper.IntentionalAICodingMenuItem(OpenAICodingIntentionalCommand));
			top.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand));
			top.Items.Add(MenuItemHelper.AIConversationalMenuItem(OpenAIConversationalAICommand));


			menu.Items.Add(top);

			menu.Items.Add(new Separator());

			//4th Block copy, duplicate, rename & remove
			menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
			menu.Items.Add(MenuItemHelper.DuplicateDocumentMenuItem(DuplicateCommand));

            menu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

			// The label becomes "delete from project" when HasRemoveCoding is true; otherwise the
			// plain delete label is used.
			UiString deleteOption = UiStrings.Global__Delete.UiString();
			if (HasRemoveCoding)
			{
				deleteOption = UiStrings.Global__Delete_from_Project.UiString();
			}

			// DeleteDisabledReason goes to the menu item together with the delete command and the
			// chosen label.
			menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, deleteOption, DeleteDisabledReason));

			return menu;
		}

		#endregion

		#region generic context menu

		protected override ContextMenu GetGenericContextMenu()
		{
			// Offers the manager, folder creation, an import submenu and group creation. The
			// analysis submenu is added only when the project has textual content.
			var menu = new ContextMenu();

			//1st Block: manager
			menu.Items.Add(MenuItemHelper.DocumentShowInManagerMenuItem(OpenManagerCommand));
			menu.Items.Add(new Separator());
			//2nd block: create folder
			menu.Items.Add(MenuItemHelper.AddFolderMenuItem(CreateFolderCommand, UiStrings.Global__New_Folder.UiString()));
			menu.Items.Add(new Separator());
			//3rd block: import and new document options
			var importSubMenu = new MenuItem { Header = UiStrings.Global__Import.UiString() };
			importSubMenu.Items.Add(MenuItemHelper.ImportFileMenuItem(ImportDocumentsCommand));
			importSubMenu.Items.Add(MenuItemHelper.ImportFolderMenuItem(ImportDocumentFromFolderCommand));
			importSubMenu.Items.Add(MenuItemHelper.LinkedAudioVideoMenuItem(ImportLinkedVideoCommand));
			importSubMenu.Items.Add(MenuItemHelper.ImportGenericTranscriptMenuItem(ImportGenericTranscriptCommand));

			importSubMenu.Items.Add(new Separator());
			importSubMenu.Items.Add(MenuItemHelper.NewGeoDocumentMenuItem(CreateNewGeoDocumentCommand));
            importSubMenu.Items.Add(MenuItemHelper.NewTextDocumentMenuItem(CreateNewTextDocumentCommand));

			menu.Items.Add(importSubMenu);
			menu.Items.Add(new Separator());

			// Created here with false and the document entity type passed to the item helper.
			menu.Items.Add(MenuItemHelper.NewDocumentGroupMenuItem(CreateNewGroupCommand, false, EntityType.Document));

			// The whole analysis submenu, including its leading separator, is left out when
			// HasTextualContent is false.
			if (HasTextualContent)
			{
				menu.Items.Add(new Separator());

				//last block: all analysis services
				var top = MenuItemHelper.AnalysisMenuItem();
				// Most analysis items in this menu are built with an extra true argument, unlike
				// their counterparts in the standard menu.
				top.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, true));

                top.Items.Add(new Separator());

                top.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, true));
				top.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, true));

				top.Items.Add(new Separator());

				top.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, true));
				top.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, true));
				top.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, true));
				top.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, true));

				top.Items.Add(new Separator());

				top.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, true));

				top.Items.Add(new Separator());

				//FocusGroupAutoCoding
				top.Items.Add(MenuItemHelper.FocusGroupAutoCodingMenuItem(FocusGroupAutoCodingCommand, true));

				top.Items.Add(new Separator());

				//OpenAIAutoCoding
				top.Items.Add(MenuItemHelper.AICodingMenuItem(OpenAICodingCommand, true));
				top.Items.Add(MenuItemHelper.IntentionalAICodingMenuItem(OpenAICodingIntentionalCommand, true));
				top.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, true));
				top.Items.Add(MenuItemHelper.AIConversationalMenuItem(OpenAIConversationalAICommand));
				
				menu.Items.Add(top);
			}

			return menu;
		}

		#endregion
		
	}
}
