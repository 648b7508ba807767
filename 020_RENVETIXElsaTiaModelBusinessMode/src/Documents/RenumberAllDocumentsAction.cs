using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Numbers the given documents in their given order, the first with <see cref="StartNumber"/> and
/// each next one with the number after. Runs within the transaction of the work unit, so the
/// renumbering is undone with it.
/// </summary>
public class RenumberAllDocumentsAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  /// <summary>
  /// The number the first document gets.
  /// </summary>
  public int StartNumber { get; set; } = 1;

  /// <summary>
  /// The documents to renumber, in the order they are numbered.
  /// </summary>
  public IEnumerable<Document> Documents { get; set; } = new List<Document>();

  public RenumberAllDocumentsAction(ProjectSession projectSession)
    : base(projectSession)
  {
  }

  protected override TransactionRequirementEnum TransactionRequirement
  {
    get { return TransactionRequirementEnum.Requires; }
  }

  /// <summary>
  /// Documents whose number changes are marked as modified by the current user; the project's
  /// high water mark is raised to the last number given, so new documents continue after it.
  /// </summary>
  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var number = StartNumber;
    foreach (var document in Documents)
    {
      if (document.Number != number)
      {
        document.Number = number;
        document.RecordModification(CurrentUser);
      }
      number++;
    }
    if (CurrentProject.DocumentHighwaterMark < number - 1)
      CurrentProject.DocumentHighwaterMark = number - 1;
    return true;
  }
}
