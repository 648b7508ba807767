using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  ///   Business action to add one or multiple items to a group.
  /// </summary>
  /// <typeparam name="TGroup">Type of group</typeparam>
  /// <typeparam name="TItem">Type of item</typeparam>
  public abstract class AddItemsToGroupAction<TGroup, TItem> : ProjectBusinessAction<IEnumerable<TItem>, NoExecuteParameters> where TGroup : class, IEntityGroup<TItem> {
    /// <summary>
    /// Null until assigned when the group is to be created during a larger action; the rule check
    /// treats that case as nothing to check.
    /// </summary>
    TGroup _Group;
    bool _FailIfItemAlreadyInGroup;
    readonly bool GroupWillBeCreated;
    List<TItem> _Items = new List<TItem>();

    /// <summary>
    ///   Returns error text describing why an item can not be added to the group.
    /// </summary>
    protected abstract UiString ItemAlreadyInGroupText { get; }

    /// <summary>
    ///   Group to add items to.
    /// </summary>
    /// <remarks>
    ///   If that property is set, all state info and all error/warning infos are reset.
    /// </remarks>
    /// <exception cref="ArgumentNullException">if value is null.</exception>
    public TGroup Group {
      get { return _Group; }
      set {
        if(value == null)
          throw new ArgumentNullException();

        // Validation results are cleared only when a different group instance is assigned, so
        // reassigning the same group keeps them.
        bool reset = !ReferenceEquals(_Group, value);
        _Group = value;
        if(reset)
          ClearValidationResults();
      }
    }

    /// <summary>
    ///   Items to add to group.<br />
    ///   The item list is copied when the property is set.
    /// </summary>
    public IReadOnlyList<TItem> Items {
      get { return _Items.AsReadOnly(); }
      set {
        // A null list becomes empty, and the copy keeps later changes to the caller's list from
        // affecting this action.
        _Items = new List<TItem>(value ?? Array.Empty<TItem>());
        ClearValidationResults();
      }
    }

    /// <summary>
    ///   If true, business action will complain if one of the items are already in group.
    /// </summary>
    public bool FailIfItemAlreadyInGroup {
      get { return _FailIfItemAlreadyInGroup; }
      set {
        bool reset = !_FailIfItemAlreadyInGroup.Equals(value);
        _FailIfItemAlreadyInGroup = value;
        if(reset) ClearValidationResults();
      }
    }

    /// <summary>
    ///   Creates AddItemsToGroupAction.
    /// </summary>
    /// <param name="projectSession">Project session.</param>
    /// <param name="group">Group (must be null if groupWillBeCreated)</param>
    /// <param name="groupWillBeCreated">If true, the group will be created during the business action and assigned to group after checking rules</param>
    protected AddItemsToGroupAction(ProjectSession projectSession, TGroup group, bool groupWillBeCreated) : base(projectSession) {
      // A group that will be created later must not be passed now; otherwise one is required and
      // assigning it first clears earlier validation state.
      if(groupWillBeCreated) {
        Contract.RequiresNull(group, nameof(group));
      }
      else {
        Contract.RequiresNotNull(group, nameof(group));
        Group = group; // Must be done first in ctor!
      }
      GroupWillBeCreated = groupWillBeCreated;
    }

    /// <summary>
    ///   This business action requires a transaction to undo.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    ///   Checks additional rules.
    /// </summary>
    protected override void InternalCheckRules() {
      base.InternalCheckRules();

      // Is group smart?
      if(Group != null && Group.HasQuery) {
        ValidationErrors.Add(new NotAnExplicitGroupError());
        return;
      }

      // Is not null and not smart => may be already in group?
      if(Group != null) {
        // Items already in the group are an error or only a warning depending on
        // FailIfItemAlreadyInGroup; null items are ignored here and when adding.
        foreach(TItem item in Items) {
          if(item == null) {
            // Ignore nulls
          }
          else if(GroupContainsItem(item)) {
            if(FailIfItemAlreadyInGroup)
              ValidationErrors.Add(new ItemAlreadyInGroupError<TItem>(item, ItemAlreadyInGroupText));
            else
              ValidationWarnings.Add(new ItemAlreadyInGroupWarning<TItem>(item, ItemAlreadyInGroupText));
          }
        }
      }
    }

    /// <summary>
    ///   Checks if an item is already in the group, so that the user can be informed.
    ///   The method will be only called if the group is not null.
    /// </summary>
    /// <param name="item">Item to check.</param>
    /// <returns>True if group already has item.</returns>
    protected abstract bool GroupContainsItem(TItem item);

    /// <summary>
    ///   Adds one item to group.
    ///   The method is only called if the rules were successfully checked and the group is not null.
    /// </summary>
    /// <param name="item">Item to add.</param>
    /// <returns>True if item was added, false if it already was in group.</returns>
    protected abstract bool AddItemToGroup(TItem item);

    /// <summary>
    ///   Adds items to given group.
    /// </summary>
    /// <param name="executeParameters">Execute parameters.</param>
    /// <returns>Only the added items to minimized the list to delete items.</returns>
    protected override IEnumerable<TItem> InternalExecute(BusinessActionExecuteParameters executeParameters) {
      var addedItems = new List<TItem>();
      // Only items actually added are returned, so undo removes just those and not items that were
      // already members.
      foreach(TItem item in Items) {
        if(item != null && AddItemToGroup(item))
          addedItems.Add(item);
      }
     
      // Notify group about the changed neighborship
      ( Group as Entity )?.TriggerNeighborshipModification();
      return addedItems;
    }
  }
}
