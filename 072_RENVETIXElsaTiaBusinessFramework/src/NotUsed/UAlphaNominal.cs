using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed
{
	/// <summary>
	/// Krippendorff's unitizing alphas for single-valued segments: the binary |uα (coded against
	/// uncoded matter) and cuα (the coding of the matter that the paired observers both coded).
	/// Both are computed as <see cref="Krippendorff.Alpha"/> describes.
	/// </summary>
	public abstract class UAlphaNominal
	{
		/// <summary>
		/// Creates an instance. The segments are read at once, so a segment with several categories
		/// throws here.
		/// </summary>
		/// <param name="data">The data; each segment ends before its <c>End</c>, the first starts at 0.</param>
		/// <param name="forDiagnostics">If <c>true</c>, the matrices can be printed.</param>
		public static UAlphaNominal<TCategory> FromData<TCategory>(ISegmentedSingleValueData<TCategory> data, bool forDiagnostics = false)
		{
			Contract.RequiresNotNull(data, nameof(data));
			Contract.RequiresNotNull(data.Observers, nameof(data.Observers));
			if (data.Observers.Count < 2)
				throw new ArgumentException(NlsNeutral("Must have at least two observers in the data set"));

			return new UAlphaNominal<TCategory>(data, forDiagnostics);
		}

		/// <summary>The formatted print of the observed coincidences of the coded matter.</summary>
		public abstract string PrintStringObservedSubCoincidences { get; }

		/// <summary>The formatted print of the expected coincidences of the coded matter.</summary>
		public abstract string PrintStringExpectedSubCoincidences { get; }

		/// <summary>The cuα calculation as a formatted string.</summary>
		public abstract string PrintStringCUAlphaCalculations { get; }

		/// <summary>Calculates cuα.</summary>
		public abstract double CalculateCUAlpha();

		/// <summary>Calculates the binary |uα.</summary>
		public abstract double CalculateBarUAlphaBinary();
	}

	/// <inheritdoc/>
	public sealed class UAlphaNominal<TCategory> : UAlphaNominal
	{
		private readonly bool ForDiagnostics;
		private readonly Lazy<Krippendorff.Alpha<TCategory>> CuAlpha;
		private readonly Lazy<Krippendorff.Alpha> BarUAlpha;

		internal UAlphaNominal(ISegmentedSingleValueData<TCategory> data, bool forDiagnostics)
		{
			ForDiagnostics = forDiagnostics;
			var alphaData = new AlphaDataAdapter(data);
			CuAlpha = new Lazy<Krippendorff.Alpha<TCategory>>(() => Krippendorff.Alpha.CalculateCu(alphaData, null));
			BarUAlpha = new Lazy<Krippendorff.Alpha>(() => Krippendorff.Alpha.CalculateBinary(alphaData));
		}

		/// <inheritdoc/>
		public override string PrintStringObservedSubCoincidences => Print(CuAlpha.Value.ObservedCoincidences);

		/// <inheritdoc/>
		public override string PrintStringExpectedSubCoincidences => Print(CuAlpha.Value.ExpectedCoincidences);

		/// <inheritdoc/>
		public override string PrintStringCUAlphaCalculations => CuAlpha.Value.ToString();

		/// <inheritdoc/>
		public override double CalculateCUAlpha() => CuAlpha.Value;

		/// <inheritdoc/>
		public override double CalculateBarUAlphaBinary() => BarUAlpha.Value;

		private string Print(Krippendorff.IMatrix matrix)
		{
			if (!ForDiagnostics)
				return string.Empty;
			var sets = CuAlpha.Value.CategorySets;
			Func<int, string> heading = c => sets[c].IsEmptySet ? string.Format(NlsNeutral("Ø ({0})"), c) : string.Format(NlsNeutral("{0} ({1})"), string.Join(NlsNeutral(", "), sets[c].Categories.Select(category => category?.ToString())), c);
			return MatrixPrinter.Print((IPrintableMatrixWithTotal)matrix, heading, heading, "{0:#,##0.###}");
		}

		/// <summary>
		/// Hands the single-valued segments on as the data of Krippendorff's alpha.
		/// </summary>
		private sealed class AlphaDataAdapter : Krippendorff.IData<TCategory>
		{
			private readonly Dictionary<Krippendorff.IObserver, Krippendorff.ISegment<TCategory>[]> Segments = new Dictionary<Krippendorff.IObserver, Krippendorff.ISegment<TCategory>[]>();

			public IReadOnlyList<Krippendorff.IObserver> Observers { get; }

			public IEqualityComparer<TCategory> Comparer { get; }

			public AlphaDataAdapter(ISegmentedSingleValueData<TCategory> data)
			{
				Comparer = data.Comparer;
				Observers = data.Observers.Select(observer =>
				{
					var wrapper = new ObserverWrapper();
					Segments.Add(wrapper, (data.GetSegments(observer) ?? Array.Empty<ISingleValueSegment<TCategory>>()).Select(segment => new SegmentWrapper(segment)).ToArray());
					return wrapper;
				}).ToArray();
			}

			public IEnumerable<Krippendorff.ISegment<TCategory>> GetSegments(Krippendorff.IObserver observer) => Segments[observer];

			public TCategory GetSemanticDomain(TCategory code) => code;

			private sealed class ObserverWrapper : Krippendorff.IObserver
			{
			}

			private sealed class SegmentWrapper : Krippendorff.ISegment<TCategory>
			{
				public int End { get; }

				public IEnumerable<TCategory> Categories { get; }

				public bool IsCategorized { get; }

				public SegmentWrapper(ISingleValueSegment<TCategory> segment)
				{
					End = segment.End;
					IsCategorized = segment.IsCategorized;
					Categories = segment.IsCategorized ? new[] { segment.Category } : Array.Empty<TCategory>();
				}
			}
		}
	}
}
