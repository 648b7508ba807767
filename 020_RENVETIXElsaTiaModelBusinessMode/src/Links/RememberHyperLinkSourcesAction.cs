/*
 * Business action that stores a set of quotations as the sources for hyperlinks and declares it
 * must not run inside a transaction. Validation fails when the set is null or empty. Execution
 * hands the quotations to CreateHyperlinkAction.SetLinkSources for the current session and reports
 * success.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class RememberHyperLinkSourcesAction : ProjectBusinessAction<bool, NoExecuteParameters> {
        private IEnumerable<Quotation> SelectedQuotations;

        public RememberHyperLinkSourcesAction(ProjectSession projectSession, IEnumerable<Quotation> quotations) : base(projectSession) {
            Contract.RequiresNotNull(projectSession, "projectSession");
            // The constructor stores the sequence unchecked and uncopied, so a null or empty value
            // is caught only by InternalCheckRules.
            SelectedQuotations = quotations;
        }

        public IEnumerable<Quotation> Quotations {
            get { return SelectedQuotations; }
            set {
                Contract.RequiresNotNull(value, "value");
                Contract.CollectionMustContainValues(value, "value");
                Contract.CollectionMayNotContainNulls(value, "value");
                // Copied to an array so later changes to the caller's sequence leave the sources
                // unchanged; results are cleared because the input changed.
                SelectedQuotations = value.ToArray();
                ClearValidationResults();
            }
        }

        protected override TransactionRequirementEnum TransactionRequirement {
            get { return TransactionRequirementEnum.Prohibits; }
        }

        protected override void InternalCheckRules() {
            base.InternalCheckRules();
            if (SelectedQuotations == null || !SelectedQuotations.Any()) {
                ValidationErrors.Add(new NoHyperLinkSourceValidationError());
                return;
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
            // Always returns true; the only condition on the sources is the emptiness check in
            // InternalCheckRules.
            CreateHyperlinkAction.SetLinkSources(Session, SelectedQuotations);
            return true;
        }
    }
}
