/*
 * Supplies CalculationBase with Krippendorff c-alpha binary calculations at three levels:
 * document, semantic domain and code. Each factory returns null when the owning document has no
 * continuum, so no calculation is created for that node. Each nested calculation gets its value
 * from CalculateKrippendorffMultiValueCAlphaBinary on an intersected continuum. Its Complete
 * writes the coefficient and a formatted label back onto its model node. All three levels build
 * that label with the shared GetText, so documents, domains and codes show the same text.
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

internal sealed class KrippendorffCAlphaBinaryCalculation : CalculationBase
{
    /// <summary>
    /// Continuum is read once into a local, so the null test and the constructor see the same
    /// value; Users comes from the base class.
    /// </summary>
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

    /// <summary>
    /// Code-level calculations take only the users, with no codes or groups; the continuum is
    /// reached through the code's semantic domain and its document.
    /// </summary>
    protected override ViewModel.Calculations.CodeCalculation? GetCodeCalculation(Code code)
    {
        return code.SemanticDomain.Document.Continuum == null
            ? null
            : new CodeCalculation(code, code.SemanticDomain.Document.Continuum, Users);
    }

    public override CalculationMethod CalculationMethod => CalculationMethod.KrippendorffCAlphaBinary;

    /// <summary>
    /// Builds a bold Span: "Krippendorff ", a size-10 subscript c, α at size 14, a size-10
    /// subscript binary, then the value. NaN gives ": N/A*" plus a localized tooltip. Any other
    /// value uses the format 0.0##, which shows one to three decimals: 0.8 gives ": 0.8", 1 gives
    /// ": 1.0" and 0.12345 gives ": 0.123".
    /// </summary>
    private static Inline GetText(double coefficient)
    {
        var result = new Span();
        result.FontWeight = FontWeights.Bold;

        result.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
        result.Inlines.Add(new Run("c".NlsNeutral()) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
        result.Inlines.Add(new Run("α".NlsNeutral()) { FontSize = 14 });
        result.Inlines.Add(new Run("binary".NlsNeutral()) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
        if (coefficient.IsNaN())
        {
            result.Inlines.Add(new Run(": N/A*".NlsNeutral()));
            result.ToolTip = I18NStrings.KrippendorffCAlphaBinaryCalculation__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary_cannot_be_calculated_because_there_is_not.UiString();
        }
        else
        {
            result.Inlines.Add(new Run(string.Format(": {0:0.0##}".NlsNeutral(), coefficient)));
        }

        return result;
    }


    private class DocumentCalculation(
            DocumentWithContinuum document,
            Continuum continuum,
            Model.CoreModel.User[] users,
            Model.CoreModel.Tag[] codes,
            TagGroup[] groups)
            : ViewModel.Calculations.DocumentCalculation(document, continuum,
                users, codes, groups)
    {
        /// <summary>
        /// Stores the raw coefficient and its label on the document. A NaN result is stored
        /// unchanged, and GetText shows it as N/A.
        /// </summary>
        public override void Complete()
        {
            Document.Coefficient = Coefficient;
            Document.CoefficientText = GetText(Coefficient);
        }

        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculateKrippendorffMultiValueCAlphaBinary();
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
            SemanticDomain.CoefficientText = GetText(Coefficient);
        }

        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculateKrippendorffMultiValueCAlphaBinary();
        }
    }

    /// <summary>
    /// Written with an explicit constructor rather than a primary one; it only forwards the code,
    /// continuum and users to the base.
    /// </summary>
    private class CodeCalculation : ViewModel.Calculations.CodeCalculation
    {
        public CodeCalculation(Code code, Continuum continuum, Model.CoreModel.User[] users)
            : base(code, continuum, users)
        {
        }

        public override void Complete()
        {
            Code.Coefficient = Coefficient;
            Code.CoefficientText = GetText(Coefficient);
        }

        /// <summary>
        /// Uses the same multi-value binary formula as the document and domain levels; only the
        /// node that receives the result differs.
        /// </summary>
        public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
        {
            return intersectedContinuum.CalculateKrippendorffMultiValueCAlphaBinary();
        }
    }
}
