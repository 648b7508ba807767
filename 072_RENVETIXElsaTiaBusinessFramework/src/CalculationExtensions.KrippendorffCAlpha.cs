/*
 * Adapts an IntersectedContinuum to the Krippendorff alpha engines. The single-value path wraps it
 * as segmented data: for each observer, consecutive intersections with identical coding columns
 * merge into one segment, and each segment carries at most one code. The multi-value path exposes
 * each intersection directly and finds an observer's codes by reference to the wrapped observer.
 * Both adapters wrap observers in ObserverWrapper with their position, and their lookups cast back
 * to that type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public static partial class CalculationExtensions
	{
		#region UAlpha
		public static UAlphaNominal<Code> GetKrippendorffSingleValueCAlpha(this IntersectedContinuum self, bool forDiagnostics = false)
		{
			// forDiagnostics is passed through unchanged.
			return UAlphaNominal.FromData(new KrippendorffSegmentedSingleValueData(self), forDiagnostics);
		}

		/// <summary>
		/// Krippendorff's Alpha exception that is thrown if a segment whith
		/// multiple codes is encountered.
		/// </summary>
		public class KrippendorffMultipleCodesException : ApplicationException
		{
			public KrippendorffMultipleCodesException() : this("The segment has been coded with multiple codes. The current Alpha function calculates single codings only.".NlsNeutral())
			{
			}

			public KrippendorffMultipleCodesException(string message) : base(message)
			{
			}

			public KrippendorffMultipleCodesException(string message, Exception inner) : base(message, inner)
			{
			}
		}

		private class KrippendorffSegmentedSingleValueData : ISegmentedSingleValueData<Code>
		{
			private readonly IntersectedContinuum IntersectedContinuum;
			/// <summary>
			/// A null comparer leaves category equality to the default comparer, in Dictionary and
			/// in CategorySet alike.
			/// </summary>
			public IEqualityComparer<Code> Comparer => null;
			public IReadOnlyList<IObserver> Observers { get; }

			public KrippendorffSegmentedSingleValueData(IntersectedContinuum intersectedContinuum)
			{
				Contract.RequiresNotNull(intersectedContinuum, nameof(intersectedContinuum));
				this.IntersectedContinuum = intersectedContinuum;
				// The index recorded here selects this observer's matrix in
				// IntersectedContinuum.ObserverCodes.
				Observers = intersectedContinuum.Observers.Select((observer, index) => new ObserverWrapper(observer, index)).ToArray();
			}

			public IEnumerable<ISingleValueSegment<Code>> GetSegments(IObserver observer)
			{
				// Throws InvalidCastException for any observer not taken from this adapter's
				// Observers.
				int observerIndex = ((ObserverWrapper) observer).Index;
				// Index i serves both for intersections and for the column compared in
				// AreCodedTheSameWay.
				Intersection[] intersections = IntersectedContinuum.Intersections.ToArray();

				for (int i = 0; i < intersections.Length; ++i)
				{
					// A segment is emitted only at the last intersection of a run coded
					// identically by this observer. For example, columns a,a,b give segments
					// ending after intersection 1 and after intersection 2.
					if (!AreCodedTheSameWay(observerIndex, i, i + 1))
					{
						Intersection intersection = intersections[i];
						// Segment ends are exclusive (the next segment starts there); ranges end
						// inclusively, hence the + 1.
						// An irrelevant intersection yields an uncategorized segment and then
						// falls through to yield a second segment for the same end.
						if (intersection.IsIrrelevant)
						{
							yield return new KrippendorffSegment(intersection.UnitRange.End + 1);
						}
						IntersectionObserverCodes observerCodes = intersection.GetObserverCodes(observerIndex);
						if (observerCodes.HasCodes)
						{
							yield return new KrippendorffSegment(intersection.UnitRange.End + 1, observerCodes.Codes);
						}
						else
						{
							yield return new KrippendorffSegment(intersection.UnitRange.End + 1);
						}
					}
				}
			}

			/// <summary>
			/// Category is meaningful only when IsCategorized is true.
			/// </summary>
			private class KrippendorffSegment : ISingleValueSegment<Code>
			{
				public Code Category { get; }
				public bool IsCategorized { get; }
				public int End { get; }

				public KrippendorffSegment(int end)
				{
					this.IsCategorized = false;
					this.End = end;
				}

				/// <summary>
				/// Enumerates at most two codes: none leaves the segment uncategorized, one sets
				/// Category, and a second throws KrippendorffMultipleCodesException.
				/// </summary>
				public KrippendorffSegment(int end, IEnumerable<Code> codes)
				{
					Contract.RequiresNotNull(codes, nameof(codes));
					this.End = end;
					var enumerator = codes.GetEnumerator();

					if (enumerator.MoveNext())
					{
						this.IsCategorized = true;
						this.Category = enumerator.Current;
						if (enumerator.MoveNext())
						{
							throw new KrippendorffMultipleCodesException();
						}
					}
					else
					{
						this.IsCategorized = false;
					}
				}
			}

			/// <summary>
			/// Returns false for the final column, so that column always closes a segment.
			/// </summary>
			private bool AreCodedTheSameWay(int observerIndex, int index, int nextIndex)
			{
				var observerMatrix = this.IntersectedContinuum.ObserverCodes[observerIndex];
				if (nextIndex >= observerMatrix.Columns)
				{
					return false;
				}
				return observerMatrix.ColumnsEqual(index, observerMatrix, nextIndex);
			}
		}
		#endregion

		#region CuAlpha
		public static CuAlphaNominal<Code> GetKrippendorffMultiValueCAlpha(this IntersectedContinuum self)
		{
			return CuAlphaNominal
				.FromData(new KrippendorffIntersectedData(self));
		}

		// This is the name to be used for calculating CUAlpha - no segmentation is performed but we are calculating for intersected continuums with multiple values - hence CuAlpha
		public static double CalculateKrippendorffMultiValueCuAlpha(this IntersectedContinuum self)
		{
			// Builds a fresh CuAlphaNominal on every call; nothing is cached.
			return self.GetKrippendorffMultiValueCAlpha().CalculateCuAlpha();
		}

		public static double CalculateKrippendorffMultiValueCAlphaBinary(this IntersectedContinuum self)
		{
			return self.GetKrippendorffMultiValueCAlpha().CalculateCAlphaBinary();
		}

		public static double CalculateKrippendorffSingleValueCuAlpha(this IntersectedContinuum self)
		{
			return self.GetKrippendorffSingleValueCAlpha().CalculateCUAlpha();
		}

		/// <summary>
		/// For testing only - this is not the Krippendorff instance itself but the deviation of this
		/// </summary>
		public static double CalculateKrippendorffSingleValueCuAlphaBinary(this IntersectedContinuum self)
		{
			return self.GetKrippendorffSingleValueCAlpha().CalculateBarUAlphaBinary();
		}

		private class KrippendorffIntersectedData : IIntersectedMultiValueData<Code>
		{
			private readonly IntersectedContinuum IntersectedContinuum;
			public IEnumerable<IMultiValueIntersection<Code>> Intersections { get; }
			public IEqualityComparer<Code> Comparer => null;
			public IReadOnlyList<IObserver> Observers { get; }

			public KrippendorffIntersectedData(IntersectedContinuum intersectedContinuum)
			{
				Contract.RequiresNotNull(intersectedContinuum, nameof(intersectedContinuum));
				this.IntersectedContinuum = intersectedContinuum;
				this.Observers = intersectedContinuum.Observers
					.Select((observer, index) => new ObserverWrapper(observer, index))
					.ToArray();
				// Select is deferred, so each enumeration of Intersections creates new wrappers,
				// each with its own lookup cursor.
				Intersections = intersectedContinuum.Intersections
					.Select(i => new KrippendorffIntersection(i)); //Intersections are "ready to be used" as is - nothing to be done here
			}

			private class KrippendorffIntersection : IMultiValueIntersection<Code>
			{
				private readonly Intersection Intersection;
				/// <summary>
				/// Cursor into Intersection.ObserverCodes kept between GetCategories calls; it
				/// stays null until the first call.
				/// </summary>
				private IEnumerator<IntersectionObserverCodes> ObserverEnumerator;

				public bool IsIrrelevant => Intersection.IsIrrelevant;
				public int End => Intersection.UnitRange.End;

				public KrippendorffIntersection(Intersection intersection)
				{
					this.Intersection = intersection;
				}

				/// <summary>
				/// When observers are queried in the same order as ObserverCodes, each call just
				/// advances the cursor by one. Otherwise it scans forward to the end and then
				/// restarts from the beginning. With order A,B,C, asking for C then A finds C by
				/// scanning and A after the restart. Throws InvalidOperationException if the
				/// observer has no entry.
				/// </summary>
				public IEnumerable<Code> GetCategories(IObserver observer)
				{
					var wrapped = (ObserverWrapper) observer;
					if (ObserverEnumerator != null && ObserverEnumerator.MoveNext())
					{
						// Matches by reference against the unwrapped observer.
						if (ReferenceEquals(ObserverEnumerator.Current.Observer, wrapped.Observer))
						{
							return ObserverEnumerator.Current.Codes;
						}
					}
					if (ObserverEnumerator == null)
					{
						ObserverEnumerator = Intersection.ObserverCodes.GetEnumerator();
					}
					while (ObserverEnumerator.MoveNext())
					{
						if (ReferenceEquals(ObserverEnumerator.Current.Observer, wrapped.Observer))
						{
							return ObserverEnumerator.Current.Codes;
						}
					}
					ObserverEnumerator = Intersection.ObserverCodes.GetEnumerator();
					while (ObserverEnumerator.MoveNext())
					{
						if (ReferenceEquals(ObserverEnumerator.Current.Observer, wrapped.Observer))
						{
							return ObserverEnumerator.Current.Codes;
						}
					}
					throw new InvalidOperationException();
				}
			}
		}
		#endregion
	}
}
