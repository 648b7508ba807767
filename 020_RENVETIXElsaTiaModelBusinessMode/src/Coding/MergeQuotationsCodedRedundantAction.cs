/*
 * Merges two quotations that carry the same code by wrapping a quotations merge action in boundary
 * location mode, and it picks which quotation survives by how many links each one has. The
 * constructor assigns the roles, SwitchQuotations swaps them, and rule checking and execution both
 * delegate to the wrapped merge action. Replacing the wrapped action clears earlier validation
 * results, so rules must be checked again before executing.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class MergeQuotationsCodedRedundantAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        public RENVETIX.ElsaTia.Model.BusinessModel.Quotations.MergeQuotationsAction MergeQuotationsAction
        {
            get { return _MergeQuotationsAction; }
            // Replacing the merge action makes earlier results stale, because they were gathered
            // from the previous action and its roles.
            private set 
            {
                _MergeQuotationsAction = value;
                ClearValidationResults();
            }
        }
        private RENVETIX.ElsaTia.Model.BusinessModel.Quotations.MergeQuotationsAction _MergeQuotationsAction;


        public Quotation TargetQuotation
        {
            get { return MergeQuotationsAction?.TargetQuotation; }
        }

        public Quotation SourceQuotation
        {
            get
            {
                // The wrapped action may hold several sources, and only the first of them is
                // reported here.
                return MergeQuotationsAction?.SourceQuotations?.FirstOrDefault();
            }
        }

        public MergeQuotationsCodedRedundantAction(ProjectSession projectSession, Quotation quotationOne, Quotation quotationTwo) : base(projectSession)
        {
            Contract.RequiresNotNull(quotationOne, nameof(quotationOne));
            Contract.RequiresNotNull(quotationTwo, nameof(quotationTwo));

            Quotation sourceQuotation, targetQuotation;
            // The quotation with more links becomes the source and the simpler one becomes the
            // target. For example, a quotation with 3 links and one with 1 make the first the
            // source. On a tie, such as 1 and 1, quotationTwo becomes the source.
            if (QuotationComplexity(quotationOne) > QuotationComplexity(quotationTwo))
            {
                sourceQuotation = quotationOne;
                targetQuotation = quotationTwo;
            }
            else
            {
                sourceQuotation = quotationTwo;
                targetQuotation = quotationOne;
            }

            MergeQuotationsAction = new RENVETIX.ElsaTia.Model.BusinessModel.Quotations.MergeQuotationsAction(projectSession, sourceQuotation, targetQuotation,
                LocationMergeMode.Boundary, false);
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // The wrapped merge's results are copied into this action, so its errors and warnings
            // block or flag this action as well.
            AddValidationResults(MergeQuotationsAction.GetValidationResults());

            // When both quotations have more than one link, the result is only a warning, not an
            // error.
            if (QuotationIsComplex(TargetQuotation) && QuotationIsComplex(SourceQuotation))
            {
                ValidationWarnings.Add(new BothQuotationsAreComplexValidationWarning());
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return MergeQuotationsAction.Execute(executeParameters.WorkUnit);
        }

        public void SwitchQuotations()
        {
            // Building a new action with the current source as target and the current target as
            // source swaps the roles, and the setter then clears validation results.
            MergeQuotationsAction = new RENVETIX.ElsaTia.Model.BusinessModel.Quotations.MergeQuotationsAction(Session, this.SourceQuotation, this.TargetQuotation, LocationMergeMode.Boundary, false);
        }

        public static int QuotationComplexity(Quotation quotation)
        {
            // Links are counted in both directions, and a null quotation counts as 0. For example,
            // 2 incoming and 1 outgoing give 3.
            return (quotation == null) ? 0 : quotation.IncomingLinks.Count + quotation.OutgoingLinks.Count; 
        }

        public static bool QuotationIsComplex(Quotation quotation)
        {
            return QuotationComplexity(quotation) > 1;
        }
    }

    public class BothQuotationsAreComplexValidationWarning : ValidationWarning
    {
        public override UiString DefaultErrorText { get { return "The quotations to be merged are both complex.".NlsNeutral().UiString(); } }
    }
}
