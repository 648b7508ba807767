/*
 * Deletes a synchronisation point by isolating it inside a transaction. The point is held in a
 * property that refuses null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public class DeleteSynchroPointAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  private SynchroPoint _SynchroPoint;

  public SynchroPoint SynchroPoint
  {
    get => _SynchroPoint;
    set
    {
      value.RequiresNotNull();
      // Only a different instance clears the cached validation results, so rules are checked
      // again. Setting the same reference keeps them.
      bool hasChanges = !ReferenceEquals(_SynchroPoint, value);
      _SynchroPoint = value;
      if (hasChanges) ClearValidationResults();
    }
  }

  public DeleteSynchroPointAction(Core.ProjectSession session, CoreModel.SynchroPoint synchroPoint) : base(session)
  {
    SynchroPoint = synchroPoint;
  }

  protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    SynchroPoint.Isolate();
    
    // Success is reported unconditionally once Isolate returns.
    return true;
  }
}
