/*
 * Replaces a memo's content with the given text contents inside a required transaction. The text
 * is saved into a new medium first. Only if that yields a medium is it assigned to the memo,
 * optionally followed by recording a modification by the action's author.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class ModifyMemoAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  private Memo _Memo;
  private ITextContents _TextContents;

  public Memo Memo {
    get => _Memo;
    set {
      Contract.RequiresNotNull(value, nameof(value));
      // Validation results are cleared only when a different memo is assigned.
      var changed = _Memo != value;
      _Memo = value;
      if (changed) ClearValidationResults();
    }
  }

  public ITextContents TextContents {
    get => _TextContents;
    set {
      Contract.RequiresNotNull(value, nameof(value));
      var changed = _TextContents != value;
      _TextContents = value;
      if (changed) ClearValidationResults();
    }
  }

  /// <summary>
  /// Set to true by the constructor; when false, the content changes without updating the
  /// modification record or raising the timestamp change notification.
  /// </summary>
  public bool RecordModification { get; set; }

  public ModifyMemoAction(ProjectSession projectSession, Memo memo, ITextContents textContents)
    : base(projectSession)
  {
    Memo = memo;
    TextContents = textContents;
    RecordModification = true;
  }

  protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var textContentsMedium = TextContents.Save(Session, executeParameters.WorkUnit,
      MigrateTextContentsParameters.ForNonDocumentUsage());
    if (textContentsMedium == null) return false;

    Memo.Medium = textContentsMedium;

    if (RecordModification)
    {
      Memo.RecordModification(Author);
      Memo.RaisePropertyChanged(nameof(Memo.CreationOrModificationTimestamp));
    }

    return true;
  }
}
