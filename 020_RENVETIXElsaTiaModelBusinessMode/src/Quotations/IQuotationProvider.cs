/*
 * Supplies a quotation to an action: an existing quotation, availability and text checks,
 * validation results, a text iterator for naming tags, and ValidateQuotation, which yields the
 * quotation within a WorkUnit.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    using System.Collections.Generic;
    using Core;
    using CoreModel;
    using TextualContentIteration;

    public interface IQuotationProvider
    {
        [DefensiveProgramming]
        Quotation ExistingQuotation { get; }

        ITextualContentIterator TextIteratorForTagName(WorkUnit workUnit);

        bool QuotationWillBeAvailable();

        IEnumerable<ValidationResult> Validate();

        bool QuotationContainsText();

        Quotation ValidateQuotation(WorkUnit wu);
    }
}
