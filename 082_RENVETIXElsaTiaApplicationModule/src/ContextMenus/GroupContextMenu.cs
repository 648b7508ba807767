/*
 * Supplies the context-menu commands for selections of groups: create a smart group from the
 * selected groups, edit a selected smart group, or snapshot one. CreateCommands wires each
 * GenericCommand to a can-execute check and an execute handler after the base class has created
 * its own commands. The handlers read the selection through the inherited CheckIfAnySelected and
 * CheckIfSingleSelected helpers. They then hand off to static services that take the session, with
 * the two group-creating handlers also passing UiService. Both menu-building overrides return
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class GroupContextMenu : EntityContextMenu
    {
        public GroupContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items,
            IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters) : base(
            session, uiService, items, secondaryItems, parameters)
        {
        }

        protected override void CreateCommands()
        {
            // The base commands are created first, and the three group commands are added
            // afterwards.
            base.CreateCommands();
            // Unlike the other two commands, this one is gated by the inherited
            // SelectAnyCommand_CanExecute rather than by IsSmartGroupSelected.
            CreateSmartGroupFromSelectedGroupsCommand = new GenericCommand(SelectAnyCommand_CanExecute,
                CreateSmartGroupFromSelectedGroupsCommand_Execute);
            EditSmartGroupCommand =
                new GenericCommand(EditSmartGroupCommand_CanExecute, EditSmartGroupCommand_Execute);
            CreateSnapshotGroupCommand = new GenericCommand(CreateSnapshotGroupCommand_CanExecute,
                CreateSnapshotGroupCommand_Execute);
        }

        public GenericCommand CreateSmartGroupFromSelectedGroupsCommand { get; private set; }

        private void CreateSmartGroupFromSelectedGroupsCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            // The property pattern rejects both a null result and an empty collection, so an empty
            // selection does nothing.
            if (entities is not {Count: > 0}) return;
            // Only the first entity's type chooses the branch, and OfType then keeps just entities
            // of that type. For example, a selection of one TagGroup followed by two
            // DocumentGroups passes only the TagGroup. A first entity of any other type matches no
            // branch.
            var firstSelectedEntity = entities.First();
            if (firstSelectedEntity is DocumentGroup)
            {
                var parameters = new NewGroupService<DocumentGroup, DocumentGroup>.Parameters<DocumentGroup>(
                    entities.OfType<DocumentGroup>(), UiService);
                NewSmartGroupService<DocumentGroup>.Execute(Session, parameters);
            }
            else if (firstSelectedEntity is TagGroup)
            {
                var parameters =
                    new NewGroupService<TagGroup, TagGroup>.Parameters<TagGroup>(
                        entities.OfType<TagGroup>(), UiService);
                NewSmartGroupService<TagGroup>.Execute(Session, parameters);
            }
            else if (firstSelectedEntity is MemoGroup)
            {
                var parameters =
                    new NewGroupService<MemoGroup, MemoGroup>.Parameters<MemoGroup>(
                        entities.OfType<MemoGroup>(), UiService);
                NewSmartGroupService<MemoGroup>.Execute(Session, parameters);
            }
            else if (firstSelectedEntity is NetworkViewGroup)
            {
                var parameters =
                    new NewGroupService<NetworkViewGroup, NetworkViewGroup>.Parameters<NetworkViewGroup>(
                        entities.OfType<NetworkViewGroup>(), UiService);
                NewSmartGroupService<NetworkViewGroup>.Execute(Session, parameters);
            }
        }

        /// <summary>
        /// The predicate casts each candidate to Group. The property is true exactly when
        /// CheckIfSingleSelected returns a non-null entity.
        /// </summary>
        public bool IsSmartGroupSelected => CheckIfSingleSelected(m => ((Group) m).IsSmart) != null;

        public GenericCommand EditSmartGroupCommand { get; private set; }

        private bool EditSmartGroupCommand_CanExecute()
        {
            return IsSmartGroupSelected;
        }

        private void EditSmartGroupCommand_Execute()
        {
            // This is the same lookup IsSmartGroupSelected uses, repeated here to obtain the
            // entity itself.
            var entity = CheckIfSingleSelected(m => ((Group) m).IsSmart);
            if (entity != null)
            {
                var group = entity as Group;
                // This default icon stays when the group matches none of the four cases, including
                // a null group, since type patterns never match null.
                var iconPath = "UI/Commands/Analysis/QueryTool".NlsNeutral();
                switch (group)
                {
                    case DocumentGroup:
                        iconPath = "/UI/Commands/Documents/EditSmartDocumentGroup".NlsNeutral();
                        break;
                    case TagGroup:
                        iconPath = "/UI/Commands/Codes/EditSmartCodeGroup".NlsNeutral();
                        break;
                    case MemoGroup:
                        iconPath = "/UI/Commands/Memos/EditSmartMemoGroup".NlsNeutral();
                        break;
                    case NetworkViewGroup:
                        iconPath = "/UI/Commands/Networks/EditSmartNetworkGroup".NlsNeutral();
                        break;
                }
                // The editor service receives the group together with the icon chosen above.
                var parameters = new DefaultOpenSmartGroupEditorService.Parameters
                {
                    SmartGroup = group,
                    IconPath = iconPath,
                };
                DefaultOpenSmartGroupEditorService.Execute(Session, parameters);
            }
        }

        public GenericCommand CreateSnapshotGroupCommand { get; private set; }

        private bool CreateSnapshotGroupCommand_CanExecute()
        {
            return IsSmartGroupSelected;
        }

        private void CreateSnapshotGroupCommand_Execute()
        {
            // If the lookup yields null, no snapshot is created.
            var entity = CheckIfSingleSelected(m => ((Group) m).IsSmart);
            if (entity != null)
            {
                var group = entity as Group;
                CreateSmartGroupSnapshotService.Execute(Session, group, UiService);
            }
        }

        protected override ContextMenu GetGenericContextMenu()
        {
            // Both menu-building overrides return null instead of a ContextMenu.
            return null;
        }

        protected override ContextMenu GetStandardContextMenu()
        {
            return null;
        }
    }
}
