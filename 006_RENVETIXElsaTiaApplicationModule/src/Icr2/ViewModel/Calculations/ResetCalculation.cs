namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	/// <summary>
	/// Clears the results of every visited metric. The shared Current instance holds no state, so
	/// it can be reused.
	/// </summary>
	internal sealed class ResetCalculation : VisitorBase
	{
		public static readonly ResetCalculation Current = new ResetCalculation();

		public override void Visit(DocumentRelevanceMetric metric)
		{
			ResetMetric(metric);
		}

		public override void Visit(DocumentAllDomainsMetric metric)
		{
			ResetMetric(metric);
		}

		public override void Visit(SemanticDomainIdentificationMetric metric)
		{
			ResetMetric(metric);
		}

		public override void Visit(SemanticDomainCodingMetric metric)
		{
			ResetMetric(metric);
		}

		/// <summary>
		/// NaN with no texts and no matrices is the "not calculated" state.
		/// </summary>
		public static void ResetMetric(Metric metric)
		{
			metric.Coefficient = double.NaN;
			metric.CoefficientText = null;
			metric.CoefficientShortText = null;
			metric.DiagnosticText = null;
			metric.Matrices = null;
		}
	}
}
