/*
 * Computes agreement with the Holsti index. Each of the four factory overrides builds the matching
 * metric calculation and hands it the coders' users, the Holsti agreement function and a text
 * formatter. The formatter writes the metric's coefficient texts after the calculation has set the
 * coefficient.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	internal sealed class HolstiCalculation : CalculationBase
	{
		public override CalculationMethod CalculationMethod => CalculationMethod.Holsti;

		protected override MetricCalculation GetDocumentRelevanceMetricCalculation(DocumentRelevanceMetric metric, Continuum continuum)
		{
			return new DocumentRelevanceMetricCalculation(
				metric,
				continuum,
				Users,
				CalculateAgreement,
				SetTexts);
		}

		protected override MetricCalculation GetDocumentAllDomainsMetricCalculation(DocumentAllDomainsMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains)
		{
			return new DocumentAllDomainsMetricCalculation(metric,
				continuum,
				Users,
				semanticDomains,
				CalculateAgreement,
				SetTexts);
		}

		protected override MetricCalculation GetSemanticDomainIdentificationMetricCalculation(SemanticDomainIdentificationMetric metric,
			Continuum continuum,
			SemanticDomainDefinition[] semanticDomains)
		{
			return new SemanticDomainIdentificationMetricCalculation(metric,
				continuum,
				Users,
				CalculateAgreement,
				SetTexts);
		}

		protected override MetricCalculation GetSemanticDomainCodingMetricCalculation(SemanticDomainCodingMetric metric, Continuum continuum, Model.CoreModel.Tag[] codes)
		{
			return new SemanticDomainCodingMetricCalculation(metric,
				continuum,
				Users,
				codes,
				CalculateAgreement,
				SetTexts);
		}

		/// <summary>
		/// This overload is separate from the base CalculateAgreement; it is handed to each
		/// calculation as its agreement function and leaves the computation to
		/// IntersectedContinuum.CalculateHolsti.
		/// </summary>
		private double CalculateAgreement(IntersectedContinuum intersectedContinuum)
		{
			return intersectedContinuum.CalculateHolsti();
		}

		private void SetTexts(MetricCalculation calculation)
		{
			// Writes three texts from the same coefficient: a bold localized long label, a
			// localized short label and a culture-neutral diagnostic string. P1 formats a
			// percentage with one decimal, so 0.853 becomes about 85.3 %.
			Metric metric = calculation.Metric;
			metric.CoefficientText = new System.Windows.Documents.Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Index_Colon__0_Colon_P1_, metric.Coefficient)) { FontWeight = System.Windows.FontWeights.Bold };
			metric.CoefficientShortText = new System.Windows.Documents.Run(string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_, metric.Coefficient));
			metric.DiagnosticText = string.Format("Holsti Index: {0:P1}".NlsNeutral(), metric.Coefficient);
		}
	}
}
