/*
 * Generic base for dialogs that create a group through a project business action. Subclasses push
 * the typed name into the action via SetNewName and may propose a starting name via
 * SetDefaultName. Validate re-runs the action's rules on each entered name and maps the first
 * error to text. ExecuteWorker runs the action and keeps the created group, which GetGroup then
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups
{
  #region class CreateGroupDialogClient

  internal abstract class CreateGroupDialogClient<TAction, TGroup> : CreateGroupDialogClient
     where TAction : ProjectBusinessAction<TGroup, NoExecuteParameters> where TGroup : Entity
  {
    #region variables

    /// <summary>
    /// Set in the constructor, which requires it to be non-null; the same action serves both
    /// validation and execution.
    /// </summary>
    protected readonly TAction CreateAction = null;

    #endregion

    #region properties

    public TGroup Group { get; private set; } = default(TGroup);

    #endregion

    #region constructor

    public CreateGroupDialogClient(ProjectSession session, TAction createAction)
        : base()
    {
      Contract.RequiresNotNull(session, nameof(session));
      Contract.RequiresNotNull(createAction, nameof(createAction));
      CreateAction = createAction;
    }

    #endregion

    #region methods

    protected abstract void SetDefaultName();
    protected abstract void SetNewName(string newName);

    protected void SetDefaultName(IEnumerable<Entity> items, DefaultQueryOperator queryOperator)
    {
      // And joins names with " & ", Not with " ^ ", and every other operator with " + ".
      switch (queryOperator)
      {
        case DefaultQueryOperator.And:
          SetDefaultName(items, " & ".NlsNeutral());
          break;
        case DefaultQueryOperator.Not:
          SetDefaultName(items, " ^ ".NlsNeutral());
          break;
        default:
          SetDefaultName(items, " + ".NlsNeutral());
          break;
      }
    }

    protected void SetDefaultName(IEnumerable<Entity> items, string separator)
    {
      SetDefaultName(items, separator, 5);
    }

    /// <summary>
    /// Takes the first maxItems non-null entities in enumeration order and only then sorts them by
    /// name. For example, items F, C, A, E, B, D with " &amp; " yield "A &amp; B &amp; C &amp; E
    /// &amp; F". Null or all-null input leaves SuggestedName untouched.
    /// </summary>
    protected void SetDefaultName(IEnumerable<Entity> items, string separator, int maxItems)
    {
      // no items at all?
      if (items == null)
      {
        return;
      }

      // other than that no codes selected?
      if (!items.ExceptNulls().Any())
      {
        return;
      }

      this.SuggestedName = string.
          Join(separator, items.ExceptNulls().Take(maxItems).OrderBy(e => e.Name).Select(e => e.Name));
    }

    public override Entity GetGroup()
    {
      return Group;
    }

    protected abstract UiString GroupMustHaveNameErrorMessage
    {
      get;
    }

    protected abstract UiString GroupNameIsInvalidErrorMessage
    {
      get;
    }

    /// <summary>
    /// Only the first validation error counts. An InvalidNameError maps to the missing-name text
    /// when the entry is empty or whitespace, and to the invalid-name text otherwise. Any other
    /// error shows its default text, and no error returns UiString.Null.
    /// </summary>
    public override UiString Validate(string newName)
    {
      if (CreateAction == null)
      {
        return UiString.Empty;
      }

      // check rules
      SetNewName(newName);
      ValidationError error = CreateAction.GetValidationErrors().FirstOrDefault();
      if (error == null)
      {
        return UiString.Null;
      }

      if (error is InvalidNameError)
      {
        if (string.IsNullOrWhiteSpace(newName))
        {
          return GroupMustHaveNameErrorMessage;
        }

        return GroupNameIsInvalidErrorMessage;
      }

      return error.DefaultErrorText;
    }

    public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
    {
      // Whatever the action returns is stored, and the outcome is reported as succeeded in every
      // case.
      Group = CreateAction.Execute(workUnit);
      return WorkUnit.WorkOutcome.Succeeded;
    }

    public string SuggestedName { get; set; }

    public override string CurrentName { get { return SuggestedName; } }

    #endregion
  }

  #endregion
}
