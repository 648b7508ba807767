/*
 * Merges pairs of co-occurring quotations in one transaction. For each pair it runs a
 * MergeQuotationsAction that merges the first quotation into the second with boundary location
 * merging. Rule checks flag an empty list and pairs with the same quotation on both sides. They
 * also warn when comments will be merged as plain text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public class MergeCooccurringQuotationsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private IReadOnlyCollection<(Quotation, Quotation)> _Quotations;

        public IReadOnlyCollection<(Quotation, Quotation)> Quotations
        {
            get => this._Quotations;
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Assigning the same collection instance keeps existing validation results; any
                // other collection clears them.
                if (this._Quotations == value)
                    return;
                this._Quotations = value;
                this.ClearValidationResults();
            }
        }

        public MergeCooccurringQuotationsAction(ProjectSession session, IReadOnlyCollection<(Quotation, Quotation)> quotations)
          : base(session)
        {
            Contract.RequiresNotNull(quotations, nameof(quotations));
            this.Quotations = quotations;
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => BusinessAction.TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            IReadOnlyCollection<(Quotation, Quotation)> quotations = this.Quotations;
            // A missing or empty pair list gives an error before the base rules run.
            bool hasQuotations = quotations != null && quotations.Any<(Quotation, Quotation)>();
            if (!hasQuotations)
                this.ValidationErrors.Add(new MergeSourceNotDefinedError());
            base.InternalCheckRules();
            // A pair whose two members are the same quotation would merge that quotation into
            // itself.
            if (this.Quotations.Any<(Quotation, Quotation)>(item => item.Item1 == item.Item2))
                this.ValidationErrors.Add(new MergeSourcesMustNotIncludeTargetError());
            if (!this.Quotations.Any<(Quotation, Quotation)>(item => item.Item1.HasComments || item.Item2.HasComments))
                return;
            this.ValidationWarnings.Add(new CommentsWillBeMergedAsPlainTextWarning());
        }

        protected override bool InternalExecute(BusinessAction<bool, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            // Rules are checked again here, so an invalid list returns false without merging
            // anything.
            if (!this.IsValid())
                return false;
            foreach ((Quotation, Quotation) tuple in this.Quotations)
            {
                Quotation source = tuple.Item1;
                Quotation target = tuple.Item2;
                // Each pair is merged by its own action, in collection order, sharing the caller's
                // work unit.
                new MergeQuotationsAction(this.Session, source, new Quotation[] { target }, LocationMergeMode.Boundary).Execute(executeParameters.WorkUnit);
            }
            return true;
        }
    }
}
