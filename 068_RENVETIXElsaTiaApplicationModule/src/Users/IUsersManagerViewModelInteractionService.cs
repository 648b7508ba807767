/*
 * User manager interaction for creating users and choosing a merge target.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

public interface IUsersManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    User CreateUser(CreateUserDialogClient client);

    /// <summary>
    /// Picks the user that the given source users merge into.
    /// </summary>
    User GetMergeUsersTarget(IReadOnlyList<User> sourceUsers);
}
