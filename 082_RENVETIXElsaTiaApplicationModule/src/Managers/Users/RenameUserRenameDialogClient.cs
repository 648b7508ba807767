using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
    /// <summary>
    /// Represents a dialog client for renaming a user.
    /// </summary>
    internal class RenameUserRenameDialogClient : RenameEntityDialogClient<User>
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the RenameUserRenameDialogClient class.
        /// </summary>
        /// <param name="session">The project session.</param>
        /// <param name="user">The user to rename.</param>
        public RenameUserRenameDialogClient(ProjectSession session, User user) :
            base(new RenameUserAction(session, user))
        {
            // These four texts are set on the base dialog client; the base class decides when each
            // is shown.
            Title = UiStrings.Global__Rename_User.UiString();
            ExecuteTitle = UiStrings.RenameUserRenameDialogClient__Renaming_User.UiString();
            // The success message is formatted here from user.Name as read at construction, so it
            // shows whatever name the user had when the dialog was opened.
            ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameUserRenameDialogClient__User_renamed_to_〳0〵, user.Name);
            ExecuteUndoMessage = UiStrings.Global__Rename_User.UiString();

        }

        #endregion

        #region protected

        /// <summary>
        /// Gets the error message when the user does not have a name.
        /// </summary>
        protected override UiString EntityMustHaveNameErrorMessage
        {
            get
            {
                // A new UiString is built on every read of this property.
                return UiStrings.RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵.UiString();
            }
        }

        /// <summary>
        /// Gets the error message when the entered name is invalid.
        /// </summary>
        protected override UiString EntityNameIsInvalidErrorMessage
        {
            get
            {
                // Uses a shared global string rather than a user-specific one, so its wording
                // applies to other entity types too.
                return UiStrings.Global__The_entered_name_cannot_be_used〳Period〵.UiString();
            }
        }

        #endregion
    }
}
