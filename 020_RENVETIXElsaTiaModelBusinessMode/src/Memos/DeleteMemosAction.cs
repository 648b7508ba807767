/*
 * Deletes a fixed set of memos one at a time inside a required transaction, together with what
 * refers to them. For each memo it first deletes its quotations through a nested action that
 * shares the same work unit. It then drops the memo from explicit memo group entries, links and
 * network views, clears its folder and finally removes it from the project.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class DeleteMemosAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  private Memo[] _Memos;

  public IEnumerable<Memo> Memos {
    get => _Memos;
    // Rejects null, empty or null-containing input and snapshots it into an array.
    set {
      Contract.RequiresNotNull(value, nameof(value));
      Contract.CollectionMustContainValues(value, nameof(value));
      Contract.CollectionMayNotContainNulls(value, nameof(value));
      _Memos = value.ToArray();
      ClearValidationResults();
    }
  }

  public DeleteMemosAction(ProjectSession projectSession, IEnumerable<Memo> memos)
    : base(projectSession) =>
    Memos = memos;

  protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();
  }

  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var entityDeleteHelper = new EntityDeleteHelper(Session);
    foreach (var memo in Memos)
    {
      // Quotations from every layer are gathered into a separate list first, so the deletion does
      // not run while the layers' collections are being enumerated.
      var memoLink = new List<Quotation>();
      foreach (var layer in memo.Layers)
      foreach (var quotation in layer.Quotations)
        memoLink.Add(quotation);

      if (memoLink.Count > 0)
      {
        var deleteQuotationsAction = new Quotations.DeleteQuotationsAction(Session, memoLink.ToArray());
        deleteQuotationsAction.Execute(executeParameters.WorkUnit);
      }

      foreach (var memoGroup in Session.Project.MemoGroups)
        if (memoGroup.ExplicitEntries.Contains(memo))
          memoGroup.ExplicitEntries.Remove(memo);

      entityDeleteHelper.RemoveLinks(memo);

      entityDeleteHelper.RemoveFromNetworkView(memo, executeParameters.WorkUnit);

      memo.Folder = null;

      Session.Project.RemoveMemo(memo);
    }

    return true;
  }
}
