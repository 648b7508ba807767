using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using NLog;
using IMatrix = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.IMatrix;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations
{
	/// <summary>
	/// A Krippendorff's alpha calculation for one metric on the segmented continuum of its
	/// document. The metric gets the coefficient and the matrices of the alpha.
	/// </summary>
	internal class KrippendorffMetricCalculation : MetricCalculation
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private readonly Func<SegmentedContinuum, Alpha> CalculateAlpha;
		private readonly Func<Alpha, IMatrix[]> GetMatrices;

		public KrippendorffMetricCalculation(Coordinator coordinator, Metric metric, User[] users, UiString progressText,
			Func<SegmentedContinuum, Alpha> calculateAlpha, Func<Alpha, IMatrix[]> getMatrices, Action<MetricCalculation> setTexts)
			: base(metric, coordinator?.Continuum, users, progressText, setTexts)
		{
			Contract.RequiresNotNull(coordinator, nameof(coordinator));
			Contract.RequiresNotNull(calculateAlpha, nameof(calculateAlpha));

			CalculationCoordinator = coordinator;
			CalculateAlpha = calculateAlpha;
			GetMatrices = getMatrices;
		}

		/// <summary>
		/// The coordinator of the document's continuum, shared by its calculations.
		/// </summary>
		public Coordinator CalculationCoordinator { get; }

		/// <summary>
		/// The alpha of the last calculation; null when there was none.
		/// </summary>
		public Alpha Alpha { get; private set; }

		/// <summary>
		/// Segments with several codings of one coder make alpha undefined; the coefficient then
		/// stays NaN.
		/// </summary>
		public override void Calculate(CalculationParameters parameters)
		{
			try
			{
				Alpha = CalculateAlpha(CalculationCoordinator.GetSegmentedContinuum(Users, parameters?.WorkClient));
				Coefficient = Alpha?.Value ?? double.NaN;
			}
			catch (CalculationExtensions.KrippendorffMultipleCodesException e)
			{
				Log.Info(e, "Krippendorff's alpha of {0} is not defined.", (string)ProgressText);
				Alpha = null;
				Coefficient = double.NaN;
			}
		}

		public override void Complete()
		{
			Metric.Matrices = Alpha is null ? null : GetMatrices?.Invoke(Alpha);
			base.Complete();
		}

		/// <summary>
		/// Maps the codes of one continuum to their semantic domains and segments the continuum once
		/// for all calculations on it.
		/// </summary>
		internal sealed class Coordinator
		{
			private readonly Dictionary<Tag, object> CodeSemanticDomainMap;
			private SegmentedContinuum Segmented;
			private User[] SegmentedUsers;

			public Coordinator(Continuum continuum, Dictionary<Tag, object> codeSemanticDomainMap)
			{
				Contract.RequiresNotNull(continuum, nameof(continuum));

				Continuum = continuum;
				CodeSemanticDomainMap = codeSemanticDomainMap ?? new Dictionary<Tag, object>();
			}

			public Continuum Continuum { get; }

			/// <summary>
			/// The continuum's code of the semantic domain (its aggregated code); null when the
			/// continuum has none.
			/// </summary>
			public Code GetCodeForSemanticDomain(SemanticDomainDefinition semanticDomain)
			{
				return GetAggregatedCode(semanticDomain);
			}

			/// <summary>
			/// The semantic domain code that a continuum code belongs to: a code of a tag maps to the
			/// code of the tag's domain, a domain code to itself; other codes map to null.
			/// </summary>
			public Code GetSemanticDomainCode(Code code)
			{
				switch (code)
				{
					case AggregatedCode aggregated when aggregated.AggregationKey is SemanticDomainDefinition:
						return aggregated;
					case TagCode tagCode when CodeSemanticDomainMap.TryGetValue(tagCode.Tag, out var key):
						return GetAggregatedCode(key);
					default:
						return null;
				}
			}

			/// <summary>
			/// The continuum segmented for the coders; it is made once and made again only for other
			/// coders.
			/// </summary>
			public SegmentedContinuum GetSegmentedContinuum(User[] users, IWorkClient workClient)
			{
				if (Segmented is null || SegmentedUsers is null || !SegmentedUsers.SequenceEqual(users))
				{
					Segmented = Continuum.Segment(new SegmentParameters
					{
						ObserverPredicate = observer => observer is UserObserver userObserver && users.Contains(userObserver.User),
						WorkClient = workClient,
					});
					SegmentedUsers = users;
				}

				return Segmented;
			}

			private Code GetAggregatedCode(object key)
			{
				return key is null
					? null
					: Continuum.Codes.OfType<AggregatedCode>().FirstOrDefault(code => ReferenceEquals(code.AggregationKey, key));
			}
		}
	}

	/// <summary>
	/// A Krippendorff's alpha calculation whose categories are of type <typeparamref name="T"/>.
	/// </summary>
	internal sealed class KrippendorffMetricCalculation<T> : KrippendorffMetricCalculation
	{
		public KrippendorffMetricCalculation(Coordinator coordinator, Metric metric, User[] users, UiString progressText,
			Func<SegmentedContinuum, Alpha<T>> calculateAlpha, Func<Alpha<T>, IMatrix[]> getMatrices, Action<MetricCalculation> setTexts)
			: base(coordinator, metric, users, progressText,
				segmented => calculateAlpha(segmented),
				alpha => getMatrices?.Invoke(alpha as Alpha<T>),
				setTexts)
		{
		}
	}
}
