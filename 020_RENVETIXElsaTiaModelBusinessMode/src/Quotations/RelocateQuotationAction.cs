/*
 * Business action that moves an existing quotation to a new location inside a required
 * transaction, then renames it from the text the promise yields and records the current user as
 * modifier. The location promise is resolved only at execution, against the work unit. Replacing
 * the promise, or the promise raising Invalidated, calls ClearValidationResults.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

public class RelocateQuotationAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  #region Public

  public Quotation Quotation { get; }

  private ILocationPromise _DesiredLocationPromise;
  public ILocationPromise DesiredLocationPromise
  {
    get
    {
      return _DesiredLocationPromise;
    }
    set
    {
      if (value == null)
      {
        throw new ArgumentNullException();
      }
      // Assigning the same promise again returns early, so the handler is not subscribed twice and
      // validation results are kept.
      if (ReferenceEquals(_DesiredLocationPromise, value))
      {
        return;
      }
      // The old promise is unhooked first so that its later invalidation no longer clears this
      // action's results.
      if (_DesiredLocationPromise != null)
      {
        _DesiredLocationPromise.Invalidated -= LocationPromise_Invalidated;
      }
      _DesiredLocationPromise = value;
      if (value != null)
      {
        value.Invalidated += LocationPromise_Invalidated;
      }
      ClearValidationResults();
    }
  }

  private void LocationPromise_Invalidated(object sender, EventArgs e)
  {
    ClearValidationResults();
  }

  public ITextIteratorPromise TextIteratorPromise { get; }

  public RelocateQuotationAction(ProjectSession session, Quotation quotation, ILocationPromise locationPromise, ITextIteratorPromise textIteratorPromise)
    : base(session)
  {
    Contract.RequiresNotNull(quotation, nameof(quotation));
    Contract.RequiresNotNull(locationPromise, nameof(locationPromise));

    Quotation = quotation;
    DesiredLocationPromise = locationPromise;
    // A null text promise falls back to NullIterator, whose iterator is null.
    TextIteratorPromise = textIteratorPromise ?? BusinessModel.Quotations.TextIteratorPromise.NullIterator;
  }

  protected override TransactionRequirementEnum TransactionRequirement
  {
    get { return TransactionRequirementEnum.Requires; }
  }
  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    Quotation.UpdateLocation(DesiredLocationPromise.GetLocation(executeParameters.WorkUnit));
    CreateQuotationAction.SetQuotationName(Quotation, TextIteratorPromise.GetTextIterator(executeParameters.WorkUnit));
    var user = CurrentUser;
    Quotation.RecordModification(user);
    return true;
  }
  #endregion
}
