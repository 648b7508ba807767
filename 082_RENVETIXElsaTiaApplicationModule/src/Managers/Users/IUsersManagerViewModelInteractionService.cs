/*
 * Adds user creation to the common manager service. A dialog client drives it, and the created
 * User is returned.
 */
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
    public interface IUsersManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        User CreateUser(CreateUserDialogClient client);
    }
}
