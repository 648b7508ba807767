/*
 * Builds and drives the context menu for selected users in a project. Rename is limited to one
 * non-built-in user. Delete first validates the selection. If the users still own or author items,
 * a dialog asks for a remaining user to take them over. A work unit then merges the users into
 * that target before deleting them. CanDelete reuses the same validation to enable the command or
 * explain why it is disabled, and GetStandardContextMenu assembles the menu items.
 */
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ValidationError = RENVETIX.ElsaTia.Model.BusinessModel.ValidationError;

using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users;

using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.I18N;

using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using RENVETIX.ElsaTia.UI;

using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;

public class UserContextMenu : EntityContextMenu
{
    #region Constructors

    public UserContextMenu( ProjectUiSession session
                           , IUiService uiService
                           , IReadOnlyCollection<Entity> items
                           , IReadOnlyCollection<Entity> secondaryItems
                           , CreateContextMenuService.Parameters parameters )
        : base(session, uiService, items, secondaryItems, parameters) { }

    #endregion


    #region EntityContextMenu Implementation

    protected override EntityType ItemEntityType => EntityType.User;

    // rename
    protected override bool RenameCommand_CanExecute()
    {
        // Rename is offered only when CheckIfSingleSelected returns a match for a User that is not
        // built-in.
        return CheckIfSingleSelected(m => m is User user && !user.IsBuiltInUser()) != null;
    }

    // delete
    /// <summary>
    ///     Overrides <see cref="EntityContextMenu.DeleteCommand_Execute" />.
    /// </summary>
    protected override void DeleteCommand_Execute()
    {
        // Get the selected items.
        User[]                 selectedUsers = CheckIfAnySelected()?.OfType<User>().ToArray();
        IReadOnlyList<User>?   userList      = selectedUsers;

        // The property pattern stops only a non-null, empty selection.
        if (userList is { Count: 0 })
        {
            return;
        }

        DeleteUserAction         deleteAction = new DeleteUserAction(Session!, userList);
        MergeUsersAction?        mergeAction  = null;
        // Validation runs before any work so that ownership or authorship errors can trigger the
        // merge step up front.
        IEnumerable<ValidationError> errors       = deleteAction.GetValidationErrors();

        if (errors.OfType<UserOwnershipError>().Any()
            || errors.OfType<UserAuthorshipError>().Any()) // User is assigned
        {
            User? mergeUsersTarget = GetMergeUsersTarget(userList);

            if (mergeUsersTarget is null)
            {
                // If the dialog is cancelled or no target comes back, the whole delete is
                // abandoned and nothing has changed.
                return;
            }

            mergeAction = new MergeUsersAction(Session!, mergeUsersTarget, userList);
        }

        // All changes happen inside the work unit; the lambda's returned outcome tells ExecuteWork
        // whether the work completed or was cancelled.
        UiService.ExecuteWork(false
                              , UiStrings.Global__Delete_User.UiString()
                              , UiStrings.Global__Delete_User.UiString()
                              , UiString.Null
                              , UiStrings.OwnerViewModel_UsersManagerViewModel__User_Removed_from_Project.UiString()
                              , UiString.Null
                              , UiString.Null
                              , wu => {
                                    wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();

                                    // if applicable, do the merge work
                                    if (mergeAction is not null)
                                    {
                                        // The merge is checked again inside the work unit; if it
                                        // is invalid, the users are not deleted.
                                        if (!mergeAction.IsValid()) // Unable to update dependents, so we can't delete
                                        {
                                            return WorkUnit.WorkOutcome.Canceled;
                                        }

                                        mergeAction.Execute(wu);
                                    }

                                    // Resetting the stored results makes the IsValid call below
                                    // judge the users as they are after the merge, not as they
                                    // were at the first validation.
                                    deleteAction.ClearValidationResults(); // clear errors from merge execution
                                    // if the validation succeeds, execute the deletion
                                    if (deleteAction.IsValid())
                                    {
                                        deleteAction.Execute(wu);

                                        return WorkUnit.WorkOutcome.Completed;
                                    }
                                    return WorkUnit.WorkOutcome.Canceled;
                                });
    }


