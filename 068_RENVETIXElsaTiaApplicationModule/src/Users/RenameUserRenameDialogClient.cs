/*
 * Dialog client for renaming a user. The actual renaming and validation are done by the
 * RenameUserAction handed to the generic RenameEntityDialogClient. This class only supplies the
 * user-specific titles, the success and undo messages, and the texts for a missing or rejected
 * name.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

internal class RenameUserRenameDialogClient : RenameEntityDialogClient<User>
{
    public RenameUserRenameDialogClient(ProjectSession session, User user) : base(new RenameUserAction(session, user))
    {
        Title = UiStrings.Global__Rename_User.UiString();
        ExecuteTitle = UiStrings.RenameUserRenameDialogClient__Renaming_User.UiString();
        ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameUserRenameDialogClient__User_renamed_to_〳0〵, user.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_User.UiString();
    }

    /// <summary>
    /// User-specific text for an empty name, supplied to the generic base class.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage
        => UiStrings.RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage 
        => UiStrings.Global__The_entered_name_cannot_be_used〳Period〵.UiString();
}
