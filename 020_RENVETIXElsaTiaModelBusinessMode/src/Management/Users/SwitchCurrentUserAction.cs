using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  /// <summary>
  /// Changes the session's current user and stores the choice in the local library. It can run with
  /// or without a transaction.
  /// </summary>
  public class SwitchCurrentUserAction : ProjectBusinessAction<User, NoExecuteParameters>
  {
    public User NewCurrentUser { get; set; }

    public SwitchCurrentUserAction(ProjectSession session) : base(session)
    {
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // Choosing the current user again gives only a warning. A null target always produces
      // an error, even while the current user is also null.
      if (NewCurrentUser != null && NewCurrentUser == Session.CurrentUser)
      {
        ValidationWarnings.Add(new AlreadyCurrentUserWarning(Session.CurrentUser.Name));
      }
      else if (NewCurrentUser == null)
      {
        ValidationErrors.Add(new MissingUserError());
      }
      else if (NewCurrentUser.IsRootUser())
      {
        ValidationErrors.Add(new RootUserMismatchError(NewCurrentUser.Name));
      }
      else if (NewCurrentUser.IsAiPrincipal())
      {
        ValidationErrors.Add(new BuiltInUserCurrentUserError(NewCurrentUser.Name));
      }
    }

    protected override User InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      if (Session.CurrentUser == NewCurrentUser)
      {
        // NOTE: Must not do anything at all if current user has not changed.
        return Session.CurrentUser;
      }

      Session.CurrentUser = NewCurrentUser;
      // Stores the choice per library, keyed by the library's Uuid.
      Session.ApplicationSession.LocalLibrary.SetCurrentUser(Session.CurrentLibrary.Uuid, Session.CurrentUser.Id);

      return CurrentUser;
    }
  }
}