    /// <summary>
    /// Returns whether delete is allowed and, if not, the reason text shown to the user.
    /// </summary>
    protected override (bool, string) CanDelete()
    {
        User[]                 selectedUsers = CheckIfAnySelected()?.OfType<User>().ToArray();
        IReadOnlyList<User>?   users         = selectedUsers;

        if (users is { Count: 0 })
        {
            return (false, UiStrings.OwnerViewModel_UsersManagerViewModel__To_delete_a_user〳Comma〵_first_select_one_or_more.UiString());
        }

        DeleteUserAction         validationAction   = new DeleteUserAction(Session!, users);

        if (validationAction.IsValid())
        {
            return (true, UiString.Null);
        }

        StringBuilder            validationMsgBuilder = new StringBuilder();
        // Left null until the first ownership or authorship error, then computed once and reused
        // for the remaining errors.
        bool?                    userListComplete     = null;
        IEnumerable<ValidationError> errors               = validationAction.GetValidationErrors();

        foreach (ValidationError error in errors)
        {
            if (error is UserOwnershipError or UserAuthorshipError)
            {
                // make sure that we're deleting all of the users, because this error can be generated from
                // DeleteUserAction.Execute when users are being removed one at a time, instead of all at once
                userListComplete ??= (Session?.Project?.Users.Except(users).Any()).GetValueOrDefault();

                // if users are being deleted one at a time, this would erroneously show messages since we already checked them above
                if (userListComplete.Value)
                {
                    continue;
                }
            }

            // Separates messages with a line break, with none before the first.
            if (validationMsgBuilder.Length != 0)
            {
                validationMsgBuilder.AppendLine();
            }

            validationMsgBuilder.Append(error.DefaultErrorText);
        }

        // If every error was skipped, the builder is empty and deletion is allowed even though
        // IsValid returned false.
        return validationMsgBuilder.Length == 0
                   ? (true, UiString.Null)
                   : (false, validationMsgBuilder.ToString().UiString());
    }

    /// <summary>
    /// Returns the dialog's TargetUser when OK is chosen; Cancel or no result returns null.
    /// </summary>
    private User? GetMergeUsersTarget(IReadOnlyList<User> sourceUsers)
    {
        SelectMergeUserTargetDialog selectMergeUserTargetDialog = new SelectMergeUserTargetDialog
                                                                  {
                                                                      //  all users except the users we're deleting
                                                                      Users = Session?.Project?.Users.Except(sourceUsers).ToArray()
                                                                  };
        UiString              dialogTitle    = UiStrings.Global__Delete_User.UiString();
        UiString              dialogInstruct = UiStrings.UserManager__User_has_references〳Period〵_Please_select_a_user_to_inherit.UiString();
        AtlasDialog dialog         = AtlasDialog.ModalDialog(selectMergeUserTargetDialog, dialogTitle, dialogInstruct, MessageButtons.OKCancel, MessageResult.OK);
        bool?       result         = UiService.ShowDialog(dialog);

        // Only an explicit true result returns the dialog's TargetUser, whatever its value.
        return result != true ? null : selectMergeUserTargetDialog.TargetUser;
    }

    protected override ContextMenu GetStandardContextMenu()
    {
        // set up the menu
        ContextMenu menu = new ContextMenu();
        // Menu order: edit comment, a separator, copy, rename, then delete.
        menu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

        menu.Items.Add(new Separator());

        menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand, null));
        menu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

        UiString label = UiStrings.Global__Delete.UiString();

        // HasRemoveCoding changes only the delete label, not the command that runs.
        if (HasRemoveCoding)
        {
            label = UiStrings.Global__Delete_from_Project.UiString();
        }

        menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, label, DeleteDisabledReason));

        return menu;
    }

    protected override ContextMenu? GetGenericContextMenu()
    {
        // This menu supplies no generic variant, only the standard one.
        return null;
    }
    #endregion
}
