/*
 * Business action that sets a quotation's number inside a required transaction. Both the target
 * quotation and the number can be changed after construction; a change to either clears validation
 * results, while assigning an equal value does not.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

public class RenumberQuotationAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  #region Public

  private Quotation _Quotation;
  public Quotation Quotation
  {
    get
    {
      return _Quotation;
    }
    set
    {
      if (value == null)
      {
        throw new ArgumentNullException();
      }
      var needsValidation = !ReferenceEquals(_Quotation, value);
      _Quotation = value;
      if (needsValidation)
      {
        ClearValidationResults();
      }
    }
  }

  /// <summary>
  /// Never set by the constructor, so it stays 0 until a caller assigns it; execution writes
  /// whatever value it holds.
  /// </summary>
  private int _Number;
  public int Number
  {
    get
    {
      return _Number;
    }
    set
    {
      bool needsValidation = _Number != value;
      _Number = value;
      if (needsValidation)
      {
        ClearValidationResults();
      }
    }
  }

  public RenumberQuotationAction(ProjectSession projectSession, Quotation quotation)
    : base(projectSession)
  {
    Contract.RequiresNotNull(quotation, nameof(quotation));

    Quotation = quotation;
  }

  protected override TransactionRequirementEnum TransactionRequirement
  {
    get { return TransactionRequirementEnum.Requires; }
  }

  /// <summary>
  /// Adds no rules of its own; validation is whatever the base action checks.
  /// </summary>
  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();
  }

  /// <summary>
  /// Gives the quotation the new number; the quotation is marked as modified by the current user.
  /// </summary>
  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    Quotation.Number = Number;
    Quotation.RecordModification(CurrentUser);
    return true;
  }
  #endregion
}
