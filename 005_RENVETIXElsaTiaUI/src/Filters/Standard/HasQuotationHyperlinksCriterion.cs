/*
 * Invertable filter criterion over quotation view models that keeps those whose underlying
 * Quotation has hyperlinks. The item predicate reads the wrapped Model. The constructors hand a
 * normal heading and an inverted heading to the base class, given either as UiString or as WPF
 * Spans.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class HasQuotationHyperlinksCriterion : InvertableSimpleCriterionViewModel<EntityViewModel<Quotation>>
    {
        #region Constructors

        public HasQuotationHyperlinksCriterion()
        { }

        public HasQuotationHyperlinksCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public HasQuotationHyperlinksCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<EntityViewModel<Quotation>> GetItemPredicate()
        {
            // One direction is enough. A quotation with only incoming hyperlinks matches, and so
            // does one with only outgoing hyperlinks.
            return new Predicate<EntityViewModel<Quotation>>(quotation =>
            {
                return quotation.Model.HasIncomingHyperlinks || quotation.Model.HasOutgoingHyperlinks;
            });
        }
        #endregion Methods
    }
}
