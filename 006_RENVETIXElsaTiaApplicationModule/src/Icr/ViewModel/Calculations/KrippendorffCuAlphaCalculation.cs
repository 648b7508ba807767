/*
 * Supplies Krippendorff cu-alpha calculations for documents and semantic domains, each created
 * only when the document has a continuum. The two levels use different formulas. Documents use the
 * multi-value variant. Semantic domains use the single-value variant, which can throw
 * KrippendorffMultipleCodesException. That exception becomes a negative-infinity sentinel. The
 * semantic-domain Complete shows the sentinel as N/A with a tooltip of its own, separate from the
 * one for NaN. Each Complete builds its bold label inline rather than through a shared helper.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using I18NStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

internal sealed class KrippendorffCuAlphaCalculation : CalculationBase
{
    protected override ViewModel.Calculations.DocumentCalculation? GetDocumentCalculation(DocumentWithContinuum document, Model.CoreModel.Tag[] codes, TagGroup[] groups)
    {
        var continuum = document.Continuum;
        return continuum == null
            ? null
            : new DocumentCalculation(document, continuum, Users, codes, groups);
    }

    protected override ViewModel.Calculations.SemanticDomainCalculation? GetSemanticDomainCalculation(SemanticDomain semanticDomain, Model.CoreModel.Tag[] codes, TagGroup[] groups)
    {
        return semanticDomain.Document.Continuum == null
            ? null
            : new SemanticDomainCalculation(semanticDomain, semanticDomain.Document.Continuum, Users, codes, groups);
    }

    public override CalculationMethod CalculationMethod => CalculationMethod.KrippendorffCuAlpha;

    private class DocumentCalculation(
            DocumentWithContinuum document,
            Continuum continuum,
            Model.CoreModel.User[] users,
            Model.CoreModel.Tag[] codes,
            TagGroup[] groups)
            : ViewModel.Calculations.DocumentCalculation(document, continuum,
                users, codes, groups)
    {
        public override void Complete()
        {
            // The coefficient is stored before the label is built, so a NaN result is kept on the
            // document as well as shown as N/A.
            Document.Coefficient = Coefficient;

            var result = new Span();
            result.FontWeight = FontWeights.Bold;

            result.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
            // The subscript uses size 10 and α size 14, the same sizes as the binary c-alpha
            // label.
            result.Inlines.Add(new Run("Cu".NlsNeutral()) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
            result.Inlines.Add(new Run("α".NlsNeutral()) { FontSize = 14 });
            if (Coefficient.IsNaN())
            {
                result.Inlines.Add(new Run(": N/A*".NlsNeutral()));
                result.ToolTip = I18NStrings.KrippendorffCuAlphaCalculation_DocumentCalculation__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not.UiString();
            }
            else
            {
                // The format 0.0## keeps one to three decimals: 0.75 shows as ": 0.75" and 0.66667
                // as ": 0.667".
                result.Inlines.Add(new Run(string.Format(": {0:0.0##}".NlsNeutral(), Coefficient)));
            }

            Document.CoefficientText = result;
        }

        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculateKrippendorffMultiValueCuAlpha();
        }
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

            var result = new Span();
            result.FontWeight = FontWeights.Bold;

            result.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
            // The subscript text at this level is lowercase "cu", while the document level uses
            // "Cu".
            result.Inlines.Add(new Run("cu".NlsNeutral()) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
            result.Inlines.Add(new Run("α".NlsNeutral()) { FontSize = 14 });
            // Two not-available cases share the text ": N/A*" but get different localized
            // tooltips. NaN is the first case. double.NegativeInfinity is the second, and it comes
            // from the exception handler in CalculateCoefficient. Every other value, including
            // ordinary negative alphas, is printed with 0.0##.
            if (Coefficient.IsNaN())
            {
                result.Inlines.Add(new Run(": N/A*".NlsNeutral()));
                result.ToolTip = I18NStrings.KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not.UiString();
            }
            else if (Coefficient == double.NegativeInfinity)
            {
                result.Inlines.Add(new Run(": N/A*".NlsNeutral()));
                result.ToolTip = I18NStrings.KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_the_same_user.UiString();
            }
            else
            {
                result.Inlines.Add(new Run(string.Format(": {0:0.0##}".NlsNeutral(), Coefficient)));
            }

            SemanticDomain.CoefficientText = result;
        }

        /// <summary>
        /// Unlike the document level, this uses the single-value formula. Only
        /// KrippendorffMultipleCodesException is caught; it is turned into double.NegativeInfinity,
        /// which Complete recognizes. Any other exception propagates to the caller.
        /// </summary>
        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            try
            {
                return intersectedContinuum.CalculateKrippendorffSingleValueCuAlpha();
            }
            catch (CalculationExtensions.KrippendorffMultipleCodesException)
            {
                return double.NegativeInfinity;
            }
        }
    }
}
