/*
 * Gives callers one quotation to work with: either one passed in, or one a CreateQuotationAction
 * produces on demand. Validation, text checks and comparisons look at the existing quotation first
 * and fall back to the create action. After the action runs, its ExistingQuotation holds the
 * result. ValidateQuotation executes the action only when no quotation exists yet.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public class GetOrCreateQuotationHelper : IQuotationProvider
    {
        private readonly Quotation GivenQuotation;
        public readonly CreateQuotationAction CreateQuotationAction;
        private readonly ITextIteratorPromise TextIteratorPromise;

        /// <summary>
        /// A given quotation takes precedence; otherwise the action's cached lookup is used, which
        /// holds the created quotation after execution.
        /// </summary>
        public Quotation ExistingQuotation => this.GivenQuotation ?? this.CreateQuotationAction.ExistingQuotation;

        private Layer Layer
        {
            get
            {
                Quotation existingQuotation = this.ExistingQuotation;
                if (existingQuotation != null)
                    return existingQuotation.Layer;
                return this.CreateQuotationAction?.Layer;
            }
        }

        private Source Source => this.Layer?.Source;

        public GetOrCreateQuotationHelper(Quotation quotation)
          : this(quotation, (ITextIteratorPromise)null)
        {
        }

        public GetOrCreateQuotationHelper(Quotation quotation, ITextIteratorPromise textIteratorPromise)
          : this(quotation, textIteratorPromise, (CreateQuotationAction)null)
        {
            Contract.RequiresNotNull(quotation, nameof(quotation));
        }

        public GetOrCreateQuotationHelper(CreateQuotationAction createQuotationAction)
          : this((Quotation)null, (ITextIteratorPromise)null, createQuotationAction)
        {
            Contract.RequiresNotNull(createQuotationAction, nameof(createQuotationAction));
        }

        private GetOrCreateQuotationHelper(
          Quotation quotation,
          ITextIteratorPromise textIteratorPromise,
          CreateQuotationAction createQuotationAction)
        {
            this.GivenQuotation = quotation;
            // A null promise becomes the NullIterator promise. This promise is only used when
            // there is no create action.
            this.TextIteratorPromise = textIteratorPromise ?? RENVETIX.ElsaTia.Model.BusinessModel.Quotations.TextIteratorPromise.NullIterator;
            this.CreateQuotationAction = createQuotationAction;
        }

        /// <summary>
        /// The create action is asked whether it is valid only when no quotation exists yet.
        /// </summary>
        public bool QuotationWillBeAvailable() => this.ExistingQuotation != null || this.CreateQuotationAction.IsValid();

        public IEnumerable<ValidationResult> Validate()
        {
            // Returns null rather than an empty list: there is nothing to validate because the
            // quotation already exists.
            if (this.ExistingQuotation != null)
                return null;
            // With neither a quotation nor a create action, a setup error is reported.
            return this.CreateQuotationAction == null ? new ValidationResult[]
            {
                new InvalidSetupValidationError(ErrorReason.NoCreateQuotationAction)
            } : this.CreateQuotationAction.GetValidationErrors();
        }

        public bool QuotationContainsText() => this.ExistingQuotation == null ? this.CreateQuotationAction.LocationPromise.ContainsText : this.ExistingQuotation.Location.CanProvideTextualRepresentation;

        public void EvaluateWithCreateAction(
          Action<ProjectBusinessAction<Quotation, NoExecuteParameters>> action)
        {
            if (this.CreateQuotationAction == null)
                return;
            action(this.CreateQuotationAction);
        }

        public Quotation ValidateQuotation(WorkUnit wu)
        {
            // Executes in the given work unit; the action stores its result in ExistingQuotation,
            // which is then returned.
            if (this.ExistingQuotation == null && this.CreateQuotationAction != null)
                this.CreateQuotationAction.Execute(wu);
            return this.ExistingQuotation;
        }

        ITextualContentIterator IQuotationProvider.TextIteratorForTagName(
          RENVETIX.ElsaTia.Model.Core.WorkUnit workUnit)
        {
            // Prefers the create action's text, then the helper's own promise. If the iterator is
            // null, it falls back to the source name.
            return (this.CreateQuotationAction != null ? this.CreateQuotationAction.TextIteratorPromise.GetTextIterator(workUnit) : this.TextIteratorPromise.GetTextIterator(workUnit)) ?? new StringContentIterator(this.Source.Name);
        }

        public bool DescribesDifferentTaskThan(GetOrCreateQuotationHelper otherHelper)
        {
            if (otherHelper == null)
                return true;
            // Two existing quotations are compared by reference. An existing quotation and a
            // pending action are compared by location. Two pending actions compare their location
            // promises.
            if (this.ExistingQuotation != null)
                return otherHelper.ExistingQuotation != null ? this.ExistingQuotation != otherHelper.ExistingQuotation : !otherHelper.CreateQuotationAction.LocationPromise.EqualsLocation(this.ExistingQuotation.Location);
            return otherHelper.ExistingQuotation != null ? !this.CreateQuotationAction.LocationPromise.EqualsLocation(otherHelper.ExistingQuotation.Location) : !this.CreateQuotationAction.LocationPromise.EqualsLocation(otherHelper.CreateQuotationAction.LocationPromise);
        }
    }
}
