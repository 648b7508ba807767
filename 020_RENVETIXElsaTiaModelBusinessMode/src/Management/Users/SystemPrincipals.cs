using System;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  /// <summary>
  /// Access to the two system principals of a project ('ai' and 'ai-via-MCP'): checks whether
  /// they need to be ensured, ensures them, and resolves them for acting as them.
  /// </summary>
  internal static class SystemPrincipals
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Tells if a human user sits on a reserved name or a system principal is missing or
    /// misnamed, i.e. whether <see cref="EnsureSystemPrincipals"/> needs to be run.
    /// </summary>
    public static bool NeedsEnsure(Project project)
    {
      if (project == null)
      {
        return false;
      }

      // This is true if any non-built-in user has a reserved name, or if either principal is
      // missing or has another name. It is false for a null project.
      return project.Users.Any(user => !user.IsBuiltInUser() && BusinessDefaults.IsReservedUsername(user.Name)) ||
         PrincipalNeedsEnsure(project, BusinessDefaults.AiUserId, BusinessDefaults.AiUserName) ||
         PrincipalNeedsEnsure(project, BusinessDefaults.AiViaMcpUserId, BusinessDefaults.AiViaMcpUserName);
    }

    /// <summary>
    /// Renames any human user still sitting on a reserved name and ensures both system
    /// principals, created by the library's root user. Returns whether anything changed.
    /// </summary>
    public static bool EnsureSystemPrincipals(Project project)
    {
      if (project == null)
      {
        return false;
      }

      bool changed = false;
      // ToList takes a snapshot of the users first, because renaming changes the names this filter
      // tests.
      foreach (User user in project.Users.Where(each => !each.IsBuiltInUser() && BusinessDefaults.IsReservedUsername(each.Name)).ToList())
      {
        // Humans are moved off reserved names before the principals are ensured, so the principals
        // can then take those names.
        changed |= RenameReservedHuman(project, user);
      }

      User rootUser = project.Library.RootUser;
      changed |= EnsurePrincipal(project, rootUser, BusinessDefaults.AiUserId, BusinessDefaults.AiUserName);
      changed |= EnsurePrincipal(project, rootUser, BusinessDefaults.AiViaMcpUserId, BusinessDefaults.AiViaMcpUserName);

      return changed;
    }

    /// <summary>
    /// The system principal of the given <see cref="SystemPrincipalKind"/>, as found in the project.
    /// </summary>
    public static User GetAiPrincipal(Project project, SystemPrincipalKind kind)
    {
      Contract.RequiresNotNull(project, nameof(project));
      
      Guid principalId;
      switch (kind)
      {
        case SystemPrincipalKind.Ai:
          principalId = BusinessDefaults.AiUserId;
          break;
        case SystemPrincipalKind.AiViaMcp:
          principalId = BusinessDefaults.AiViaMcpUserId;
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(kind), kind, "Unknown system principal kind.");
      }

      User principal = project.Users.FirstOrDefault(user => user.Id == principalId);
      if (principal == null)
      {
        throw new InvalidOperationException($"The AI system principal '{kind}' ({principalId}) is not present in the project. It must be seeded or ensured before acting as it.");
      }

      return principal;
    }

    /// <summary>True iff the principal of <paramref name="id"/> is missing or has another name.</summary>
    private static bool PrincipalNeedsEnsure(Project project, Guid id, string name)
    {
      User principal = project.Users.FirstOrDefault(user => user.Id == id);
      // Names are compared ordinally, so a difference in case alone still needs an ensure.
      return principal == null || !string.Equals(principal.Name, name, StringComparison.Ordinal);
    }

    /// <summary>
    /// Moves a human user off a reserved name by making the name unique.
    /// </summary>
    private static bool RenameReservedHuman(Project project, User user)
    {
      UserNamingRule rule = new UserNamingRule(() => project.Users) { Name = user.Name };
      // The user itself is excluded from the comparison. If the result equals the current name,
      // nothing changes and false is returned.
      string newName = rule.EnsureNameToBeUnique(true, user);

      if (string.Equals(newName, user.Name, StringComparison.Ordinal))
      {
        return false;
      }

      Log.Info("Renamed user {0} from '{1}' to '{2}', because '{1}' is reserved for a system principal.", user.Id, user.Name, newName);
      user.Name = newName;
      return true;
    }

    /// <summary>
    /// Tries three steps in order: fix the name of a principal already in the project; otherwise
    /// re-add it from the library repository; otherwise create it. It returns true for any change.
    /// </summary>
    private static bool EnsurePrincipal(Project project, User creator, Guid id, string name)
    {
      User principal = project.Users.FirstOrDefault(user => user.Id == id);
      if (principal != null)
      {
        if (!string.Equals(principal.Name, name, StringComparison.Ordinal))
        {
          principal.Name = name;
          return true;
        }

        return false;
      }

      // The principal can exist in the library but not in this project. It is re-added under the
      // same id rather than created a second time.
      User principalFromRepository = ((IObjectCache<User>)project.Library.Repository.GetCache(typeof(User))).GetItem(id, false);
      if (principalFromRepository != null)
      {
        if (!string.Equals(principalFromRepository.Name, name, StringComparison.Ordinal))
        {
          principalFromRepository.Name = name;
        }

        project.AddUser(principalFromRepository);
        return true;
      }

      User created = new User(id, name);
      // The creation is stamped with the root user and the default date instead of the current
      // time.
      created.RecordCreation(creator, BusinessDefaults.DefaultDateTime);
      project.AddUser(created);
      return true;
    }
  }
}
