/*
 * Supplies simple percent agreement as the coefficient for the four metric kinds that
 * CalculationBase asks for. Each factory override hands its metric calculation the users, the
 * CalculateAgreement delegate and the SetTexts callback. That calculation computes the coefficient
 * from an intersected continuum and then calls SetTexts to format it. Only the formula and the
 * wording here differ from other calculation methods.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;

internal sealed class PercentAgreementCalculation : CalculationBase
{
  public override CalculationMethod CalculationMethod => CalculationMethod.PercentAgreement;

  protected override MetricCalculation GetDocumentRelevanceMetricCalculation(DocumentRelevanceMetric metric, Continuum continuum) => new DocumentRelevanceMetricCalculation(metric, continuum, this.Users, this.CalculateAgreement, this.SetTexts);
  protected override MetricCalculation GetDocumentAllDomainsMetricCalculation(DocumentAllDomainsMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains) => new DocumentAllDomainsMetricCalculation(metric, continuum, this.Users, semanticDomains, this.CalculateAgreement, this.SetTexts);
  protected override MetricCalculation GetSemanticDomainIdentificationMetricCalculation(SemanticDomainIdentificationMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains) => new SemanticDomainIdentificationMetricCalculation(metric, continuum, this.Users, this.CalculateAgreement, this.SetTexts);
  protected override MetricCalculation GetSemanticDomainCodingMetricCalculation(SemanticDomainCodingMetric metric, Continuum continuum, Tag[] codes) => new SemanticDomainCodingMetricCalculation(metric, continuum, this.Users, codes, this.CalculateAgreement, this.SetTexts);

  /// <summary>
  /// The whole coefficient comes from the intersected continuum; this class adds no weighting or
  /// chance correction.
  /// </summary>
  double CalculateAgreement(IntersectedContinuum intersectedContinuum) => intersectedContinuum.CalculatePercentAgreement();

  /// <summary>
  /// Writes three renderings of the same coefficient with the P1 format, which shows one decimal as
  /// a percentage; for example, 0.8765 shows as about 87.7 %. The long text is bold, the short text
  /// is plain, and the diagnostic string is language-neutral.
  /// </summary>
  void SetTexts(MetricCalculation calculation)
  {
    var metric = calculation.Metric;

    metric.CoefficientText = new System.Windows.Documents.Run(string.Format(UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, metric.Coefficient)) { FontWeight = System.Windows.FontWeights.Bold };
    metric.CoefficientShortText = new System.Windows.Documents.Run(string.Format(UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵, metric.Coefficient));
    metric.DiagnosticText = string.Format("Agreement: {0:P1}".NlsNeutral(), metric.Coefficient);
  }
}
