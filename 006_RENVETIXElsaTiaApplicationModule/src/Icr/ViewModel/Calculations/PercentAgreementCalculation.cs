/*
 * Supplies percent-agreement calculations for documents and semantic domains, each created only
 * when the document has a continuum. Both levels call CalculatePercentAgreement on the intersected
 * continuum. In Complete, each stores the coefficient and a single bold Run, built by passing the
 * coefficient to the localized percent-agreement format string. Unlike the Krippendorff labels,
 * there is no NaN branch: the coefficient goes into the format string whatever its value.
 */
using System.Windows;
using System.Windows.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

internal sealed class PercentAgreementCalculation : CalculationBase
{
    protected override ViewModel.Calculations.SemanticDomainCalculation? GetSemanticDomainCalculation(SemanticDomain semanticDomain, Model.CoreModel.Tag[] codes, TagGroup[] groups)
    {
        return semanticDomain.Document.Continuum == null
            ? null
            : new SemanticDomainCalculation(semanticDomain, semanticDomain.Document.Continuum, Users, codes, groups);
    }

    public override CalculationMethod CalculationMethod => CalculationMethod.PercentAgreement;

    /// <summary>
    /// Unlike the semantic-domain factory, this one passes the current instance to the document
    /// calculation as its owner.
    /// </summary>
    protected override ViewModel.Calculations.DocumentCalculation? GetDocumentCalculation(DocumentWithContinuum document, Model.CoreModel.Tag[] codes, TagGroup[] groups)
    {
        var continuum = document.Continuum;
        return continuum == null
            ? null
            : new DocumentCalculation(this, document, continuum, Users, codes, groups);
    }

    private class SemanticDomainCalculation(
            SemanticDomain domain,
            Continuum continuum,
            Model.CoreModel.User[] users,
            Model.CoreModel.Tag[] codes,
            TagGroup[] groups)
            : ViewModel.Calculations.SemanticDomainCalculation(domain, continuum, users, codes, groups)
    {
        public override void Complete()
        {
            SemanticDomain.Coefficient = Coefficient;
            // string.Format applies the current culture to the localized pattern, and the whole
            // label is one bold Run rather than a Span with separate parts.
            SemanticDomain.CoefficientText = new Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, Coefficient)) { FontWeight = FontWeights.Bold };
        }

        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculatePercentAgreement();
        }
    }

    /// <summary>
    /// Takes the creating PercentAgreementCalculation as an extra first parameter ahead of the
    /// usual document, continuum, users, codes and groups.
    /// </summary>
    private class DocumentCalculation(
            PercentAgreementCalculation owner,
            DocumentWithContinuum document,
            Continuum continuum,
            Model.CoreModel.User[] users,
            Model.CoreModel.Tag[] codes,
            TagGroup[] groups)
            : ViewModel.Calculations.DocumentCalculation(document, continuum, users, codes, groups)
    {
        private readonly PercentAgreementCalculation Owner = owner;

        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculatePercentAgreement();
        }

        public override void Complete()
        {
            Document.Coefficient = Coefficient;
            // Produces the same label as the semantic-domain level, built from the same resource
            // string, so both levels read alike.
            Document.CoefficientText = new Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, Coefficient)) { FontWeight = FontWeights.Bold };
        }
    }
}
