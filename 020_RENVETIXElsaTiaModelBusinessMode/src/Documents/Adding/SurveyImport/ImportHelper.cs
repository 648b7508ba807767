using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

using StringComparer = System.StringComparer;
using User = RENVETIX.ElsaTia.Model.CoreModel.User;
using UserNamingRule = RENVETIX.ElsaTia.Model.BusinessModel.Management.Users.UserNamingRule;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class ImportHelper
{
    #region User

    /// <summary>
    /// Returns an existing user with a matching name, or creates one. Reserved names are created
    /// once under a unique name per helper instance.
    /// </summary>
    public User GetOrCreateUser (string name, ProjectSession session, WorkUnit workUnit)
    {
        User author = GetUser(name, session);
        if (author != null)
            return author; // No work unit registration necessary, because the user has been there before

        if (!BusinessDefaults.IsReservedUsername(name))
            return new CreateUserAction(name, session).Execute(workUnit);

        // We must pass a rule that identifies the original author name as being already taken
        var rule = new UserNamingRule(() => session.Project.Users) { Name = name };
        
        // Only a single personalized author will be created for this name, the next users will use the same object
        string conformingName = rule.ConformingName;
        // Keyed by the conforming name, ignoring case, so repeated reserved names reuse the user
        // created before.
        if (_reservedAuthors.TryGetValue(conformingName, out User reservedUserResult))
            return reservedUserResult;

        // personalize the name of the user 
        author = new CreateUserAction(rule.EnsureNameToBeUnique(), session).Execute(workUnit); 
        // Only users created for reserved names are cached; ordinary new users are found again
        // through GetUser.
        _reservedAuthors[conformingName] = author;
            
        return author;
    }

    User GetUser (string name, ProjectSession session)
    {
        var rule = new UserNamingRule(() => session.Project.Users) { Name = name };
        // AI principals never count as a match, even if their name is the same.
        return session.Project.Users.FirstOrDefault(user => 
            !user.IsAiPrincipal() && rule.IsSameName(user.Name));
    }
    
    public void CreateComment (Entity entity, string commentContent, ProjectSession session, WorkUnit workUnit)
    {
        var addCommentAction = new AddCommentAction(session, entity, commentContent.AsPlainTextContents());
        addCommentAction.Execute(workUnit);
    }

    #endregion

    #region Fields
    
    readonly Dictionary<string, User> _reservedAuthors = new(StringComparer.CurrentCultureIgnoreCase);

    #endregion
}
