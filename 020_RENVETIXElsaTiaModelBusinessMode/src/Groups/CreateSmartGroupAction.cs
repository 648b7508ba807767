using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups {
  /// <summary>
  ///   Action to create a new smart group.
  /// </summary>
  /// <typeparam name="TGroup">Type of group.</typeparam>
  /// <typeparam name="TItem">Type of item managed by group.</typeparam>
  public abstract class CreateSmartGroupAction<TGroup, TItem>: ProjectBusinessAction<TGroup, NoExecuteParameters>, IUniqueNameAction where TGroup: ProjectLibraryObject, CoreModel.Groups.IEntityGroup<TItem> where TItem: ProjectLibraryObject {
    #region Fields
#pragma warning disable 649
    /// <summary>
    /// Defaults to the enum's default value, so if it is never set, several groups combine by union
    /// through the final else branch.
    /// </summary>
    DefaultQueryOperator _DefaultQueryOperator;
    List<TGroup> _DefaultItems = new List<TGroup>();

    /// <summary>
    /// Naming rule for new group.
    /// </summary>
    protected readonly UniqueNamingRule Rule;
#pragma warning restore 649
    #endregion

    /// <summary>
    /// Returns the naming rule for new group.
    /// </summary>
    protected abstract UniqueNamingRule CreateNamingRule();

    /// <summary>
    /// Creates group and should be only called within the InternalExecute
    /// method!
    /// </summary>
    /// <returns>Newly created group</returns>
    protected abstract TGroup CreateGroup(BusinessActionExecuteParameters executeParameters, TermComponent<TItem> query);

    #region Public interface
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
    /// Groups the new group's query is built from. The list is copied without nulls when the property is set.
    /// </summary>
    public IReadOnlyList<TGroup> DefaultItems {
      get { return _DefaultItems; }
      set {
        var reset = !ReferenceEquals( _DefaultItems, value );
        _DefaultItems = new List<TGroup>((value ?? Array.Empty<TGroup>()).ExceptNulls());
        if(reset) ClearValidationResults();
      }
    }

    /// <summary>
    /// Conforming name.
    /// </summary>
    public string ConformingName {
      get { return Rule?.ConformingName; }
    }

    /// <summary>
    /// Query operator to use if multiple items should be added to group.
    /// </summary>
    public DefaultQueryOperator DefaultQueryOperator {
      get { return _DefaultQueryOperator; }
      set {
        var reset = !_DefaultQueryOperator.Equals(value);
        _DefaultQueryOperator = value;
        if (reset) ClearValidationResults();
      }
    }
    #endregion

    /// <summary>
    /// Creates business action.
    /// </summary>
    /// <param name="projectSession">Session to use.</param>
    public CreateSmartGroupAction(ProjectSession projectSession): base(projectSession) {
      // Create naming rule
      Rule = CreateNamingRule();
    }

    /// <summary>
    ///   Unifies name.
    /// </summary>
    public void UnifyName() {
      Rule.EnsureNameToBeUnique(true);
    }

    /// <summary>
    ///   Create group action needs an enclosing transaction.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    ///   Checks if name is set and conflict free.
    /// </summary>
    protected override void InternalCheckRules() {
      // call base class
      base.InternalCheckRules();
      // copy naming results
      AddValidationResults(Rule.ValidateName());
    }

    /// <summary>
    ///   Creates new group if all rules are good.
    /// </summary>
    /// <param name="executeParameters">Execute parameters.</param>
    /// <returns>Added group.</returns>
    protected override TGroup InternalExecute(BusinessActionExecuteParameters executeParameters) {
      TermComponent<TItem> t;
      // No groups gives an empty query and one group a plain element term; only two or more are
      // combined with the chosen operator.
      if (DefaultItems.Count == 0) t = new EmptyTerm<TItem>();
      else if (DefaultItems.Count == 1) t = AtomicTerm<TItem>.NewElementsTerm(DefaultItems[0]);
      else {
        Operator<TItem> o;
        // Any operator other than symmetric difference or intersection falls back to union, e.g.
        // three groups with no operator set become their union.
        if (DefaultQueryOperator == DefaultQueryOperator.SymmetricDifference) o = new SymmetricDifferenceOperator<TItem>();
        else if (DefaultQueryOperator == DefaultQueryOperator.Intersection) o = new IntersectionOperator<TItem>();
        else o = new UnionOperator<TItem>();
        t = new Term<TItem>(o, DefaultItems.Select(item => AtomicTerm<TItem>.NewElementsTerm(item)));
      }
      TGroup grp = CreateGroup(executeParameters, t);
      return grp;
    }
  }
}
