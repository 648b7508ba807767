using System;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations
{
	/// <summary>
	/// One agreement calculation for one metric: Prepare is checked first, Calculate computes the
	/// coefficient, and Complete hands the result to the metric's texts. The coefficient stays NaN
	/// while nothing was calculated.
	/// </summary>
	internal abstract class MetricCalculation
	{
		private readonly Action<MetricCalculation> SetTexts;

		protected MetricCalculation(Metric metric, Continuum continuum, User[] users, UiString progressText, Action<MetricCalculation> setTexts)
		{
			Contract.RequiresNotNull(metric, nameof(metric));
			Contract.RequiresNotNull(continuum, nameof(continuum));

			Metric = metric;
			Continuum = continuum;
			Users = users ?? Array.Empty<User>();
			ProgressText = progressText;
			SetTexts = setTexts;
		}

		public Metric Metric { get; }

		public Continuum Continuum { get; }

		public User[] Users { get; }

		public UiString ProgressText { get; }

		public double Coefficient { get; protected set; } = double.NaN;

		/// <summary>
		/// At least two coders are needed to compare anything; with fewer the metric shows a hint
		/// and false tells the caller to skip the calculation.
		/// </summary>
		public virtual bool Prepare()
		{
			if (Users.Length < 2)
			{
				Metric.Coefficient = double.NaN;
				Metric.CoefficientText = new Run(UiStrings.Global__Add_at_least_two_coders_to_enable_Intercoder_Mode.UiString());
				return false;
			}

			return true;
		}

		public abstract void Calculate(CalculationParameters parameters);

		/// <summary>
		/// Writes the coefficient to the metric and lets the method set its texts.
		/// </summary>
		public virtual void Complete()
		{
			Metric.Coefficient = Coefficient;
			SetTexts?.Invoke(this);
		}

		/// <summary>
		/// Whether the observer stands for one of the coders.
		/// </summary>
		protected bool IsCoder(Observer observer)
		{
			return observer is UserObserver userObserver && Users.Contains(userObserver.User);
		}

		public override string ToString()
		{
			return string.Format("{0}: {1} = {2}".NlsNeutral(), GetType().Name, (string)ProgressText, Coefficient);
		}
	}

	/// <summary>
	/// A calculation on the intersections of the coders' codings of the codes that the metric
	/// compares (Holsti, percent agreement).
	/// </summary>
	internal abstract class IntersectionMetricCalculation : MetricCalculation
	{
		private readonly Func<IntersectedContinuum, double> CalculateAgreement;

		protected IntersectionMetricCalculation(Metric metric, Continuum continuum, User[] users, UiString progressText,
			Func<IntersectedContinuum, double> calculateAgreement, Action<MetricCalculation> setTexts)
			: base(metric, continuum, users, progressText, setTexts)
		{
			Contract.RequiresNotNull(calculateAgreement, nameof(calculateAgreement));
			CalculateAgreement = calculateAgreement;
		}

		/// <summary>
		/// Whether the continuum code takes part in the comparison.
		/// </summary>
		protected abstract bool IsCompared(Code code);

		/// <summary>
		/// When every intersection is irrelevant no coder coded anything here, which counts as
		/// perfect agreement.
		/// </summary>
		public override void Calculate(CalculationParameters parameters)
		{
			var intersected = Continuum.Intersect(new IntersectParameters
			{
				CodePredicate = IsCompared,
				ObserverPredicate = IsCoder,
				AdditionalObservers = current => Users
					.Except(current.OfType<UserObserver>().Select(observer => observer.User))
					.Select(user => new UserObserver(user)),
				WorkClient = parameters?.WorkClient,
			});

			Coefficient = intersected.Intersections.Any(intersection => !intersection.IsIrrelevant)
				? CalculateAgreement(intersected)
				: 1d;
		}

		protected static object GetAggregationKey(Code code) => (code as AggregatedCode)?.AggregationKey;
	}

	/// <summary>
	/// Whether the coders agree on what is coded at all (the coded matter of a document).
	/// </summary>
	internal sealed class DocumentRelevanceMetricCalculation : IntersectionMetricCalculation
	{
		public DocumentRelevanceMetricCalculation(DocumentRelevanceMetric metric, Continuum continuum, User[] users,
			Func<IntersectedContinuum, double> calculateAgreement, Action<MetricCalculation> setTexts)
			: base(metric, continuum, users, GetDocumentName(metric), calculateAgreement, setTexts)
		{
		}

		protected override bool IsCompared(Code code) => GetAggregationKey(code) == DocumentRelevanceMetric.AggregateKey;

		internal static UiString GetDocumentName(Metric metric)
		{
			return ((metric.Document as Document)?.WrappedDocument?.Name ?? UiStrings.Global__All_Documents.UiString()).UiString();
		}
	}

	/// <summary>
	/// Whether the coders agree on which semantic domains they used in a document.
	/// </summary>
	internal sealed class DocumentAllDomainsMetricCalculation : IntersectionMetricCalculation
	{
		private readonly SemanticDomainDefinition[] SemanticDomains;

		public DocumentAllDomainsMetricCalculation(DocumentAllDomainsMetric metric, Continuum continuum, User[] users,
			SemanticDomainDefinition[] semanticDomains, Func<IntersectedContinuum, double> calculateAgreement, Action<MetricCalculation> setTexts)
			: base(metric, continuum, users, DocumentRelevanceMetricCalculation.GetDocumentName(metric), calculateAgreement, setTexts)
		{
			SemanticDomains = semanticDomains ?? Array.Empty<SemanticDomainDefinition>();
		}

		protected override bool IsCompared(Code code) => GetAggregationKey(code) is SemanticDomainDefinition domain && SemanticDomains.Contains(domain);
	}

	/// <summary>
	/// Whether the coders agree on identifying one semantic domain against the other domains.
	/// </summary>
	internal sealed class SemanticDomainIdentificationMetricCalculation : IntersectionMetricCalculation
	{
		public SemanticDomainIdentificationMetricCalculation(SemanticDomainIdentificationMetric metric, Continuum continuum, User[] users,
			Func<IntersectedContinuum, double> calculateAgreement, Action<MetricCalculation> setTexts)
			: base(metric, continuum, users, GetSemanticDomainName(metric), calculateAgreement, setTexts)
		{
		}

		protected override bool IsCompared(Code code) => GetAggregationKey(code) is SemanticDomainDefinition;

		internal static UiString GetSemanticDomainName(SemanticDomainMetric metric)
		{
			string documentName = DocumentRelevanceMetricCalculation.GetDocumentName(metric);
			return string.Format("{0}: {1}".NlsNeutral(), documentName, metric.SemanticDomain.Definition.SemanticDomainName).UiString();
		}
	}

	/// <summary>
	/// Whether the coders agree on the codes of one semantic domain.
	/// </summary>
	internal sealed class SemanticDomainCodingMetricCalculation : IntersectionMetricCalculation
	{
		private readonly Tag[] Codes;

		public SemanticDomainCodingMetricCalculation(SemanticDomainCodingMetric metric, Continuum continuum, User[] users, Tag[] codes,
			Func<IntersectedContinuum, double> calculateAgreement, Action<MetricCalculation> setTexts)
			: base(metric, continuum, users, SemanticDomainIdentificationMetricCalculation.GetSemanticDomainName(metric), calculateAgreement, setTexts)
		{
			Codes = codes ?? Array.Empty<Tag>();
		}

		protected override bool IsCompared(Code code) => code is TagCode tagCode && Codes.Contains(tagCode.Tag);
	}
}
