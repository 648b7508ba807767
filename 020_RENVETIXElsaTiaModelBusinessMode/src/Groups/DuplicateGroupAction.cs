using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  ///   Action to duplicate a group.
  /// </summary>
  /// <typeparam name="TGroup">Type of group.</typeparam>
  /// <typeparam name="TItem">Type of item managed by group.</typeparam>
  /// <typeparam name="TAddItemsAction">Type of add items action for type of group</typeparam>
  public abstract class DuplicateGroupAction<TGroup, TItem, TAddItemsAction> : ProjectBusinessAction<TGroup, NoExecuteParameters>
      where TGroup : class, IEntityGroup<TItem> where TItem : class where TAddItemsAction : AddItemsToGroupAction<TGroup, TItem> {

    #region Fields
    /// <summary>
    /// Must be set before Execute; InternalExecute reads it without a null check.
    /// </summary>
    private Group _OriginalGroup;

    /// <summary>
    /// Naming rule for new group.
    /// </summary>
    protected UniqueNamingRule Rule;

    TAddItemsAction AddItemsAction;

    #endregion

    /// <summary>
    /// Creates <typeparamref name="TAddItemsAction"/> instance.
    /// </summary>
    /// <returns>Add item action instance.</returns>
    protected abstract TAddItemsAction CreateAddItemsAction();

    /// <summary>
    /// Returns the naming rule for new group.
    /// </summary>
    protected abstract UniqueNamingRule CreateNamingRule();

    /// <summary>
    /// Creates group and should be only called within the InternalExecute
    /// method.
    /// </summary>
    /// <returns>Newly created group</returns>
    protected abstract TGroup CreateGroup(BusinessActionExecuteParameters executeParameters);

    /// <summary>
    /// Copies all query object so that the smart group becomes a duplicate of the orignal group.
    /// </summary>
    /// <param name="original">Orignal group</param>
    /// <param name="dupllicated">Duplicated group</param>
    protected abstract void CopyQuery(Group original, TGroup dupllicated);

    #region Public interface
    /// <summary>
    /// Group to duplicate.
    /// </summary>
    /// <remarks>
    /// If that property is set, all state info and all error/warning infos are reset.
    /// </remarks>
    public Group OriginalGroup {
      get { return _OriginalGroup; }
      set {
        var reset = !ReferenceEquals(_OriginalGroup, value);
        _OriginalGroup = value;
        if(reset) ClearValidationResults();
      }
    }

    #endregion

    /// <summary>
    /// Creates business action.
    /// </summary>
    /// <param name="projectSession">Session to use.</param>
    public DuplicateGroupAction(ProjectSession projectSession)
        : base(projectSession) {
      // Create naming rule
      Rule = CreateNamingRule();
    }

    /// <summary>
    /// Create group action needs an enclosing transaction.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// Creates new group if all rules are good.
    /// </summary>
    /// <param name="executeParameters">Execute parameters.</param>
    /// <returns>Added group.</returns>
    protected override TGroup InternalExecute(BusinessActionExecuteParameters executeParameters) {
      // Create new group
      TGroup group = CreateGroup(executeParameters);

      // Smart groups get a copy of their query rather than their members, because their members
      // come from that query.
      if (OriginalGroup.IsSmart) {
        CopyQuery(OriginalGroup, group);
      }
      else {
        // Add all explict entries
        IReadOnlyList<TItem> list = OriginalGroup.GetExplicitEntries().Cast<TItem>().ToArray();
        AddItemsAction = CreateAddItemsAction();
        // A derived class may return null here, in which case the duplicate stays empty.
        if (AddItemsAction != null) {
          AddItemsAction.Group = group;
          AddItemsAction.Items = list;
          AddItemsAction.Execute(executeParameters.WorkUnit);
        }
      }

      // Copy comment
      CopyComment(OriginalGroup, group as Group, executeParameters.WorkUnit);

      return group;
    }

    /// <summary>
    /// Copies comment from orignal to duplicate
    /// </summary>
    /// <param name="original">Original entry</param>
    /// <param name="duplicate">Duplicate entry</param>
    /// <param name="work">Work unit</param>
    protected void CopyComment(Entity original, Entity duplicate, WorkUnit work) {
      // No helper is created when there is nothing to copy.
      if (original.HasComments) {
        var helper = new Management.Entities.ManageCodeHelper(Session, work);
        helper.CopyComment(original, duplicate);
      }
    }
  }
}
