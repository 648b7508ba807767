/*
 * Creates a project user and deletes one or more users, each as a project business action that
 * validates before it executes inside a required transaction. Creation keeps the requested name in
 * a UserNamingRule, checks it during validation, and builds the User from the rule's conforming
 * name. Deletion refuses built-in users, the current user, and users still recorded as owner of an
 * entity or author of a change log entry. The error classes turn a user name into localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class CreateUserAction : ProjectBusinessAction<User, NoExecuteParameters>
  {
    private readonly UserNamingRule Rule;
    /// <summary>
    /// The getter returns the rule's conforming name, which can differ from the value last set. The
    /// setter clears validation results so errors found for an earlier name do not remain.
    /// </summary>
    public string Name
    {
      get => Rule.ConformingName;
      set
      {
        Rule.Name = value;
        ClearValidationResults();
      }
    }

    /// <summary>
    /// Author and Owner both start as the session's current user and are handed to the new User in
    /// InternalExecute.
    /// </summary>
    protected CreateUserAction(ProjectSession session)
      : base(session)
    {
      this.Rule = new UserNamingRule(() => CurrentProject.Users);
      Author = session.CurrentUser;
      Owner = session.CurrentUser;
    }

    public CreateUserAction(string name, ProjectSession session) : this(session)
    {
      Rule.Name = name;
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      CheckName();
    }

    /// <summary>
    /// The checks run in order and stop at the first failure, so a name gives at most one of these
    /// errors. Duplicates compare case-insensitively in the current culture: with an existing user
    /// "Anna", the new name "anna" gives NameAlreadyExists.
    /// </summary>
    private void CheckName()
    {
      if (BusinessDefaults.IsReservedUsername(Rule.ConformingName))
      {
        ValidationErrors.Add(new ReservedUsernameError(Rule.ConformingName));
        return;
      }

      if (!Rule.IsNameValid())
      {
        ValidationErrors.Add(new InvalidNameError());
        return;
      }

      if (Session.Project.Users.Any(each => string.Equals(each.Name, Rule.ConformingName, StringComparison.CurrentCultureIgnoreCase)))
      {
        ValidationErrors.Add(new NameAlreadyExists(Rule.ConformingName));
      }
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override User InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      User user = new User(Rule.ConformingName, Author, Owner);
      Session.Project.AddUser(user);
      return user;
    }

    public void UnifyName()
    {
      Rule.EnsureNameToBeUnique(true, null);
    }
  }

  public class NameAlreadyExists : NameNotUniqueError
  {
    public NameAlreadyExists(string name) : base(name)
    {
    }

    public override UiString DefaultErrorText => string.Format(UiStrings.CreateUserAction_NameAlreadyExists__A_user_already_exists_with_the_name_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵, Name).UiString();
  }

  public class CurrentUserError : ValidationError
  {
    private readonly string Username;

    public CurrentUserError(string username)
    {
      Username = username;
    }

    public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.CurrentUserError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_current_user〳Period〵, Username);
  }


  public class DeleteUserAction : ProjectBusinessAction<bool, NoExecuteParameters>
  {
    public System.Collections.ObjectModel.ReadOnlyCollection<User> Users { get; }

    public DeleteUserAction(ProjectSession session, User user)
      : base(session)
    {
      // Both constructors copy the users into a list at construction, so later changes to the
      // passed sequence do not change which users are checked and removed.
      Users = new System.Collections.ObjectModel.ReadOnlyCollection<User>(new[] { user }.ToList());
    }

    public DeleteUserAction(ProjectSession session, IEnumerable<User> users)
          : base(session)
    {
      Users = new System.Collections.ObjectModel.ReadOnlyCollection<User>(users.ToList());
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      List<ValidationResult> results = new List<ValidationResult>();

      // Each user gets at most one error, chosen in this order: built-in, current session user,
      // owner of any entity, author of any change log entry. All errors are added together after
      // the loop.
      foreach (User user in Users)
      {
        if (user.IsBuiltInUser())
        {
          results.Add(new BuiltInUserError(user.Name));
        }
        else if (Session.CurrentUser == user)
        {
          results.Add(new CurrentUserError(user.Name));
        }
        else if (AnyOwnership(user))
        {
          results.Add(new UserOwnershipError(user.Name));
        }
        else if (AnyAuthorship(user))
        {
          results.Add(new UserAuthorshipError(user.Name));
        }
      }

      AddValidationResults(results);
    }

    /// <summary>
    /// Removes each listed user from the project's users and always reports true.
    /// </summary>
    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      foreach (User user in Users)
      {
        Session.Project.Users.Remove(user);
      }

      return true;
    }

    private IEnumerable<Entity> FindOwnership(User user)
    {
      Guid userId = user.Id;
      return CurrentLibrary.Repository.GetCache<Entity>().GetItems().Where(each => each.OwnerId == userId);
    }

    private bool AnyOwnership(User user)
    {
      Guid userId = user.Id;
      // Scans every cached Entity for one whose OwnerId is this user's id. AnyAuthorship does the
      // same over change log entries by AuthorId.
      return CurrentLibrary.Repository.GetCache<Entity>().GetItems().Any(each => each.OwnerId == userId);
    }

    private IEnumerable<ChangeLogEntry> FindAuthorship(User user)
    {
      Guid userId = user.Id;
      return CurrentLibrary.Repository.GetCache<ChangeLogEntry>().GetItems().Where(each => each.AuthorId == userId);
    }

    private bool AnyAuthorship(User user)
    {
      Guid userId = user.Id;

      return CurrentLibrary.Repository.GetCache<ChangeLogEntry>().GetItems().Any(each => each.AuthorId == userId);
    }
  }
}
