/*
 * Builds the right-click menus and their commands for document groups, on top of a shared group
 * context-menu base that supplies document-group lists, services and actions. Most commands start
 * from GetDocumentGroups, which takes the current selection or, when asked for everything, all
 * project groups. CommonCommands then narrows that list against the project's filtered documents
 * before a tool or action runs. CreateCommands adds this menu's own commands after the base ones.
 * GetStandardContextMenu and GetGenericContextMenu then wire those command properties into menu
 * items.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Services;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using RENVETIX.ElsaTia.AsposeExporter;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Group menu whose items are documents: the overrides below make the shared group logic look
    /// up document groups, document strings and document-specific services.
    /// </summary>
    public class DocumentGroupContextMenu : GroupContextMenu
    {
        public DocumentGroupContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters) :
             base(session, uiService, items, secondaryItems, parameters)
        {
        }

        protected override bool IsGroup => true;

        protected override EntityType ItemEntityType => EntityType.Document;

        protected override ScopeClassification GetScopeClassification => ScopeClassification.DocumentGroupsContextMenu;

        /// <summary>
        /// Reports text when at least one target group has searchable documents among the project's
        /// filtered documents. A null result from the helper counts as no text.
        /// </summary>
        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            var groups = CommonCommands.DetermineSearchableDocumentsInGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments, true);
            return groups?.Any() ?? false;
        }

        /// <summary>
        /// Returns null when the helper returns null. Otherwise it returns the searchable groups,
        /// upcast to Entity for the base word-frequency logic.
        /// </summary>
        protected override List<Entity> GetWordCruncherEntities(bool getAll)
        {
            var entities = CommonCommands.DetermineSearchableDocumentGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments);
            return entities?.Cast<Entity>().ToList();
        }

        /// <summary>
        /// Null when the project has no document-group collection, rather than an empty list.
        /// </summary>
        protected override List<Entity> ProjectEntities => Session.Project.DocumentGroups?.Cast<Entity>().ToList();

        protected override UiString DuplicateSelected => UiStrings.DocumentGroupContextMenu__Duplicate_Selected_Document_Groups.UiString();

        protected override UiString SelectedDuplicated => UiStrings.DocumentGroupContextMenu__Selected_Document_Groups_Duplicated.UiString();

        /// <summary>
        /// The base commands are created first, so the menu builders below can use both the
        /// inherited commands and the ones added here. The filter-clearing command has no
        /// CanExecute predicate, so it stays enabled even with nothing selected.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            SetGlobalDocumentFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute, SetGlobalDocumentFilterCommand_Execute);
            ClearGlobalDocumentFilterCommand = new GenericCommand(ClearGlobalDocumentFilterCommand_Execute);
            OpenAICodingCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingCommand_Execute);
            OpenAICodingIntentionalCommand = new GenericCommand<bool>(OpenAICodingCommand_CanExecute, OpenAICodingIntentionalCommand_Execute);
            FocusGroupAutoCodingCommand = new GenericCommand<bool>(FocusGroupAutoCodingCommand_CanExecute, FocusGroupAutoCodingCommand_Execute);
        }

        protected override void OpenManagerCommand_Execute()
        {
            // The manager receives whatever CheckIfAnySelected returns, so it opens with the
            // current selection preset.
            var parameters = new OpenManagerService.Parameters
            {
                Entities = CheckIfAnySelected()
            };

            OpenDocumentGroupsManagerService.Execute(Session, parameters);
        }

        protected override void OpenNewGroupService(List<Entity> entities)
        {
            // Delegates to the document menu's static helper, so creating a group behaves the same
            // from both menus.
            DocumentContextMenu.OpenNewGroup(Session, UiService, entities);
        }

        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {
            // Uses the same helper as the document menu, so removing items from groups follows one
            // path.
            DocumentContextMenu.RemoveFromGroup(Session, UiService, items, groups);
        }

        protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        {
            // Only groups with searchable documents reach the retrieval tool. It gets an empty
            // document list because this menu works on groups alone.
            var groups = CommonCommands.DetermineSearchableDocumentGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments)?.ToList();
            // When no selected group is searchable, nothing opens and no message is shown.
            if (groups != null && groups.Any())
            {
                RetrievalToolService.Execute(Session, new List<Document>(), groups, region, category, UiService);
            }
        }

        protected override void OpenAISummary(bool getAll)
        {
            OpenAITool<AISummaryStrategy>(getAll);
        }

        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
        {
            // A selection that is not a Group yields a null OriginalGroup; what the action then
            // does is up to DuplicateDocumentGroupAction.
            var action = new DuplicateDocumentGroupAction(Session)
            {
                OriginalGroup = selectedEntity as Group
            };

            var result = action.Execute(workUnit);
            return result ?? null;
        }


        private List<DocumentGroup> GetDocumentGroups(bool getAll)
        {
            // OfType drops any selected entities that are not document groups, so a selection of
            // only other kinds is treated as empty.
            var selectedItems = CheckIfAnySelected()?.OfType<DocumentGroup>().ToList();
            // Example: two groups selected gives those two. Nothing selected with getAll false
            // returns the empty or null selection. Nothing selected with getAll true returns every
            // project document group.
            if ((selectedItems == null || !selectedItems.Any()) && getAll)
                selectedItems = Session.Project.DocumentGroups?.ToList();

            return selectedItems;
        }

        // AI Coding Command
        public GenericCommand<bool> OpenAICodingCommand { get; private set; }

        /// <summary>
        /// Enabled by the same text check as the base, with the AI-summary flag set to false.
        /// </summary>
        private bool OpenAICodingCommand_CanExecute(bool getAll)
        {
            return HasAnyText(getAll, false);
        }

        private void OpenAICodingCommand_Execute(bool getAll)
        {
            OpenAITool<AICodingStrategy>(getAll);
        }

        // AI Intentional Coding Command
        public GenericCommand<bool> OpenAICodingIntentionalCommand { get; private set; }

        private void OpenAICodingIntentionalCommand_Execute(bool getAll)
        {
            OpenAITool<AIIntentionalCodingStrategy>(getAll);
        }

        // AI Tool Helper
        private void OpenAITool<T>(bool getAll) where T : AIToolStrategy
        {
            if (getAll)
            {
                // With getAll the service gets no groups at all, rather than the fallback list
                // GetDocumentGroups would produce.
                OpenAIToolService<T>.Execute(Session, null, null, null, null, null);
            }
            else if (CommonCommands.DetermineSearchableDocumentGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments)?.ToList() is { } groups &&
                     groups.Any())
            {
                // Reached only for a selection containing at least one searchable group; otherwise
                // nothing happens.
                OpenAIToolService<T>.Execute(Session, null, groups);
            }
        }

        // Focus Group Auto Coding Command
        public GenericCommand<bool> FocusGroupAutoCodingCommand { get; private set; }

        /// <summary>
        /// Uses the same document query as the execute handler, so the menu item is enabled exactly
        /// when the action would have documents to work on.
        /// </summary>
        private bool FocusGroupAutoCodingCommand_CanExecute(bool getAll)
        {
            var documents = CommonCommands.DetermineTextDocumentsInGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments, false);
            return documents?.Any() ?? false;
        }

        private void FocusGroupAutoCodingCommand_Execute(bool getAll)
        {
            // ToList makes the query run once, and the same list is both checked and passed on.
            var documents = CommonCommands.DetermineTextDocumentsInGroups(GetDocumentGroups(getAll), Session.Project.FilteredDocuments, false)?.ToList();
            if (documents != null && documents.Any())
            {
                PerformFocusGroupAutoCoding(documents);
            }
        }

        public GenericCommand SetGlobalDocumentFilterCommand { get; private set; }

        /// <summary>
        /// Works on the raw selection and does not fall back to all groups, so it needs at least
        /// one selected item.
        /// </summary>
        private void SetGlobalDocumentFilterCommand_Execute()
        {
            var selectedItems = CheckIfAnySelected();
            if (selectedItems != null && selectedItems.Any())
            {
                // Several selected groups are combined with Or, so the global filter keeps
                // documents that belong to any selected group.
                var op = GlobalFilterAction.SimpleOperator.Or;
                // Non-group entities in the selection are dropped by OfType before the filter
                // action receives them.
                var action = new SetDocumentFilterAction(Session, selectedItems.OfType<DocumentGroup>(), op);
                // Runs outside a transaction. The lambda always reports Committed. The last string
                // is the message shown when setting the filter is not possible.
                UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
                                                     UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(), wu => { action.Execute(wu); return WorkUnit.WorkOutcome.Committed; });
            }
        }

        public GenericCommand ClearGlobalDocumentFilterCommand { get; private set; }

        private void ClearGlobalDocumentFilterCommand_Execute()
        {
            // Needs no selection: the action always gets only the session.
            var action = new ClearDocumentFilterAction(Session);
            UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
                                                 UiStrings.Global__Clear_Global_Document_Filter_Not_Possible.UiString(), wu => { action.Execute(wu); return WorkUnit.WorkOutcome.Committed; });
        }

        /// <summary>
        /// Menu for a concrete selection. Its sections follow the order below, and several items
        /// appear only when the matching base flag allows them.
        /// </summary>
        protected override ContextMenu GetStandardContextMenu()
        {
            var menu = new ContextMenu();

            if (HasShowInManager)
            {
                menu.Items.Add(MenuItemHelper.DocumentGroupShowInManagerMenuItem(OpenManagerCommand));
            }
            menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));

            // HasLinksMenu yields the entity whose links are listed, or null to leave out the
            // links section.
            var entity = HasLinksMenu;
            if (entity != null)
                MenuItemHelper.LinksMenuItem(menu, Session, entity, true, UiService, true);

            //Comments
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            //Add new groups
            menu.Items.Add(new Separator());
            // With a selection that can be grouped, the new-group item builds a group from it.
            // Otherwise it creates an empty document group.
            if (CanAddToGroup)
            {
                menu.Items.Add(MenuItemHelper.NewDocumentGroupMenuItem(CreateGroupFromSelectedCommand));
            }
            else
            {
                menu.Items.Add(MenuItemHelper.NewDocumentGroupMenuItem(CreateNewGroupCommand, false, EntityType.Document));
            }
            menu.Items.Add(MenuItemHelper.CreateSmartDocumentGroupMenuItem(CreateSmartGroupFromSelectedGroupsCommand));

            // Editing and snapshotting apply only to smart groups, so both items appear only when
            // one is selected.
            if (IsSmartGroupSelected)
            {
                menu.Items.Add(MenuItemHelper.EditSmartDocumentGroupMenuItem(EditSmartGroupCommand));
                menu.Items.Add(MenuItemHelper.CreateSnapshotMenuItem(CreateSnapshotGroupCommand));
            }

            //Remove from group
            if (CanRemoveFromGroup)
            {
                menu.Items.Add(MenuItemHelper.RemoveFromDocumentGroupMenuItem(RemoveFromGroupCommand));
            }

            //Filters
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalDocumentFilterCommand));
            menu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalDocumentFilterCommand));

            menu.Items.Add(new Separator());
            // Every analysis tool in this submenu is backed by a command defined here or in the
            // base.
            var analyzeMenu = MenuItemHelper.AnalysisMenuItem();

            analyzeMenu.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand));
            analyzeMenu.Items.Add(new Separator());

            analyzeMenu.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand));
            analyzeMenu.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand));
            analyzeMenu.Items.Add(new Separator());

            analyzeMenu.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand));
            analyzeMenu.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand));
            analyzeMenu.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand));
            analyzeMenu.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand));
            analyzeMenu.Items.Add(new Separator());

            analyzeMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));
            analyzeMenu.Items.Add(new Separator());

            analyzeMenu.Items.Add(MenuItemHelper.FocusGroupAutoCodingMenuItem(FocusGroupAutoCodingCommand));
            analyzeMenu.Items.Add(new Separator());

            analyzeMenu.Items.Add(MenuItemHelper.AICodingMenuItem(OpenAICodingCommand));
            analyzeMenu.Items.Add(MenuItemHelper.IntentionalAICodingMenuItem(OpenAICodingIntentionalCommand));
            analyzeMenu.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand));

            menu.Items.Add(analyzeMenu);


            //DUPLICATE, RENAME & DELETE
            menu.Items.Add(new Separator());

            menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand,null));
            menu.Items.Add(MenuItemHelper.DuplicateDocumentGroupMenuItem(DuplicateCommand));
            menu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));
            // Default label for deleting the group. It switches to the delete-from-project wording
            // when HasRemoveCoding holds.
            var delString = UiStrings.Global__Delete.UiString();
            if (HasRemoveCoding)
            {
                delString = UiStrings.Global__Delete_from_Project.UiString();
            }
            // DeleteDisabledReason is handed to the menu item along with the command and label.
            menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, (string)delString, DeleteDisabledReason));

            return menu;
        }

        /// <summary>
        /// Menu for no particular selection: it offers only the manager and new-group items, plus
        /// analysis tools when the project has textual content.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu()
        {
            var menu = new ContextMenu
            {
                Items =
                {
                    MenuItemHelper.DocumentGroupShowInManagerMenuItem(OpenManagerCommand),
                    new Separator(),
                    MenuItemHelper.NewDocumentGroupMenuItem(CreateNewGroupCommand, false, EntityType.Document)
                }
            };

            // Without textual content, the whole analysis submenu is left out instead of being
            // shown disabled.
            if (HasTextualContent)
            {
                menu.Items.Add(new Separator());
                var analyzeMenu = MenuItemHelper.AnalysisMenuItem();

                analyzeMenu.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, true));
                analyzeMenu.Items.Add(new Separator());

                analyzeMenu.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, true));
                analyzeMenu.Items.Add(new Separator());

                analyzeMenu.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, true));
                analyzeMenu.Items.Add(new Separator());

                analyzeMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, true));
                analyzeMenu.Items.Add(new Separator());

                // Like the other items in this submenu, each helper receives the command plus a
                // true flag, as it does for the generic menu.
                analyzeMenu.Items.Add(MenuItemHelper.FocusGroupAutoCodingMenuItem(FocusGroupAutoCodingCommand, true));
                analyzeMenu.Items.Add(new Separator());

                analyzeMenu.Items.Add(MenuItemHelper.AICodingMenuItem(OpenAICodingCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.IntentionalAICodingMenuItem(OpenAICodingIntentionalCommand, true));
                analyzeMenu.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, true));

                menu.Items.Add(analyzeMenu);
            }

            return menu;
        }
    }
}
