/*
 * Helpers shared by the survey import steps. GetOrCreateUser finds a project user by name and
 * creates one through an action on the work unit when none matches. CreateComment attaches a
 * plain-text comment to an entity, also through an action on the work unit.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class SurveyImportHelper
{
    public User GetOrCreateUser(string name, ProjectSession session, WorkUnit workUnit)
    {
        User user = this.GetUser(name, session);
        if (user == null)
        {
            var createUserAction = new CreateUserAction(name, session);
            user = createUserAction.Execute(workUnit);
        }

        return user;
    }

    private User GetUser(string name, ProjectSession session)
    {
        // The rule matches the name against the project's users, read through the lambda, and the
        // first match, if any, is returned.
        var userNamingRule = new UserNamingRule(() => session.Project.Users) { Name = name }; // as a naming rule
        var entity = userNamingRule.FirstExistingEntityIfAny();
        if (entity == null)
        {
            return null;
        }

        // A match that is not a User yields null here, so GetOrCreateUser goes on to create a new
        // user.
        return entity as User;
    }

    public void CreateComment(Entity entity, string commentContent, ProjectSession session, WorkUnit workUnit)
    {
        var addCommentAction = new AddCommentAction(session, entity, commentContent.AsPlainTextContents());

        addCommentAction.Execute(workUnit);
    }
}
