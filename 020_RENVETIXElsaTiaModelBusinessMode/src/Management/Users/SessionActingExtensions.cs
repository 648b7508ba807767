using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  /// <summary>
  /// Each returned scope must be disposed to stop acting as the principal.
  /// </summary>
  public static class SessionActingExtensions
  {
    /// <summary>
    /// Makes <paramref name="session"/> act as the system principal identified by
    /// <paramref name="kind"/> for the lifetime of the returned scope.
    /// </summary>
    public static IDisposable ActingAs(this ProjectSession session, SystemPrincipalKind kind)
    {
      Contract.RequiresNotNull(session, nameof(session));
      // This throws if the principal is missing, so the principals must be ensured before this is
      // called.
      User principal = SystemPrincipals.GetAiPrincipal(session.Project, kind);
      return session.PushActingUser(principal);
    }

    /// <summary>
    /// <see cref="ActingAs(ProjectSession,SystemPrincipalKind)"/>, taking the principal object
    /// itself, which must be an AI system principal.
    /// </summary>
    public static IDisposable ActingAs(this ProjectSession session, User principal)
    {
      Contract.RequiresNotNull(session, nameof(session));
      Contract.RequiresNotNull(principal, nameof(principal));
      // Any other user is rejected, so human users cannot be pushed as the acting user this way.
      if (!principal.IsAiPrincipal())
      {
        throw new ArgumentException($"ActingAs requires an AI system principal; '{principal.Name}' is not one.", nameof(principal));
      }

      return session.PushActingUser(principal);
    }
  }
}
