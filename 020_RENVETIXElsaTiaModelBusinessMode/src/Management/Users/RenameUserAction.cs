/*
 * Renames a user through the shared entity rename action, using a UserNamingRule that compares
 * against every other project user, so the user's own current name never counts as taken.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class RenameUserAction : RenameEntityAction<User>
  {
    public RenameUserAction(ProjectSession projectSession, User user) : base(projectSession, user)
    {
    }

    protected override EntityNamingRule CreateNamingRule()
    {
      return new UserNamingRule(() => CurrentProject.Users.Where(user => user != Entity));
    }

    /// <summary>
    /// Built-in users and reserved names are rejected first and return early, so base rules run
    /// only when neither applies.
    /// </summary>
    protected override void InternalCheckRules()
    {
      if (Entity.IsBuiltInUser())
      {
        ValidationErrors.Add(new BuiltInUserError(Entity.Name));
        return;
      }

      if (BusinessDefaults.IsReservedUsername(ConformingName))
      {
        ValidationErrors.Add(new ReservedUsernameError(ConformingName));
        return;
      }

      base.InternalCheckRules();
    }
  }
}
