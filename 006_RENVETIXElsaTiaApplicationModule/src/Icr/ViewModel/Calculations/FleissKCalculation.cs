/*
 * Registers the Fleiss' kappa method and creates only semantic-domain calculations, returning null
 * for domains whose document has no continuum. Its nested calculation returns NaN from
 * CalculateCoefficient. Complete copies the stored Coefficient onto the domain and sets a fixed
 * bold text.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
    internal sealed class FleissKCalculation : CalculationBase
    {
        public override CalculationMethod CalculationMethod => CalculationMethod.FleissK;
        protected override SemanticDomainCalculation GetSemanticDomainCalculation(SemanticDomain semanticDomain, Tag[] codes, TagGroup[] groups)
        {
            if (semanticDomain.Document.Continuum == null)
            {
                return null;
            }
            return new Calculation(semanticDomain, semanticDomain.Document.Continuum, Users, codes, groups);
        }

        private class Calculation : SemanticDomainCalculation
        {
            public Calculation(SemanticDomain domain, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups)
                : base(domain, continuum, users, codes, groups)
            {
            }

            /// <summary>
            /// Coefficient is NaN when relevant intersections existed, or 1 when Calculate found
            /// none and never called CalculateCoefficient.
            /// </summary>
            public override void Complete()
            {
                SemanticDomain.Coefficient = Coefficient;
                SemanticDomain.CoefficientText = new Run("Not yet implemented :/".NlsNeutral()) { FontWeight = FontWeights.Bold };
            }

            public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
            {
                return double.NaN;
            }
        }
    }
}
