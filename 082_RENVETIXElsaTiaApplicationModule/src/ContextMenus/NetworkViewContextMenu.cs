/*
 * Builds the right-click menus for network views on top of EntityContextMenu. It supplies the
 * network entity type and the duplicate captions, and sends manager, new-group, folder,
 * remove-from-group and duplicate requests to the matching network-view services and actions.
 * CreateCommands keeps the base commands and adds an open command and a create command, which the
 * menu builders then bind to menu entries. OpenNewGroup and RemoveFromGroup are public statics, so
 * NetworkViewGroupContextMenu reuses them for the same work. GetStandardContextMenu lays out the
 * menu for selected views, and GetGenericContextMenu gives a short menu of manager and creation
 * entries.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class NetworkViewContextMenu : EntityContextMenu
    {
        public NetworkViewContextMenu(
            ProjectUiSession session,
            IUiService uiService,
            IReadOnlyCollection<Entity> items,
            IReadOnlyCollection<Entity> secondaryItems,
            CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        protected override EntityType ItemEntityType => EntityType.NetworkView;

        protected override UiString DuplicateSelected
            => UiStrings.Global__Duplicate_Selected_Networks.UiString();

        protected override UiString SelectedDuplicated
            => UiStrings.Global__Selected_Networks_Duplicated.UiString();

        protected override void CreateCommands()
        {
            // The base commands are created first, and the two network commands are added next to
            // them.
            base.CreateCommands();

            // Open is enabled only through SelectSingleCommand_CanExecute, while create gets no
            // can-execute delegate.
            OpenNetworkCommand = new GenericCommand(SelectSingleCommand_CanExecute, OpenNetworkCommand_Execute);
            CreateNetworkCommand = new GenericCommand(CreateNetwork_Execute);
        }

        protected override void OpenManagerCommand_Execute()
        {
            // CheckIfAnySelected supplies the entities, so the manager opens with the current
            // selection.
            OpenManagerService.Parameters parameters = new OpenManagerService.Parameters { Entities = CheckIfAnySelected() };
            OpenNetworkViewsManagerService.Execute(Session, parameters);
        }

        protected override void OpenNewGroupService(List<Entity> entities)
        {
            OpenNewGroup(Session, UiService, entities);
        }

        protected override Folder GetParentFolderForNewFolder()
        {
            // Folders created from this menu are placed under the project's network folder.
            return Session.Project.NetworkFolder;
        }

        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {
            RemoveFromGroup(Session, UiService, items, groups);
        }

        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
        {
            // The duplicate action works on a list, so the single entity is wrapped. Only the
            // first copy is returned, and null comes back when the action returns null or an empty
            // list.
            List<NetworkView> entities = new List<NetworkView> { selectedEntity as NetworkView };
            DuplicateNetworkViewAction action = new DuplicateNetworkViewAction(Session, entities);
            List<NetworkView> dupes = action.Execute(workUnit);
            if (dupes?.FirstOrDefault() is { } dupe)
            {
                return dupe;
            }

            return null;
        }

        /// <summary>
        /// OfType keeps only NetworkView entries, so any other entity in the list never reaches the
        /// new group.
        /// </summary>
        public static void OpenNewGroup(
            ProjectUiSession session,
            IUiService service,
            List<Entity> entities)
        {
            NewGroupService<NetworkViewGroup, NetworkView>.Execute(
                session,
                new NewGroupService<NetworkViewGroup, NetworkView>.Parameters<NetworkView>(
                    entities.OfType<NetworkView>(), service));
        }

        /// <summary>
        /// Runs in two phases. First it maps each group to the selected views it explicitly holds,
        /// then it removes them inside one work unit. Example: group G has entries {A, B} and items
        /// are {B, C}, so the mapping becomes G → [B]. Cast requires every item to be a
        /// NetworkView.
        /// </summary>
        public static void RemoveFromGroup(
            ProjectUiSession session,
            IUiService service,
            List<Entity> items,
            List<Entity> groups)
        {
            Dictionary<NetworkViewGroup, NetworkView[]> mapping = new Dictionary<NetworkViewGroup, NetworkView[]>();
            foreach (Entity group in groups)
            {
                NetworkView[] commonItems = (group as NetworkViewGroup).ExplicitEntries
                    .Intersect(items.Cast<NetworkView>().ToList())
                    .ToArray();
                // Groups that hold none of the items are left out of the mapping, so no removal
                // action runs for them.
                if (commonItems.Length == 0)
                {
                    continue;
                }

                mapping[group as NetworkViewGroup] = commonItems;
            }

            // Singular or plural texts depend on groups.Count, the number of groups passed in, not
            // on the item count or the mapped count. One group holding three views still gets the
            // singular texts.
            UiString description = groups.Count == 1
                ? UiStrings.Global__Remove_Network_from_Network_Group.UiString()
                : UiStrings.Global__Remove_Networks_from_Network_Group.UiString();

            UiString workingMessage = groups.Count == 1
                ? UiStrings.Global__Removing_Network_from_Network_Group.UiString()
                : UiStrings.Global__Removing_Networks_from_Network_Group.UiString();

            UiString doneMessage = groups.Count == 1
                ? UiStrings.Global__Network_Removed_from_Network_Group.UiString()
                : UiStrings.Global__Networks_Removed_from_Network_Group.UiString();

            // Only the mapping built above is used here. There is one removal action per mapped
            // group, and the outcome returned is Success.
            service.ExecuteWork(
                false,
                description,
                workingMessage,
                doneMessage,
                wu =>
                {
                    foreach (KeyValuePair<NetworkViewGroup, NetworkView[]> maps in mapping)
                    {
                        RemoveNetworkViewsFromNetworkViewGroupAction action =
                            new RemoveNetworkViewsFromNetworkViewGroupAction(session, maps.Key)
                            {
                                Items = maps.Value
                            };
                        action.Execute(wu);
                    }

                    return WorkUnit.WorkOutcome.Success;
                });
        }

        public GenericCommand OpenNetworkCommand { get; private set; }

        private void OpenNetworkCommand_Execute()
        {
            // Nothing opens unless CheckIfSingleSelected returns a NetworkView.
            if (CheckIfSingleSelected() is not NetworkView view)
            {
                return;
            }

            // The view's name becomes the tab caption, and OpenMultiple is set to true.
            DefaultOpenNetworkViewService.Parameters parameters =
                new DefaultOpenNetworkViewService.Parameters
                {
                    OpenMultiple = true,
                    View = view,
                    Caption = view.Name.UiString(),
                    IconPath = "UI/Entities/Network".NlsNeutral()
                };
            DefaultOpenNetworkViewService.Execute(Session, parameters);
        }

        public GenericCommand CreateNetworkCommand { get; private set; }

        private void CreateNetwork_Execute()
        {
            CreateNetworkViewDialogClient client = new CreateNetworkViewDialogClient(Session);
            // Three checks must pass: the dialog returns true, the client is valid, and the
            // client's Execute reports success. Only then is the new view opened.
            if (CreateDialog.Create(UiService, client) == true && client.IsValid)
            {
                if (client.Execute(UiService))
                {
                    DefaultOpenNetworkViewService.Parameters parameters =
                        new DefaultOpenNetworkViewService.Parameters(client.NetworkView, true);
                    DefaultOpenNetworkViewService.Execute(Session, parameters);
                }
            }
        }

        protected override ContextMenu GetStandardContextMenu()
        {
            ContextMenu contextMenu = new ContextMenu();

            // The open entry always comes first. The manager entry depends on HasShowInManager.
            contextMenu.Items.Add(MenuItemHelper.OpenNetworkMenuItem(OpenNetworkCommand));

            if (HasShowInManager)
            {
                contextMenu.Items.Add(MenuItemHelper.NetworkShowInManagerMenuItem(OpenManagerCommand));
            }

            contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));

            // HasLinksMenu gives the entity for the links submenu, or null, in which case the
            // submenu is skipped.
            Entity syncLinkMenuEntity = HasLinksMenu;
            if (syncLinkMenuEntity != null)
            {
                MenuItemHelper.LinksMenuItem(
                    contextMenu,
                    Session,
                    syncLinkMenuEntity,
                    true,
                    UiService);
            }

            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            contextMenu.Items.Add(new Separator());

            if (CanAddToGroup)
            {
                contextMenu.Items.Add(MenuItemHelper.NewNetworkGroupMenuItem(
                    CreateGroupFromSelectedCommand,
                    true));
            }

            if (CanCreateFolderFromSelection)
            {
                contextMenu.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));
            }

            if (CanRemoveFromGroup)
            {
                contextMenu.Items.Add(MenuItemHelper.RemoveFromNetworkGroupMenuItem(RemoveFromGroupCommand));
            }

            // A closing separator is added only if at least one of the three group or folder
            // entries was added. Otherwise two separators would sit next to each other.
            if (CanAddToGroup
                || CanRemoveFromGroup
                || CanCreateFolderFromSelection)
            {
                contextMenu.Items.Add(new Separator());
            }

            contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand, null));
            contextMenu.Items.Add(MenuItemHelper.DuplicateNetworkMenuItem(DuplicateCommand));
            contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // The label becomes "Delete from Project" when HasRemoveCoding is set. The disabled
            // reason is passed along to the delete entry.
            UiString deleteLabel = UiStrings.Global__Delete.UiString();
            if (HasRemoveCoding)
            {
                deleteLabel = UiStrings.Global__Delete_from_Project.UiString();
            }

            contextMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, deleteLabel, DeleteDisabledReason));

            return contextMenu;
        }

        protected override ContextMenu GetGenericContextMenu()
        {
            // Holds only the manager entry plus entries for a new folder, a new network and a new
            // group.
            ContextMenu contextMenu = new ContextMenu();

            contextMenu.Items.Add(MenuItemHelper.NetworkShowInManagerMenuItem(OpenManagerCommand));
            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(MenuItemHelper.AddFolderMenuItem(CreateFolderCommand, UiStrings.Global__New_Folder.UiString()));
            contextMenu.Items.Add(MenuItemHelper.NewNetworkMenuItem(CreateNetworkCommand));
            contextMenu.Items.Add(MenuItemHelper.NewNetworkGroupMenuItem(CreateNewGroupCommand, false, EntityType.NetworkView));

            return contextMenu;
        }
    }
}
