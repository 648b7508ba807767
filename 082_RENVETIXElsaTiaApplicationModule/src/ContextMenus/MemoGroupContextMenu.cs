/*
 * Builds the right-click menus for memo groups on top of a shared group context menu base, which
 * supplies most commands and selection flags. This class fixes the item type to memos and sends
 * group creation, removal from groups and duplication to memo-specific helpers and actions. It
 * also adds commands to set and clear a global memo filter. CreateCommands must call the base
 * version first so the inherited commands exist before the two filter commands are added. It
 * offers two layouts: a full one shaped by the selection flags and a short generic one.
 */
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
  public class MemoGroupContextMenu : GroupContextMenu
  {
    public MemoGroupContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
      : base(session, uiService, items, secondaryItems, parameters)
    {
    }

    protected override bool IsGroup => true;

    protected override EntityType ItemEntityType => EntityType.Memo;

    protected override UiString DuplicateSelected => UiStrings.MemoGroupContextMenu__Duplicate_Selected_Memo_Groups.UiString();

    protected override UiString SelectedDuplicated => UiStrings.MemoGroupContextMenu__Selected_Memo_Groups_Duplicated.UiString();

    protected override void CreateCommands()
    {
      base.CreateCommands(); 

      // The set command uses the inherited selection check to decide whether it can run. The clear
      // command is built without a check, so it does not depend on the selection.
      SetGlobalMemoFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute, SetGlobalMemoFilterCommand_Execute);
      ClearGlobalMemoFilterCommand = new GenericCommand(ClearGlobalMemoFilterCommand_Execute);
    }

    protected override void OpenManagerCommand_Execute()
    {
      // CheckIfAnySelected can return null (see the check in the filter command), and that value
      // is passed to the manager unchanged.
      var paras = new OpenManagerService.Parameters() { Entities = CheckIfAnySelected() };
      // The cast throws InvalidCastException if Session is not a Model.Core.ProjectSession; the
      // same cast is used by every action below.
      OpenMemoGroupsManagerService.Execute((Model.Core.ProjectSession)Session, paras);
    }

    protected override void OpenNewGroupService(List<Entity> entities)
    {
      MemoContextMenu.OpenNewGroup(Session, UiService, entities);
    }

    protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
    {
      MemoContextMenu.RemoveFromGroup(Session, UiService, items, groups);
    }

    protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
    {
      // If selectedEntity is not a Group, the as-cast gives a null OriginalGroup. The duplicate
      // runs inside the caller's work unit, and the entity it returns is handed back to the base.
      return new DuplicateMemoGroupAction((Model.Core.ProjectSession)Session) { OriginalGroup = selectedEntity as Group }.Execute(workUnit);
    }

    public GenericCommand SetGlobalMemoFilterCommand { get; private set; }
    private void SetGlobalMemoFilterCommand_Execute()
    {
      var items = CheckIfAnySelected();

      // With nothing selected, the command returns quietly and starts no work.
      if (items != null && items.Any())
      {
        // All selected groups are passed with the AND operator.
        var op = GlobalFilterAction.SimpleOperator.AND;

        // OfType keeps only MemoGroup entities and drops the rest without error; the filtered
        // sequence is lazy and is read when the action enumerates it.
        var action = new SetMemoFilterAction((Model.Core.ProjectSession)Session, items.OfType<MemoGroup>(), op);

        UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Memo_Filter.UiString(), UiString.Null, UiString.Null,
          UiStrings.Global__Global_Memo_Filter_Not_Possible.UiString(),
          (wu) =>
          {
            action.Execute(wu);
            // The work unit is committed whenever Execute returns; an exception from Execute
            // leaves this return unreached.
            return Model.Core.WorkUnit.WorkOutcome.Commit;
          });
      }
    }

    public GenericCommand ClearGlobalMemoFilterCommand { get; private set; }

    private void ClearGlobalMemoFilterCommand_Execute()
    {
      // Clearing ignores the selection, so it can run even when no group is selected.
      var action = new ClearMemoFilterAction((Model.Core.ProjectSession)Session);

      UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Memo_Filter.UiString(), UiString.Null, UiString.Null,
        UiStrings.Global__Clear_Global_Memo_Filter_Not_Possible.UiString(),
        (wu) =>
        {
          action.Execute(wu);
          return Model.Core.WorkUnit.WorkOutcome.Commit;
        });
    }

    protected override ContextMenu GetStandardContextMenu()
    {
      var contextMenu = new ContextMenu();

      // The manager entry appears only when the base allows it; the generic menu adds it
      // unconditionally.
      if (HasShowInManager)
        contextMenu.Items.Add(MenuItemHelper.MemoGroupShowInManagerMenuItem(OpenManagerCommand));

      contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
      contextMenu.Items.Add(MenuItemHelper.ShowQuotationsMenuItem(ShowQuotationsCommand, UiStrings.TEMP__Show_Linked_Quotations.UiString()));

      var linkEntity = HasLinksMenu;
      // HasLinksMenu yields the entity whose links are listed, or null, in which case no links
      // entry is built.
      if (linkEntity != null)
        MenuItemHelper.LinksMenuItem(contextMenu, Session, linkEntity, true, UiService, true);

      contextMenu.Items.Add(new Separator());
      contextMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

      contextMenu.Items.Add(new Separator());

      // When the selection can go into a group, the new group is made from it; otherwise an empty
      // memo group is created.
      if (CanAddToGroup)
        contextMenu.Items.Add(MenuItemHelper.NewMemoGroupMenuItem(CreateGroupFromSelectedCommand, true));
      else
        contextMenu.Items.Add(MenuItemHelper.NewMemoGroupMenuItem(CreateNewGroupCommand, false, EntityType.Memo));

      contextMenu.Items.Add(MenuItemHelper.CreateSmartMemoGroupMenuItem(CreateSmartGroupFromSelectedGroupsCommand));
      // Editing and snapshotting apply only to smart groups, so these entries appear only when one
      // is selected.
      if (IsSmartGroupSelected)
      {
        contextMenu.Items.Add(MenuItemHelper.EditSmartMemoGroupMenuItem(EditSmartGroupCommand));
        contextMenu.Items.Add(MenuItemHelper.CreateSnapshotMenuItem(CreateSnapshotGroupCommand));
      }

      if (CanRemoveFromGroup)
        contextMenu.Items.Add(MenuItemHelper.RemoveFromMemoGroupMenuItem(RemoveFromGroupCommand));

      contextMenu.Items.Add(new Separator());
      contextMenu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalMemoFilterCommand));
      contextMenu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalMemoFilterCommand));
      contextMenu.Items.Add(new Separator());

      contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
      contextMenu.Items.Add(MenuItemHelper.DuplicateMemoGroupMenuItem(DuplicateCommand));
      contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

      var deleteString = UiStrings.Global__Delete.UiString();
      // When HasRemoveCoding is true, the delete entry gets the "delete from project" label; the
      // command itself is the same.
      if (HasRemoveCoding)
        deleteString = UiStrings.Global__Delete_from_Project.UiString();

      contextMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, deleteString, DeleteDisabledReason));

      return contextMenu;
    }

    protected override ContextMenu GetGenericContextMenu()
    {
      var contextMenu = new ContextMenu();

      contextMenu.Items.Add(MenuItemHelper.MemoGroupShowInManagerMenuItem(OpenManagerCommand));

      contextMenu.Items.Add(new Separator());
      contextMenu.Items.Add(MenuItemHelper.NewMemoGroupMenuItem(CreateNewGroupCommand, false, EntityType.Memo));

      return contextMenu;
    }
  }
}
