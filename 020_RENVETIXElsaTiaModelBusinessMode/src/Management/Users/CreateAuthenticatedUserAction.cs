/*
 * Gives each newly created project session a current user that matches the user in the application
 * license. Registering hooks the project-created event. The handler looks for the license user id
 * among the project's users. If none is found, it runs this action in its own work unit without
 * sanity checks, which renames or creates the user and adds it to the project. The library's
 * changed flag is reset afterwards if it was clean before, so this automatic mapping does not mark
 * the library as modified.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
/// <summary>
/// Creates a new user from the given user id and username
/// </summary>
/// <see cref="AuthenticatedUser.UserId"/>
/// <see cref="AuthenticatedUser.UserName"/>
public class CreateAuthenticatedUserAction : CreateUserAction
{
    #region Fields, Properties
    private readonly Guid UserId;

    #endregion

    #region Methods
    internal static void RegisterServices(ApplicationSession applicationSession)
    {
        // RegisterServices must run before sessions are created, since only sessions raised after
        // this subscription get a mapped user.
        applicationSession.ProjectSessionCreated += ApplicationSession_ProjectSessionCreated;
    }

    private static void ApplicationSession_ProjectSessionCreated(object sender, ProjectSessionEventArgs e)
    {
        MapAuthenticatedUser(e.Session);
    }

    private static void MapAuthenticatedUser(ProjectSession projectSession)
    {
        var project = projectSession.Project;
        // Sessions without a project are left without a current user.
        if (project == null)
        {
            return;
        }

        ILicenseInformation authenticatedUserIdInLibrary = projectSession.ApplicationSession.License;
        User? authenticatedUser = project.Users.FirstOrDefault(each => each.Id == authenticatedUserIdInLibrary.UserId);
        if (authenticatedUser == null)
        {
                // Captured before the work unit so that changes made only by this mapping can be
                // undone in the flag below.
                var hadChanges = projectSession.CurrentLibrary.HadChanges;
                var action = new CreateAuthenticatedUserAction(authenticatedUserIdInLibrary.UserId,
                    authenticatedUserIdInLibrary.UserName, projectSession);
                action.UnifyName();
                projectSession.ApplicationSession.ExecuteWork(wu =>
                {
                    wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;
                    authenticatedUser = action.Execute(wu);
                });
                if (!hadChanges) {
                    projectSession.CurrentLibrary.ResetHadChanges();
                }
        }

        // When neither the lookup nor the creation produced a user, the session's current user is
        // left as it was.
        if (authenticatedUser != null)
        {
            projectSession.CurrentUser = authenticatedUser;
        }
    }
    #endregion

    #region Construction
    /// <summary>Initializes a new instance of the <see cref="CreateAuthenticatedUserAction" /> class.</summary>
    /// <param name="userId">The user id.</param>
    /// <param name="username">The username.</param>
    /// <param name="session">The session.</param>
    private CreateAuthenticatedUserAction(Guid userId, string username, ProjectSession session) :
        base(session)
    {
        Contract.RequiresNotNull(userId, nameof(userId));
        Contract.RequiresNotNull(username, nameof(username));

        UserId = userId;
        Name = username;
    }
    #endregion

    #region Execution steps
    /// <summary>Renames the existing user with this id or creates a new one and adds it to the project.</summary>      
    protected override User InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        User? resultUser = null;
        // The user is looked up by id in the library repository cache, so a user known to the
        // library but not listed in project.Users is reused and renamed rather than duplicated.
        User? existingUser = ((IObjectCache<User>)(object)Session.CurrentLibrary.Repository.GetCache(typeof(User))).GetItem(UserId, false);
        if (existingUser != null)
        {
            // already exists
            existingUser.Name = Name;
            resultUser = existingUser;
        }
        else
        {
            // new user
            resultUser = new User(Name, UserId, Author, Owner);
        }

        // Both a renamed existing user and a newly created one are added to the project.
        Session.Project.AddUser(resultUser);

        return resultUser;
    }
    #endregion
}
}
