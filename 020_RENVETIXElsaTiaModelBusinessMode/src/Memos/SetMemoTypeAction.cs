/*
 * Ensures a memo type with the given name exists and assigns it to the given memos inside a
 * required transaction. The name is normalised by an entity naming rule. An existing type with the
 * conforming name is reused; otherwise one is created and added to the project.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class SetMemoTypeAction : ProjectBusinessAction<MemoType, NoExecuteParameters>
{
  private readonly IReadOnlyCollection<Memo>? MemosToBeChanged;
  private readonly string DesiredMemoTypeName;
  private MemoType? MemoType;

  public EntityNamingRule Rule { get; }

  public SetMemoTypeAction(ProjectSession session, string memoTypeName, IReadOnlyCollection<Memo>? memosToBeChanged)
    : base(session)
  {
    DesiredMemoTypeName = memoTypeName;
    MemosToBeChanged = memosToBeChanged;
    Rule = new EntityNamingRule { Name = memoTypeName };
  }

  #region Overrides

  protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override MemoType InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    MemoType = CurrentProject.GetMemoType(Rule.ConformingName);
    if (MemoType == null)
    {
      MemoType = new MemoType(Rule.ConformingName, Session.CurrentUser, Session.CurrentUser);
      CurrentProject.AddMemoType(MemoType);
    }

    // A null collection only makes sure the type exists; the returned type is the same either way.
    if (MemosToBeChanged != null)
      foreach (var memo in MemosToBeChanged)
        memo.MemoType = MemoType;

    return MemoType;
  }

  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();
  }

  #endregion
}
