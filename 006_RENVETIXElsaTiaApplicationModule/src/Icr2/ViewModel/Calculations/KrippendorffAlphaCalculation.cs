/*
 * Builds Krippendorff alpha calculations for four kinds of reliability metric and writes their
 * results back as display texts. Each metric override looks up or creates the Coordinator for its
 * continuum, picks the alpha variant to run on the segmented continuum, and passes a function that
 * turns the resulting Alpha into perfect, observed and expected coincidence matrices. It also
 * passes a callback that copies the coefficient and its formatted texts onto the metric. The
 * tag-to-value map built in the constructor is handed to every coordinator this instance creates.
 * Perfect-agreement matrices are derived from the observed coincidences by placing each row's
 * total on the diagonal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using TempMatrix = RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals.Matrix;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;

internal sealed class KrippendorffAlphaCalculation : CalculationBase
{
	static readonly UiString PerfectAgreementCaption = UiStrings.KrippendorffAlphaCalculation__〳Percent〵_Perfect_Agreements.UiString();
	static readonly UiString PerfectAgreementDescription = UiStrings.KrippendorffAlphaCalculation__The_matrix_of_perfect_agreements_shows_how_coders_should.UiString();
	static readonly UiString ObservedCoincidencesCaption = UiStrings.KrippendorffAlphaCalculation__〳Percent〵_Observed_Agreements_Disagreements.UiString();
	static readonly UiString ObservedCoincidencesDescription = UiStrings.KrippendorffAlphaCalculation__The_matrix_of_observed_agreements_disagreements_shows_how_coders.UiString();
	static readonly UiString ExpectedDisagreementCaption = UiStrings.KrippendorffAlphaCalculation__〳Percent〵_Expected_Agreements_Disagreements.UiString();
	static readonly UiString ExpectedDisagreementDescription = UiStrings.KrippendorffAlphaCalculation__The_matrix_of_expected_agreements_disagreements_shows_the_hypothetical.UiString();
	/// <summary>
	/// Maps each tag to the first value of its aggregation entry; tags whose entry yields no first
	/// value (FirstOrDefault gives null) are dropped, so the map only holds tags with a non-null
	/// value.
	/// </summary>
	readonly Dictionary<Tag, object> CodeSemanticDomainMap;

	public KrippendorffAlphaCalculation(Main main)
	{
		Contract.RequiresNotNull(main, nameof(main));

		// Built once per instance and reused by every coordinator created in
		// ContinuumCoordinatorMap, so all metrics of this calculation see the same mapping.
		CodeSemanticDomainMap = main.GetContinuumAggregationHelper(false)
			.AggregationMap
			.Select(pair => new KeyValuePair<Tag, object>(pair.Key, pair.Value.FirstOrDefault()))
			.Where(pair => pair.Value != null)
			.ToDictionary(pair => pair.Key, pair => pair.Value);
	}

	public override CalculationMethod CalculationMethod => CalculationMethod.KrippendorffAlpha;

	/// <summary>
	/// One coordinator per continuum, created lazily by GetOrAddValue on first request, so every
	/// metric computed on the same continuum shares a single coordinator instance.
	/// </summary>
	readonly Dictionary<Continuum, KrippendorffMetricCalculation.Coordinator>
		ContinuumCoordinatorMap = [];

	protected override MetricCalculation GetDocumentRelevanceMetricCalculation(DocumentRelevanceMetric metric, Continuum continuum)
	{
		// The conflict flag is true only when duplicate codings are disallowed and at least one
		// coder has overlapping coding ranges; SetTexts then paints both coefficient texts dark
		// red.
		bool conflict = !metric.AllowDuplicateCodings && metric.CoderCodings.Any(c => c.OverlappingCodingRanges.Count > 0);

		// Relevance uses the binary alpha. The progress text falls back to the "All Documents"
		// string when the metric's document is not a Document or has no wrapped document name.
		return new KrippendorffMetricCalculation(ContinuumCoordinatorMap.GetOrAddValue(continuum, c => new(c, CodeSemanticDomainMap)),
			metric, Users,
			((metric.Document as Document)?.WrappedDocument?.Name ?? UiStrings.Global__All_Documents.UiString()).UiString(),
			segmentedContinuum => segmentedContinuum.CalculateKrippendorffAlphaBinary(),
			GetRelevanceMatrices,
			calculation => SetTexts(calculation, "Ø|Su".NlsNeutral().UiString(), conflict));
	}

	/// <summary>
	/// All matrix builders here return the same fixed order: perfect, observed, expected.
	/// </summary>
	static IMatrix[] GetRelevanceMatrices(Alpha alpha)
	{
		KrippendorffMatrix observed = KrippendorffMatrix.GetBinaryRelevanceMatrix(alpha.ObservedCoincidences,
			ObservedCoincidencesCaption, ObservedCoincidencesDescription);
		KrippendorffMatrix expected = KrippendorffMatrix.GetBinaryRelevanceMatrix(alpha.ExpectedCoincidences,
			ExpectedDisagreementCaption, ExpectedDisagreementDescription);
		KrippendorffMatrix perfect = KrippendorffMatrix.GetBinaryRelevanceMatrix(GetPerfectAgreementMatrix(alpha.ObservedCoincidences),
			PerfectAgreementCaption, PerfectAgreementDescription);
		return [perfect, observed, expected];
	}

	protected override MetricCalculation GetDocumentAllDomainsMetricCalculation(DocumentAllDomainsMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains)
	{
		bool conflict = !metric.AllowDuplicateCodings && metric.CoderCodings.Any(c => c.OverlappingCodingRanges.Count > 0);

		// Fetched into a local because the alpha lambda below also needs it to map codes to their
		// semantic domain codes.
		KrippendorffMetricCalculation.Coordinator coordinator = ContinuumCoordinatorMap
			.GetOrAddValue(continuum, c => new KrippendorffMetricCalculation.Coordinator(c, CodeSemanticDomainMap));

		return new KrippendorffMetricCalculation<Code>(coordinator,
			metric, Users,
			((metric.Document as Document)?.WrappedDocument?.Name ?? UiStrings.Global__All_Documents.UiString()).UiString(),
			segmentedContinuum => segmentedContinuum.CalculateKrippendorffAlphaSu(coordinator.GetSemanticDomainCode),
			GetAllDomainsMatrices,
			calculation => SetTexts(calculation, "Su".NlsNeutral().UiString(), conflict));
	}

	static IMatrix[] GetAllDomainsMatrices(Alpha<Code> alpha)
	{
		// Category headers come from the codes in the alpha result: an AggregatedCode whose
		// aggregation key is a SemanticDomainDefinition is labelled by that domain's name. The
		// same headers are passed to all three matrices so their rows and columns line up.
		IEnumerable<KrippendorffMatrix.Header> categories = KrippendorffMatrix.GetCategories(alpha,
			code => (code as AggregatedCode)?.AggregationKey as SemanticDomainDefinition,
			sd => sd.SemanticDomainName);
		KrippendorffMatrix observed = KrippendorffMatrix.GetMatrix(alpha.ObservedCoincidences,
			ObservedCoincidencesCaption, ObservedCoincidencesDescription, categories);
		KrippendorffMatrix expected = KrippendorffMatrix.GetMatrix(alpha.ExpectedCoincidences,
			ExpectedDisagreementCaption, ExpectedDisagreementDescription, categories);
		KrippendorffMatrix perfect = KrippendorffMatrix.GetMatrix(GetPerfectAgreementMatrix(alpha.ObservedCoincidences),
			PerfectAgreementCaption, PerfectAgreementDescription, categories);
		return [perfect, observed, expected];
	}

	protected override MetricCalculation GetSemanticDomainIdentificationMetricCalculation(SemanticDomainIdentificationMetric metric,
																						  Continuum continuum,
																						  SemanticDomainDefinition[] semanticDomains)
	{
		bool conflict = !metric.AllowDuplicateCodings && metric.CoderCodings.Any(c => c.OverlappingCodingRanges.Count > 0);

		KrippendorffMetricCalculation.Coordinator coordinator = ContinuumCoordinatorMap
			.GetOrAddValue(continuum, c => new KrippendorffMetricCalculation.Coordinator(c, CodeSemanticDomainMap));

		// Resolved once, before the calculation is built, so the Ssu lambda compares every coding
		// against this one domain code instead of looking it up on each run.
		Code sematicDomainCode = coordinator.GetCodeForSemanticDomain(metric.SemanticDomain.Definition);

		return new KrippendorffMetricCalculation<Code>(coordinator,
			metric, Users, GetSemanticDomainProgressText(metric),
			segmentedContinuum => segmentedContinuum.CalculateKrippendorffAlphaSsu(coordinator.GetSemanticDomainCode, sematicDomainCode),
			alpha => GetIdentificationMatrices(alpha, metric.SemanticDomain.Definition),
			calculation => SetTexts(calculation, "(s)u".NlsNeutral().UiString(), conflict));
	}

	static IMatrix[] GetIdentificationMatrices(Alpha<Code> alpha, SemanticDomainDefinition semanticDomain)
	{
		KrippendorffMatrix observed = KrippendorffMatrix.GetBinaryIdentificationMatrix(alpha.ObservedCoincidences,
			ObservedCoincidencesCaption, ObservedCoincidencesDescription, semanticDomain);
		KrippendorffMatrix expected = KrippendorffMatrix.GetBinaryIdentificationMatrix(alpha.ExpectedCoincidences,
			ExpectedDisagreementCaption, ExpectedDisagreementDescription, semanticDomain);
		KrippendorffMatrix perfect = KrippendorffMatrix.GetBinaryIdentificationMatrix(GetPerfectAgreementMatrix(alpha.ObservedCoincidences),
			PerfectAgreementCaption, PerfectAgreementDescription, semanticDomain);
		return [perfect, observed, expected];
	}

	static UiString GetSemanticDomainProgressText(SemanticDomainMetric metric)
	{
		// Same fallback as the progress texts built inline in the other overrides; the domain name
		// is then appended after a colon, for example a document "Interview" and a domain
		// "Emotion" give "Interview: Emotion".
		string documentName = (metric.Document as Document)?.WrappedDocument?.Name ?? UiStrings.Global__All_Documents;
		return String.Format("{0}: {1}".NlsNeutral(), documentName, metric.SemanticDomain.Definition.SemanticDomainName).UiString();
	}

	protected override MetricCalculation GetSemanticDomainCodingMetricCalculation(SemanticDomainCodingMetric metric,
																				  Continuum continuum, Tag[] codes)
	{
		bool conflict = !metric.AllowDuplicateCodings && metric.CoderCodings.Any(c => c.OverlappingCodingRanges.Count > 0);

		KrippendorffMetricCalculation.Coordinator coordinator = ContinuumCoordinatorMap
			.GetOrAddValue(continuum, c => new KrippendorffMetricCalculation.Coordinator(c, CodeSemanticDomainMap));

		_ = coordinator.GetCodeForSemanticDomain(metric.SemanticDomain.Definition);

		return new KrippendorffMetricCalculation<Code>(coordinator,
			metric, Users, GetSemanticDomainProgressText(metric),
			segmentedContinuum => null,
			alpha => GetCodingMatrices(alpha, metric.SemanticDomain.Definition),
			calculation => SetTexts(calculation, "csu".NlsNeutral().UiString(), conflict));
	}

	static IMatrix[] GetCodingMatrices(Alpha<Code> alpha, SemanticDomainDefinition semanticDomain)
	{
		return null;
	}

	/// <summary>
	/// Runs as the completion callback: copies the coefficient onto the metric, then builds the
	/// long and short inline texts with the variant prefix as a subscript. The diagnostic text uses
	/// at most three decimals, so prefix "Su" with coefficient 0.81234 yields "Su-Alpha: 0.812",
	/// and 0.5 yields "Su-Alpha: 0.5".
	/// </summary>
	static void SetTexts(MetricCalculation calculation, UiString prefix, bool conflict)
	{
		Metric metric = calculation.Metric;
		metric.Coefficient = calculation.Coefficient;
		metric.CoefficientText = GetText(calculation.Coefficient, prefix);
		// Colouring is applied after the text is assigned, so it changes the span's foreground as
		// stored on the metric.
		if (conflict && metric.CoefficientText != null) metric.CoefficientText.Foreground = Brushes.DarkRed;
		metric.CoefficientShortText = GetShortText(calculation.Coefficient, prefix);
		if (conflict && metric.CoefficientShortText != null) metric.CoefficientShortText.Foreground = Brushes.DarkRed;
		metric.DiagnosticText = String.Format("{0}-Alpha: {1:0.0##}".NlsNeutral(),
			prefix.Value, calculation.Coefficient);
	}

	/// <summary>
	/// Produces a bold span reading "Krippendorff", an optional subscript prefix, an enlarged α, an
	/// optional subscript suffix, then the value. A NaN coefficient is shown as ": N/A*" and the
	/// span gets the optional tooltip; any other value uses the same 0.0## format as the diagnostic
	/// text.
	/// </summary>
	static Inline GetText(double coefficient, string prefix = null,
						  string suffix = null, string coefficientUnavailableToolTip = null)
	{
		Span span = new() { FontWeight = FontWeights.Bold };
		span.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
		if (prefix != null) span.Inlines.Add(new Run(prefix) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
		span.Inlines.Add(new Run("α".NlsNeutral()) { FontSize = 14 });
		if (suffix != null) span.Inlines.Add(new Run(suffix) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
		if (Double.IsNaN(coefficient))
		{
			span.Inlines.Add(new Run(": N/A*".NlsNeutral()));
			span.ToolTip = coefficientUnavailableToolTip;
		}
		else
		{
			span.Inlines.Add(new Run(String.Format(": {0:0.0##}".NlsNeutral(), coefficient)));
		}
		return span;
	}

	/// <summary>
	/// Same layout as GetText without the bold weight and the leading "Krippendorff" word, for
	/// places with little room.
	/// </summary>
	static Inline GetShortText(double coefficient, string prefix = null,
							   string suffix = null, string coefficientUnavailableToolTip = null)
	{
		Span span = new();
		if (prefix != null) span.Inlines.Add(new Run(prefix) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
		span.Inlines.Add(new Run("α".NlsNeutral()) { FontSize = 14 });
		if (suffix != null) span.Inlines.Add(new Run(suffix) { BaselineAlignment = BaselineAlignment.Subscript, FontSize = 10 });
		if (Double.IsNaN(coefficient))
		{
			span.Inlines.Add(new Run(": N/A*".NlsNeutral()));
			span.ToolTip = coefficientUnavailableToolTip;
		}
		else
		{
			span.Inlines.Add(new Run(String.Format(": {0:0.0##}".NlsNeutral(), coefficient)));
		}
		return span;
	}

	/// <summary>
	/// The perfect-agreement matrix keeps each category's total but moves it onto the diagonal, as
	/// if every pairing agreed. Example: observed rows [6, 2] and [2, 10] have row sums 8 and 12,
	/// so the result sets cell (0,0) to 8 and cell (1,1) to 12; only diagonal cells are set.
	/// </summary>
	static BusinessFramework.Analysis.Krippendorff.IMatrix GetPerfectAgreementMatrix(BusinessFramework.Analysis.Krippendorff.IMatrix observedCoincidences)
	{
		TempMatrix matrix = new(observedCoincidences.Dimension);

		for (int i = 0; i < observedCoincidences.Dimension; i++)
			matrix.Set(i, i, observedCoincidences.GetRowSum(i));

		// Totals are computed only after every diagonal cell is set, so they reflect the final
		// values.
		matrix.CalculateTotals();
		
		return matrix;
	}
}
