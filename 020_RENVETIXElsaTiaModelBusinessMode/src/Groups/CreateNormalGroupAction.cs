using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  /// Action to create a new normal group.
  /// </summary>
  /// <typeparam name="TGroup">Type of group.</typeparam>
  /// <typeparam name="TItem">Type of item managed by group.</typeparam>
  /// <typeparam name="TAddItemsAction">Type of add items action for type of group</typeparam>
  public abstract class CreateNormalGroupAction<TGroup, TItem, TAddItemsAction>: ProjectBusinessAction<TGroup, NoExecuteParameters>, IUniqueNameAction where TGroup: class, CoreModel.Groups.IEntityGroup<TItem> where TItem: class where TAddItemsAction : AddItemsToGroupAction<TGroup, TItem> {

    /// <summary>
    /// Created during rule checking only when default items exist; InternalExecute relies on it
    /// being null otherwise.
    /// </summary>
    TAddItemsAction AddItemsAction;
    List<TItem> _DefaultItems = new List<TItem>();

    /// <summary>
    /// Naming rule for new group.
    /// </summary>
    protected readonly UniqueNamingRule Rule;

    /// <summary>
    /// Returns the naming rule for new group.
    /// </summary>
    protected abstract UniqueNamingRule CreateNamingRule();

    /// <summary>
    /// Creates <typeparamref name="TAddItemsAction"/> instance.
    /// </summary>
    /// <returns>Add item action instance.</returns>
    protected abstract TAddItemsAction CreateAddItemsAction();

    /// <summary>
    /// Creates group and should be only called within the InternalExecute
    /// method!
    /// </summary>
    /// <returns>Newly created group</returns>
    protected abstract TGroup CreateGroup(BusinessActionExecuteParameters executeParameters);

    /// <summary>
    /// Group name.
    /// </summary>
    public string Name {
      get { return Rule.Name; }
      set {
        Rule.Name = value;
        ClearValidationResults();
      }
    }

    /// <summary>
    /// Conforming name.
    /// </summary>
    public string ConformingName {
      get { return Rule.ConformingName; }
    }

    /// <summary>
    /// Items to add to group. The item list is copied without nulls when the property is set.
    /// </summary>
    public IReadOnlyList<TItem> DefaultItems {
      get { return _DefaultItems; }
      set {
        // Clears validation only when a different list instance is assigned; nulls are dropped and
        // a null list becomes empty.
        var reset = !ReferenceEquals( _DefaultItems, value );
        _DefaultItems = new List<TItem>((value ?? Array.Empty<TItem>()).ExceptNulls());
        if(reset) ClearValidationResults();
      }
    }

    /// <summary>
    /// Creates business action.
    /// </summary>
    /// <param name="projectSession">Session to use.</param>
    public CreateNormalGroupAction(ProjectSession projectSession): base(projectSession) {
      // Create naming rule
      Rule = CreateNamingRule();
    }

    /// <summary>
    /// Unifies name.
    /// </summary>
    public void UnifyName() {
      Rule.EnsureNameToBeUnique(true);
    }

    /// <summary>
    /// Create group action needs an enclosing transaction.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement {
      get { return TransactionRequirementEnum.Requires; }
    }

    /// <summary>
    /// Checks if name is set and conflict free.
    /// </summary>
    protected override void InternalCheckRules() {
      // call base class
      base.InternalCheckRules();
      // copy naming results
      AddValidationResults(Rule.ValidateName());

      // The add-items action is built here so its validation, such as a group that is smart, is
      // merged into this action's results before anything is created.
      AddItemsAction = null;
      if(_DefaultItems.Count != 0) {
        AddItemsAction = CreateAddItemsAction();
        AddItemsAction.Items = DefaultItems;
        AddValidationResults(AddItemsAction.GetValidationResults());
      }
    }

    /// <summary>
    /// Creates new group if all rules are good.
    /// </summary>
    /// <param name="executeParameters">Execute parameters.</param>
    /// <returns>Added group.</returns>
    protected override TGroup InternalExecute(BusinessActionExecuteParameters executeParameters) {
      // Create new group
      TGroup group = CreateGroup(executeParameters);
      // The group exists only now, so it is assigned just before the prepared add-items action
      // runs in the same work unit.
      if(AddItemsAction != null) {
        AddItemsAction.Group = group;
        AddItemsAction.Execute(executeParameters.WorkUnit);
      }
      return group;
    }
  }
}
