/*
 * Builds the right-click menus for network view groups on top of GroupContextMenu. The grouped
 * items are network views. New-group and remove-from-group work go to NetworkViewContextMenu's
 * static helpers, so both menus follow the same rules. CreateCommands adds commands to set and
 * clear the global network filter, and each runs its action as transactionless work through the UI
 * service. GetStandardContextMenu adds smart-group entries and the two filter entries to the usual
 * group layout, and GetGenericContextMenu offers the manager and a new group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class NetworkViewGroupContextMenu : GroupContextMenu
    {
        public NetworkViewGroupContextMenu(
            ProjectUiSession session,
            IUiService uiService,
            IReadOnlyCollection<Entity> items,
            IReadOnlyCollection<Entity> secondaryItems,
            CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        /// <summary>
        /// Marks this menu as a group menu whose members are network views.
        /// </summary>
        protected override bool IsGroup => true;
        protected override EntityType ItemEntityType => EntityType.NetworkView;

        protected override UiString DuplicateSelected
            => UiStrings.NetworkViewGroupContextMenu__Duplicate_Selected_Network_Groups.UiString();

        protected override UiString SelectedDuplicated
            => UiStrings.NetworkViewGroupContextMenu__Selected_Network_Groups_Duplicated.UiString();

        protected override void CreateCommands()
        {
            base.CreateCommands();

            // Setting the filter needs some selection through SelectAnyCommand_CanExecute.
            // Clearing it has no can-execute check.
            SetGlobalNetworkViewFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute, SetGlobalNetworkViewFilterCommand_Execute);
            ClearGlobalNetworkViewFilterCommand = new GenericCommand(ClearGlobalNetworkViewFilterCommand_Execute);
        }

        protected override void OpenManagerCommand_Execute()
        {
            OpenManagerService.Parameters parameters = new OpenManagerService.Parameters { Entities = CheckIfAnySelected() };
            OpenNetworkViewGroupsManagerService.Execute(Session, parameters);
        }

        protected override void OpenNewGroupService(List<Entity> entities)
        {
            // Reuses the network view menu helper, which keeps only NetworkView entries.
            NetworkViewContextMenu.OpenNewGroup(Session, UiService, entities);
        }

        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {
            // The shared helper maps each group to the selected views it explicitly holds before
            // removing them.
            NetworkViewContextMenu.RemoveFromGroup(Session, UiService, items, groups);
        }

        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
        {
            // The selected entity is passed as the original group that the action copies.
            DuplicateNetworkViewGroupAction action = new DuplicateNetworkViewGroupAction(Session)
            {
                OriginalGroup = selectedEntity as Group
            };

            NetworkViewGroup dupe = action.Execute(workUnit);
            // Returns the new group, or null when the action yields none.
            return dupe ?? null;
        }

        public GenericCommand SetGlobalNetworkViewFilterCommand { get; private set; }

        private void SetGlobalNetworkViewFilterCommand_Execute()
        {
            // Nothing runs when the selection is null or empty.
            List<Entity> entities = CheckIfAnySelected();
            if (entities?.Any() == true)
            {
                // The Add operator is given to the filter action with the selected groups. OfType
                // keeps only NetworkViewGroup entries.
                GlobalFilterAction.SimpleOperator op = GlobalFilterAction.SimpleOperator.Add;
                SetNetworkViewFilterAction action = new SetNetworkViewFilterAction(Session, entities.OfType<NetworkViewGroup>(), op);
                // Runs without a transaction. The last text is the one shown when the filter
                // cannot be set, and the two middle texts are UiString.Null.
                UiService.ExecuteWorkTransactionless(
                        false,
                        UiStrings.Global__Global_Network_Filter.UiString(),
                        UiString.Null,
                        UiString.Null,
                        UiStrings.Global__Global_Network_Filter_Not_Possible.UiString(),
                        wu => {
                            action.Execute(wu);
                            return AsyncWorkUnit.WorkOutcome.Success;
                        });

            }
        }

        public GenericCommand ClearGlobalNetworkViewFilterCommand { get; private set; }

        private void ClearGlobalNetworkViewFilterCommand_Execute()
        {
            // Clearing does not depend on the selection. It always acts on the session's global
            // network filter.
            ClearNetworkViewFilterAction action = new ClearNetworkViewFilterAction(Session);
            UiService.ExecuteWorkTransactionless(
                    false,
                    UiStrings.Global__Global_Network_Filter.UiString(),
                    UiString.Null,
                    UiString.Null,
                    UiStrings.Global__Clear_Global_Network_Filter_Not_Possible.UiString(),
                    wu => {
                        action.Execute(wu);
                        return AsyncWorkUnit.WorkOutcome.Success;
                    });
        }

        protected override ContextMenu GetStandardContextMenu()
        {
            ContextMenu contextMenu = new ContextMenu();

            if (HasShowInManager)
            {
                contextMenu.Items.Add(MenuItemHelper.NetworkGroupShowInManagerMenuItem(OpenManagerCommand));
            }

            contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));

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

            // An entry for a new group is always present. It builds the group from the selection
            // when CanAddToGroup is true, and otherwise it creates an empty group of network
            // views.
            if (CanAddToGroup)
            {
                contextMenu.Items.Add(MenuItemHelper.NewNetworkGroupMenuItem(
                    CreateGroupFromSelectedCommand,
                    true));
            }
            else
            {
                contextMenu.Items.Add(MenuItemHelper.NewNetworkGroupMenuItem(CreateNewGroupCommand, false, EntityType.NetworkView));

            }

            // Creating a smart group from the selected groups is always offered. Editing and
            // snapshot entries appear only when IsSmartGroupSelected.
            contextMenu.Items.Add(MenuItemHelper.CreateSmartNetworkGroupMenuItem(
                CreateSmartGroupFromSelectedGroupsCommand));

            if (IsSmartGroupSelected)
            {
                contextMenu.Items.Add(MenuItemHelper.EditSmartNetworkGroupMenuItem(
                    EditSmartGroupCommand));
                contextMenu.Items.Add(MenuItemHelper.CreateSnapshotMenuItem(
                    CreateSnapshotGroupCommand));
            }

            if (CanRemoveFromGroup)
            {
                contextMenu.Items.Add(MenuItemHelper.RemoveFromNetworkGroupMenuItem(RemoveFromGroupCommand));
            }

            contextMenu.Items.Add(new Separator());
            // The set and clear filter entries sit between two separators.
            contextMenu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalNetworkViewFilterCommand));
            contextMenu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalNetworkViewFilterCommand));
            contextMenu.Items.Add(new Separator());

            contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand, null));
            contextMenu.Items.Add(MenuItemHelper.DuplicateNetworkGroupMenuItem(DuplicateCommand));
            contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // The label switches to "Delete from Project" when HasRemoveCoding is true.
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
            // The generic menu holds only the manager entry, a separator and a new network-view
            // group entry.
            ContextMenu contextMenu = new ContextMenu();

            contextMenu.Items.Add(MenuItemHelper.NetworkGroupShowInManagerMenuItem(OpenManagerCommand));

            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(
                    MenuItemHelper.NewNetworkGroupMenuItem(
                            CreateNewGroupCommand,
                            false,
                            EntityType.NetworkView));

            return contextMenu;
        }
    }
}
