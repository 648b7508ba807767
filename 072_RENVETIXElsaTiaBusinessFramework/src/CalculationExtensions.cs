using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// Implements various statistical calculations.
	/// </summary>
	public static partial class CalculationExtensions
	{
		/// <summary>
		/// Calculate the percent agreement between the observers of the
		/// <see cref="IntersectedContinuum"/>.
		/// </summary>
		public static double CalculatePercentAgreement(this IntersectedContinuum self)
		{
			return Holsti.PercentAgreement.Compute(new HolstiData(self));
		}
		/// <summary>
		/// Calculate the Holsti index between the observers of the
		/// <see cref="IntersectedContinuum"/>.
		/// </summary>
		public static double CalculateHolsti(this IntersectedContinuum self)
		{
			return Holsti.HolstiIndex.Compute(new HolstiData(self));
		}

		/// <summary>
		/// Calculate Krippendorff's Alpha for a binary coding. Segments may
		/// not have multiple or an intermediate number of codings.
		/// </summary>
		public static Krippendorff.Alpha CalculateKrippendorffAlphaBinary(this SegmentedContinuum self)
		{
			// The identity mapping keeps every code as its own category.
			return Krippendorff.Alpha.CalculateBinary(new KrippendorffSegmentedData(self, code => code));
		}

		/// <summary>
		/// Calculate Krippendorff's Alpha for Su.
		/// </summary>
		/// <param name="self">The <see cref="SegmentedContinuum"/> to analyze.</param>
		/// <param name="codeToSemanticDomain">A function that is used to map codes to the semantic domain.
		/// Each code is consigned zero or more semantic domains, where Su is the grand
		/// total of nominal desegragations of the semantic domains. See Notes 3 and 4.</param>
		/// <returns>The Krippendorff's Alpha raw result. After checking <see cref="R:Krippendorff.Alpha.AreUndefined"/>
		/// the result can be converted implicitly to a <see langword="double"/>.</returns>
		/// <exception cref="KrippendorffMultipleCodesException">If the data contains segments
		/// that have multiple cohincident codings.</exception>
		public static Krippendorff.Alpha<Code> CalculateKrippendorffAlphaSu(this SegmentedContinuum self, Func<Code, Code> codeToSemanticDomain)
		{
			return Krippendorff.Alpha.CalculateSu(new KrippendorffSegmentedData(self, codeToSemanticDomain));
		}
		/// <summary>
		/// Calculate Krippendorff's Alpha for Ssu.
		/// </summary>
		/// <param name="self">The <see cref="SegmentedContinuum"/> to analyze.</param>
		/// <param name="codeToSemanticDomain">A function that is used to map codes to the semantic domain.
		/// Each code is consigned zero or more semantic domains, where Ssu is the grand
		/// total of all semantic desegragations that contain <paramref name="semanticDomainCode"/>.</param>
		/// <param name="semanticDomainCode">The single code that is compared for Ssu.</param>/
		/// <returns>The Krippendorff's Alpha raw result. After checking <see cref="R:Krippendorff.Alpha.AreUndefined"/>
		/// the result can be converted implicitly to a <see langword="double"/>.</returns>
		/// <exception cref="KrippendorffMultipleCodesException">If the data contains segments
		/// that have multiple cohincident codings.</exception>
		public static Krippendorff.Alpha<Code> CalculateKrippendorffAlphaSsu(this SegmentedContinuum self, Func<Code, Code> codeToSemanticDomain, Code semanticDomainCode)
		{
			return Krippendorff.Alpha.CalculateSsu(new KrippendorffSegmentedData(self, codeToSemanticDomain), semanticDomainCode);
		}
		/// <summary>
		/// Calculate Krippendorff's Alpha for current (Csu = Ssu - Su).
		/// </summary>
		/// <param name="self">The <see cref="SegmentedContinuum"/> to analyze.</param>
		/// <param name="codeToSemanticDomain">A function that is used to map codes to the semantic domain.
		/// Each code is consigned zero or more semantic domains, where Csu computes the average probability
		/// of a semantic domain in the corpus being the semantic domain.</param>
		/// <param name="semanticDomainCode">The single code that is compared for Csu.</param>
		/// <returns>The Krippendorff's Alpha raw result. After checking <see cref="R:Krippendorff.Alpha.AreUndefined"/>
		/// the result can be converted implicitly to a <see langword="double"/>.</returns>
		/// <exception cref="KrippendorffMultipleCodesException">If the data contains segments
		/// that have multiple cohincident codings.</exception>
		public static Krippendorff.Alpha<Code> CalculateKrippendorffAlphaCsu(this SegmentedContinuum self, Func<Code, Code> codeToSemanticDomain, Code semanticDomainCode)
		{
			return Krippendorff.Alpha.CalculateCsu(new KrippendorffSegmentedData(self, codeToSemanticDomain), semanticDomainCode);
		}

		private class ObserverWrapper : Holsti.IObserver, Krippendorff.IObserver, NotUsed.IObserver
		{
			public readonly int Index;
			public readonly Observer Observer;

			public ObserverWrapper(Observer observer, int index)
			{
				Contract.RequiresNotNull(observer, "observer");
				Observer = observer;
				Index = index;
			}
		}

		private class HolstiData : Holsti.IMultipleObserverPartialAgreementWeightedData
		{
			private readonly IntersectedContinuum IntersectedContinuum;
			private readonly Intersection[] Intersections;

			public HolstiData(IntersectedContinuum intersectedContinuum)
			{
				Contract.RequiresNotNull(intersectedContinuum, "intersectedContinuum");
				IntersectedContinuum = intersectedContinuum;
				// The wrapper index is the observer's position, which must line up with
				// IntersectedContinuum.ObserverCodes.
				Observers = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(intersectedContinuum.Observers, (observer, index) => new ObserverWrapper(observer, index)));
				// Irrelevant intersections are dropped here, so unit indexes passed to
				// GetAgreement refer to this filtered array.
				Intersections = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(intersectedContinuum.Intersections, intersection => !intersection.IsIrrelevant));
			}

			#region IMultipleObserverPartialAgreementWeightedData

			public System.Collections.Generic.IReadOnlyList<Holsti.IObserver> Observers { get; }
			public int UnitCount => Intersections.Length;

			/// <summary>
			/// Returns the agreement in [0, 1] for one unit; weight is the unit length so longer
			/// intersections count more.
			/// </summary>
			public double GetAgreement(int unitIndex, Holsti.IObserver observerA, Holsti.IObserver observerB, out bool isCodedByObserverA, out bool isCodedByObserverB, out double weight)
			{
				int observerIndexA = ((ObserverWrapper)observerA).Index,
					observerIndexB = ((ObserverWrapper)observerB).Index;
				var codesA = IntersectedContinuum.ObserverCodes[observerIndexA];
				var codesB = IntersectedContinuum.ObserverCodes[observerIndexB];
				var cur = Intersections[unitIndex];
				weight = cur.UnitLength;

				isCodedByObserverA = codesA.ColumnHasValues(cur.Index);
				isCodedByObserverB = codesB.ColumnHasValues(cur.Index);

				if (isCodedByObserverA && isCodedByObserverB)
				{
					// Agreement is the share of matching codes over the larger code count: with 2
					// shared codes and 3 and 2 codes applied, the result is 2 / 3.
					codesA.CompareColumnCount(codesB, cur.Index, out int sameApplyCountA, out int differentApplyCountA, out int totalApplyCountA, out int totalApplyCountB);
					return (double)sameApplyCountA / System.Math.Max(totalApplyCountA, totalApplyCountB);
				}
				// Exactly one observer coded the unit, which counts as full disagreement; neither
				// coding it counts as full agreement.
				if (isCodedByObserverA | isCodedByObserverB)
					return 0;
				return 1;
			}

			#endregion
		}

		private class KrippendorffSegmentedData : Krippendorff.IData<Code>
		{
			private readonly SegmentedContinuum SegmentedContinuum;
			private readonly Func<Code, Code> CodeToSemanticDomain;

			public System.Collections.Generic.IReadOnlyList<Krippendorff.IObserver> Observers { get; }

			/// <summary>
			/// A null comparer leaves equality of categories to the consumer's default handling.
			/// </summary>
			public System.Collections.Generic.IEqualityComparer<Code> Comparer => null;

			public KrippendorffSegmentedData(SegmentedContinuum segmentedContinuum, Func<Code, Code> codeToSemanticDomain)
			{
				Contract.RequiresNotNull(segmentedContinuum, "segmentedContinuum");
				Contract.RequiresNotNull(codeToSemanticDomain, "codeToSemanticDomain");
				SegmentedContinuum = segmentedContinuum;
				// Observer order is taken as enumerated, so the same observer set yields the same
				// indexes each time.
				Observers = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(segmentedContinuum.Observers, (observer, index) => new ObserverWrapper(observer, index)));
				CodeToSemanticDomain = codeToSemanticDomain;
			}

			#region Implementation

			private class SemgnetWrapper : Krippendorff.ISegment<Code>
			{
				private readonly Segment Segment;

				/// <summary>
				/// Ranges here end inclusively; adding one turns the end into an exclusive bound.
				/// </summary>
				public int End => Segment.UnitRange.End + 1;

				public System.Collections.Generic.IEnumerable<Code> Categories => Segment.Codes;

				public bool IsCategorized => Segment.IsCoded;

				public SemgnetWrapper(Segment segment)
				{
					Segment = segment;
				}
			}

			#endregion

			public System.Collections.Generic.IEnumerable<Krippendorff.ISegment<Code>> GetSegments(Krippendorff.IObserver observer)
			{
				var obs = (ObserverWrapper)observer;
				return System.Linq.Enumerable.Select(SegmentedContinuum.GetSegments(obs.Observer), (s) => new SemgnetWrapper(s));
			}

			public Code GetSemanticDomain(Code code)
			{
				return CodeToSemanticDomain.Invoke(code);
			}
		}
	}
}
