using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Removes every coding link between one code and one quotation, and optionally deletes the
    /// quotation if it becomes free.
    /// </summary>
    public class RemoveCodingAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private Link[] _Links;

        private bool _RemoveQuotationIfItBecomesFree;

        public Quotation Quotation { get; }
        
        // normally there should be only one link, but a user can create multiple codings (in the UI by pasting an existing coding), and thus to be on the safe side, we don't throw an exception if there's multiple links connecting the given code with the given quotation.
        public System.Collections.Generic.IReadOnlyCollection<Link> Links
        {
            get
            {
                return _Links;
            }
            set
            {
                Contract.RequiresNotNull(value, nameof(value));
                Contract.CollectionMayNotContainNulls(value, nameof(value));
                // The collection is copied, so later changes to the caller's collection do not
                // affect this action.
                _Links = value.ToArray();
                // Dependent sub-actions are dropped so that InternalCheckRules rebuilds them for
                // the new state.
                ResetValidations();
            }
        }

        private void ResetValidations()
        {
            ClearValidationResults();
            DeleteLinksAction = null;
            DeleteQuotationsAction = null;
        }

        public DeleteLinksAction DeleteLinksAction { get; private set; }

        public DeleteQuotationsAction DeleteQuotationsAction { get; private set; }

        /// <summary>
        /// True iff the quotation becomes free if the link is removed and the quotation is to be removed as well.
        /// </summary>
        public bool RemoveQuotationIfItBecomesFree
        {
            get
            {
                return _RemoveQuotationIfItBecomesFree;
            }
            set
            {
                // Writing the same value keeps the existing validation results.
                if (_RemoveQuotationIfItBecomesFree == value)
                {
                    return;
                }
                _RemoveQuotationIfItBecomesFree = value;
                ResetValidations();
            }
        }

        public RemoveCodingAction(ProjectSession projectSession, Tag code, Quotation quotation, bool? removeQuotationIfItBecomesFree = null) : base(projectSession)
        {
            Contract.RequiresNotNull(code, nameof(code));
            Contract.RequiresNotNull(quotation, nameof(quotation));
            Quotation = quotation;
            // Links are captured when the action is built; a link deleted afterwards still appears
            // here.
            Links = Quotation.IncomingLinks.Where((Link l) => l.RelationType.Category == RelationCategory.CodesQuotation && l.Source == code).ToArray();
            if (removeQuotationIfItBecomesFree != null)
            {
                RemoveQuotationIfItBecomesFree = removeQuotationIfItBecomesFree.Value;
            }
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (Links.Any() == false)
            {
                // This happens on second removal attempt. It is an error
                ValidationErrors.Add(new NoCodingsValidationError());
                return;
            }
            if (Links.Count > 1)
            {
                ValidationWarnings.Add(new DoubleCodingValidationWarning());
            }

            DeleteLinksAction = new DeleteLinksAction(Session, Links);
            AddValidationResults(DeleteLinksAction.GetValidationResults());

            // The quotation is checked as if these links were already gone.
            if (DeleteQuotationsAction.QuotationBecomesFreeWithout(Quotation, Links))
            {
                if (RemoveQuotationIfItBecomesFree)
                {
                    // DeleteQuotationsAction is only created when removal is requested; otherwise
                    // it stays null and only a warning is given.
                    DeleteQuotationsAction = new DeleteQuotationsAction(Session, new[] { Quotation });
                }
                else
                {
                    ValidationWarnings.Add(new QuotationWillBecomeFreeValidationWarning());
                }
            }
            else
            {
                DeleteQuotationsAction = null;
            }

        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Links are deleted first; if that fails, the quotation is left untouched.
            if (DeleteLinksAction.Execute(executeParameters.WorkUnit) == false)
            {
                return false;
            }

            if (RemoveQuotationIfItBecomesFree == false)
            {
                return true;
            }

            if (DeleteQuotationsAction == null)
            {
                return true;    // may be in case when code is also lexical group and should not be removed when the last link goes
            }

            return DeleteQuotationsAction.Execute(executeParameters.WorkUnit);
        }

    }

    #region ValidationMessages

    public class NoCodingsValidationError : ValidationError
    {
        public override UiString DefaultErrorText => "No coding is given.".NlsNeutral().UiString();
    }

    public class DoubleCodingValidationWarning : ValidationWarning
    {
        public override UiString DefaultErrorText => "The coding occurrs more than once.".NlsNeutral().UiString();
    }

    public class QuotationWillBecomeFreeValidationWarning : ValidationWarning
    {
        public override UiString DefaultErrorText => "The quotation will become free.".NlsNeutral().UiString();
    }

    #endregion
}
