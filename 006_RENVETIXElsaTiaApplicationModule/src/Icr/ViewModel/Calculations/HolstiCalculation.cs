/*
 * Computes the Holsti index for semantic domains and documents. Each level intersects its
 * document's continuum and scores it with CalculateHolsti. Complete writes the number to the item
 * both as Coefficient and as bold, localized formatted text. Items whose document lacks a
 * continuum get null instead of a calculation.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
    internal sealed class HolstiCalculation : CalculationBase
    {
        /// <summary>
        /// The nested classes share the base type names, so the qualified name selects the base
        /// type as the return type.
        /// </summary>
        protected override Icr.ViewModel.Calculations.SemanticDomainCalculation GetSemanticDomainCalculation(SemanticDomain semanticDomain, Tag[] codes, TagGroup[] groups)
        {
            if (semanticDomain.Document.Continuum == null)
            {
                return null;
            }
            return new SemanticDomainCalculation(semanticDomain, semanticDomain.Document.Continuum, Users, codes, groups);
        }

        public override CalculationMethod CalculationMethod => CalculationMethod.Holsti;
        /// <summary>
        /// Every document level calculation receives this instance as its owner, together with the
        /// coders held here.
        /// </summary>
        protected override Icr.ViewModel.Calculations.DocumentCalculation GetDocumentCalculation(DocumentWithContinuum document, Tag[] codes, TagGroup[] groups)
        {
            if (document.Continuum == null)
            {
                return null;
            }
            return new DocumentCalculation(this, document, document.Continuum, Users, codes, groups);
        }

        private class SemanticDomainCalculation : Icr.ViewModel.Calculations.SemanticDomainCalculation
        {
            public SemanticDomainCalculation(SemanticDomain domain, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups)
                : base(domain, continuum, users, codes, groups)
            {
            }

            public override void Complete()
            {
                SemanticDomain.Coefficient = Coefficient;
                // Coefficient is 1 when Calculate found no relevant intersection, so such a domain
                // shows that value rather than NaN.
                SemanticDomain.CoefficientText = new Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Index_Colon__0_Colon_P1_, Coefficient)) { FontWeight = FontWeights.Bold };
            }

            public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
            {
                // Only intersections made with the selected coders and codes reach here, and at
                // least one of them is relevant.
                return intersectedContinuum.CalculateHolsti();
            }
        }

        private class DocumentCalculation : Icr.ViewModel.Calculations.DocumentCalculation
        {
            private readonly HolstiCalculation Owner;

            public DocumentCalculation(HolstiCalculation owner, DocumentWithContinuum document, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups)
                : base(document, continuum, users, codes, groups)
            {
                Owner = owner;
            }

            public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
            {
                return intersectedContinuum.CalculateHolsti();
            }

            public override void Complete()
            {
                // Publishes to the document the same way the domain level does, including the
                // value 1 when nothing relevant was intersected.
                Document.Coefficient = Coefficient;
                Document.CoefficientText = new Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Index_Colon__0_Colon_P1_, Coefficient)) { FontWeight = FontWeights.Bold };
            }
        }
    }
}
