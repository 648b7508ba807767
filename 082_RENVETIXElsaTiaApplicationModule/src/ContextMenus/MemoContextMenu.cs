/*
 * Specialises EntityContextMenu for memos: the overrides point manager opening, group creation,
 * group removal, duplication and the new-folder parent at memo types, and three commands are added
 * for editing, converting to documents and creating memos. GetStandardContextMenu builds the menu
 * for a memo selection, adding group, folder and remove-from-group items only when the matching
 * base flags allow them. GetGenericContextMenu offers the manager, a new folder, a new memo and a
 * new memo group. The static OpenNewGroup and RemoveFromGroup take the session and UI service as
 * arguments, so they can be used without an instance.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Memo = RENVETIX.ElsaTia.Model.CoreModel.Memo;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Memo-specific context menu item functionalities.
    /// </summary>
    public class MemoContextMenu : EntityContextMenu
    {
        public MemoContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters) : base(session, uiService, items, secondaryItems, parameters)
        { }

        protected override EntityType ItemEntityType => EntityType.Memo;

        /// <summary>
        /// Memo wording for the prompts of the inherited duplicate command.
        /// </summary>
        protected override UiString DuplicateSelected => UiStrings.Global__Duplicate_Selected_Memos.UiString();
        protected override UiString SelectedDuplicated => UiStrings.Global__Selected_Memos_Duplicated.UiString();

        #region commands

        /// <summary>
        /// After the base commands: EditMemo requires a single selection, ConvertToDocument any
        /// selection, and CreateMemo is built with no can-execute predicate.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            EditMemoCommand = new GenericCommand(SelectSingleCommand_CanExecute, EditMemo_Execute);
            ConvertToDocumentCommand = new GenericCommand(SelectAnyCommand_CanExecute, ConvertToDocument_Execute);
            CreateMemoCommand = new GenericCommand(CreateMemo_Execute);
        }

        /// <summary>
        /// Whatever CheckIfAnySelected returns is handed to the memos manager as the entities to
        /// show.
        /// </summary>
        protected override void OpenManagerCommand_Execute()
        {
            OpenManagerService.Parameters parameters = new OpenManagerService.Parameters()
            {
                Entities = CheckIfAnySelected()
            };

            OpenMemosManagerService.Execute(Session, parameters);
        }

        protected override void OpenNewGroupService(List<Entity> entities)
        {
            OpenNewGroup(Session, UiService, entities);
        }

        /// <summary>
        /// New folders made from this menu go under the project's memo folder.
        /// </summary>
        protected override Folder GetParentFolderForNewFolder()
        {
            return Session.Project.MemoFolder;
        }

        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {
            RemoveFromGroup(Session, UiService, items, groups);
        }

        /// <summary>
        /// The entity is wrapped in a one-item list for DuplicateMemosAction; the first result is
        /// returned, or null when Execute returns null or nothing.
        /// </summary>
        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
        {
            DuplicateMemosAction action = new DuplicateMemosAction(Session, new List<Memo>() { selectedEntity as Memo });
            return action.Execute(workUnit)?.FirstOrDefault();
        }

        /// <summary>
        /// OfType keeps only the Memo entries of the list, so other entity types are dropped before
        /// the group is created.
        /// </summary>
        public static void OpenNewGroup(ProjectUiSession session, IUiService service, List<Entity> entities)
        {
            NewGroupService<MemoGroup, Memo>.Execute(session, new NewGroupService<MemoGroup, Memo>.Parameters<Memo>(entities.OfType<Memo>(), service));
        }

        /// <summary>
        /// The group-to-memos map is built before any work starts. Each group keeps only the
        /// selected memos among its explicit entries, and groups with no match get no entry.
        /// Example: G1{a,b}, G2{c}, G3{d} with a and c selected gives G1:[a], G2:[c], and no entry
        /// for G3.
        /// </summary>
        public static void RemoveFromGroup(ProjectUiSession session, IUiService service, List<Entity> items, List<Entity> groups)
        {
            Dictionary<MemoGroup, Memo[]> mapping = new Dictionary<MemoGroup, Memo[]>();
            foreach (Entity entity in groups)
            {
                Memo[] wrapperValidOnes = (entity as MemoGroup).ExplicitEntries.Intersect(items.Cast<Memo>().ToList()).ToArray();
                if (wrapperValidOnes.Length != 0)
                {
                    mapping[entity as MemoGroup] = wrapperValidOnes;
                }
            }

            // Singular or plural wording is chosen by the number of groups passed, not by the
            // number of memos.
            UiString msg = groups.Count == 1 ? UiStrings.Global__Remove_Memo_from_Memo_Group.UiString() : UiStrings.Global__Remove_Memos_from_Memo_Group.UiString();
            UiString msgInner = groups.Count == 1 ? UiStrings.Global__Removing_Memo_from_Memo_Group.UiString() : UiStrings.Global__Removing_Memos_from_Memo_Group.UiString();
            UiString msgWorkDone = groups.Count == 1 ? UiStrings.Global__Memo_Removed_from_Memo_Group.UiString() : UiStrings.Global__Memos_Removed_from_Memo_Group.UiString();

            service.ExecuteWork(false, msg, msgInner, msgWorkDone, ParallelizeAction);

            // One RemoveMemosFromMemoGroupAction runs per mapped group in the same work unit. An
            // empty map runs nothing and still reports Completed.
            WorkUnit.WorkOutcome ParallelizeAction(AsyncWorkUnit wu)
            {
                foreach (KeyValuePair<MemoGroup, Memo[]> pair in mapping)
                {
                    RemoveMemosFromMemoGroupAction action = new RemoveMemosFromMemoGroupAction(session, pair.Key);
                    action.Items = pair.Value;
                    action.Execute(wu);
                }

                return WorkUnit.WorkOutcome.Completed;
            }
        }

        public GenericCommand EditMemoCommand { get; private set; }
        /// <summary>
        /// Acts only when exactly one entity is selected; a memo whose Medium is null is skipped
        /// silently.
        /// </summary>
        private void EditMemo_Execute()
        {
            Entity m = CheckIfSingleSelected();
            if (m != null)
            {
                if ((m as Memo).Medium == null)
                {
                    return;
                }

                MemoHelpers.EditMemo(m as Memo, false, Session, UiService, null);
            }
        }

        public GenericCommand ConvertToDocumentCommand { get; private set; }
        /// <summary>
        /// Only the Memo instances of the selection are passed on to Helper.AddDocuments.
        /// </summary>
        private void ConvertToDocument_Execute()
        {
            List<Entity> selectedEntities = CheckIfAnySelected();
            if (selectedEntities != null && selectedEntities.Any())
            {
                List<Memo> memos = selectedEntities.OfType<Memo>().ToList();
                Helper.AddDocuments(Session, UiService, memos);
            }
        }

        public GenericCommand CreateMemoCommand { get; private set; }
        /// <summary>
        /// The new memo gets the project's default memo type. If CreateMemo returns null no editor
        /// opens; otherwise the new memo opens for editing right away.
        /// </summary>
        private void CreateMemo_Execute()
        {
            MemoType memoType = Session.Project.DefaultMemoType;

            CreateMemoDialogClient client = new CreateMemoDialogClient(Session, memoType);

            Memo memo = MemoHelpers.CreateMemo(UiService, client);
            if (memo != null)
            {
                MemoHelpers.EditMemo(memo, false, Session, UiService, null);
            }
        }

        #endregion

        /// <summary>
        /// Items are added in display order. The group and folder section is followed by a
        /// separator only if at least one of its three items was added, so no doubled separator
        /// appears.
        /// </summary>
        protected override ContextMenu GetStandardContextMenu()
        {
            ContextMenu menu = new ContextMenu();

            menu.Items.Add(MenuItemHelper.EditMemoMenuItem(EditMemoCommand));
            if (HasShowInManager)
            {
                menu.Items.Add(MenuItemHelper.MemoShowInManagerMenuItem(OpenManagerCommand));
            }
            menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
            menu.Items.Add(MenuItemHelper.ShowQuotationsMenuItem(ShowQuotationsCommand, UiStrings.TEMP__Show_Linked_Quotations.UiString()));
            // HasLinksMenu yields an entity rather than a flag; when it is non-null, LinksMenuItem
            // adds its entries straight into the menu.
            Entity linksParent = HasLinksMenu;
            if (linksParent != null)
            {
                MenuItemHelper.LinksMenuItem(menu, Session, linksParent, true, UiService);
            }
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));
            menu.Items.Add(new Separator());

            if (CanAddToGroup)
            {
                menu.Items.Add(MenuItemHelper.NewMemoGroupMenuItem(CreateGroupFromSelectedCommand));
            }
            if (CanCreateFolderFromSelection)
            {
                menu.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));
            }
            if (CanRemoveFromGroup)
            {
                menu.Items.Add(MenuItemHelper.RemoveFromMemoGroupMenuItem(RemoveFromGroupCommand));
            }
            if (CanAddToGroup || CanRemoveFromGroup || CanCreateFolderFromSelection)
            {
                menu.Items.Add(new Separator());
            }
            
            menu.Items.Add(MenuItemHelper.ConvertToDocumentMenuItem(ConvertToDocumentCommand));
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            menu.Items.Add(MenuItemHelper.DuplicateMemoMenuItem(DuplicateCommand));
            menu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // Both labels drive DeleteCommand: "Delete" by default, "Delete from Project" when
            // HasRemoveCoding is set.
            UiString deleteText = UiStrings.Global__Delete.UiString();
            if (HasRemoveCoding)
            {
                deleteText = UiStrings.Global__Delete_from_Project.UiString();
            }
            menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, deleteText, DeleteDisabledReason));

            return menu;
        }

        /// <summary>
        /// Shown without a memo selection, so it uses CreateNewGroupCommand with EntityType.Memo
        /// instead of the from-selection group command.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu()
        {
            ContextMenu menu = new ContextMenu();

            menu.Items.Add(MenuItemHelper.MemoShowInManagerMenuItem(OpenManagerCommand));
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.AddFolderMenuItem(CreateFolderCommand, UiStrings.Global__New_Folder.UiString()));
            menu.Items.Add(MenuItemHelper.NewMemoMenuItem(CreateMemoCommand));
            menu.Items.Add(MenuItemHelper.NewMemoGroupMenuItem(CreateNewGroupCommand, false, EntityType.Memo));

            return menu;
        }
    }
}
